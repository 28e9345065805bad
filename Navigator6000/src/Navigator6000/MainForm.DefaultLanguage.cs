/*
 * Fills the string table DC6000LangCVT with built-in English texts at indices 0 to 509, then
 * blanks the first eight entries of DC6000LangNames. Separately, it strips four view tabs and a
 * tool item from the form when m_PluseVersion is set. Both arrays and all the controls are members
 * of the partial MainForm class, so LoadDC6000DefLang must run only after the arrays exist with
 * room for at least 510 and 8 elements. The table is written one index at a time in a single pass,
 * and any element not written here keeps the value it had before the call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Management;

using Microsoft.Win32;
using System.IO;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Assigns one literal per index in ascending order, and the highest index written is 509.
        /// An array shorter than 510 elements therefore throws IndexOutOfRangeException partway
        /// through. In that case the lower entries are already replaced, while the higher ones and
        /// the DC6000LangNames slots stay untouched. Calling the method again only reassigns the
        /// same strings, so repeated calls give the same table. Some texts appear at several
        /// indices, such as "Config Read Failed" at 40 and 107 or "Warning" at 166 and 233. Each is
        /// its own array element, so editing one changes only that position.
        /// </summary>
        private void LoadDC6000DefLang()
        {
                  // Every text is reached purely by its index. Inserting, deleting or reordering a
                  // line shifts nothing by itself, but giving an existing index a different text
                  // changes what that number yields everywhere the table is read. Indices 0 to 11
                  // hold input kind names, with "UnAssigned" at 9 in the middle of that run.
                  DC6000LangCVT[00] = "Linear";
                  DC6000LangCVT[01] = "Ind. Square Root";
                  DC6000LangCVT[02] = "Resistance";
                  DC6000LangCVT[03] = "Thermocouple";
                  DC6000LangCVT[04] = "RTD";
                  DC6000LangCVT[05] = "Calculated";
                  DC6000LangCVT[06] = "Conditional";
                  DC6000LangCVT[07] = "Totalize";
                  DC6000LangCVT[08] = "Gated Timer";
                  DC6000LangCVT[09] = "UnAssigned";
                  DC6000LangCVT[10] = "Dry Contact";
                  DC6000LangCVT[11] = "Frequency Hz";
                  // Indices 12 to 16 are upper-case display style words. Indices 63 to 66 add a
                  // second set, so "HALF-BAR" is stored at both 16 and 64.
                  DC6000LangCVT[12] = "BAR";
                  DC6000LangCVT[13] = "FULL-TREND";
                  DC6000LangCVT[14] = "HALF-TREND";
                  DC6000LangCVT[15] = "DIGITAL";
                  DC6000LangCVT[16] = "HALF-BAR";
                  DC6000LangCVT[17] = "Initializing";
                  DC6000LangCVT[18] = "Record Start";
                  DC6000LangCVT[19] = "High";
                  DC6000LangCVT[20] = "Low";
                  // The lower-case "open" and "closed" at 21 and 22 are distinct from " Open" at
                  // 58 and "OPEN" at 475. Default C# string equality is case- and space-sensitive,
                  // so these never compare equal to each other.
                  DC6000LangCVT[21] = "open";
                  DC6000LangCVT[22] = "closed";
                  DC6000LangCVT[23] = "abnormal";
                  DC6000LangCVT[24] = "Incorrect Password";
                  DC6000LangCVT[25] = "Password Error";
                  DC6000LangCVT[26] = "Digital Input Setup";
                  DC6000LangCVT[27] = "Digital Output Setup";
                  DC6000LangCVT[28] = "set";
                  DC6000LangCVT[29] = "reset";
                  // Indices 30 to 32 share the same leading words and differ only in the action
                  // named at the end, so each blocked action has its own message.
                  DC6000LangCVT[30] = "Must Stop Record Before WebAdmin";
                  DC6000LangCVT[31] = "Must Stop Record Before Adjusting Temp";
                  DC6000LangCVT[32] = "Must Stop Record Before ReFlash";
                  // The longest entry is stored as a single line with no newline characters. Any
                  // line breaking is left to whatever displays it.
                  DC6000LangCVT[33] = "PROCEEDING BEYOND THIS POINT WILL REQUIRE A SYSTEM RESET. DO NOT RESET THE UNIT AND DO NOT REMOVE POWER WHILE THIS OPERATION IS IN PROCESS. THIS OPERATION TAKES APROX 5 MINUTES. PROCEED ?";
                  DC6000LangCVT[34] = "ReFlash System";
                  DC6000LangCVT[35] = "Must Reset or Power Cycle the Recorder NOW";
                  DC6000LangCVT[36] = "AC FAIL";
                  DC6000LangCVT[37] = "Record Stop AC FAIL";
                  DC6000LangCVT[38] = "Loading Config File";
                  DC6000LangCVT[39] = "Loading Config";
                  DC6000LangCVT[40] = "Config Read Failed";
                  // Index 41 ends with a space, as do 48, 198, 222, 224 and 260, while 51, 58 and
                  // 206 start with one. This padding is part of the stored value. For example,
                  // joining "Chan " at 260 with "3" gives "Chan 3" without any extra space being
                  // added.
                  DC6000LangCVT[41] = "Setting up Analog Channel ";
                  // Indices 42 to 47 are a measurement-mode list separate from the kind list at 0
                  // to 11. "Resistance" is stored at both 2 and 42.
                  DC6000LangCVT[42] = "Resistance";
                  DC6000LangCVT[43] = "Frequency";
                  DC6000LangCVT[44] = "Period";
                  DC6000LangCVT[45] = "Count";
                  DC6000LangCVT[46] = "PulseWidth";
                  DC6000LangCVT[47] = "DutyCycle";

                  // From here on, blank lines group the texts by screen or dialog. The grouping is
                  // visual only and does not affect any index.
                  DC6000LangCVT[48] = "Loading Display ";
                  DC6000LangCVT[49] = "Log Off ?";
                  DC6000LangCVT[50] = "Already Logged On";
                  DC6000LangCVT[51] = " LogOff";
                  DC6000LangCVT[52] = "Load";
                  DC6000LangCVT[53] = "Save";
                  DC6000LangCVT[54] = "Clear";
                  DC6000LangCVT[55] = "Config. File";
                  DC6000LangCVT[56] = "Latching";
                  DC6000LangCVT[57] = "ReFlash";
                  DC6000LangCVT[58] = " Open";
                  // Indices 59 to 62 hold the same four names as 5 to 8 but in a different order.
                  // Index 7 is "Totalize" while 61 is "Gated Timer", so a fixed offset of 54 does
                  // not map one range onto the other.
                  DC6000LangCVT[59] = "Calculated";
                  DC6000LangCVT[60] = "Conditional";
                  DC6000LangCVT[61] = "Gated Timer";
                  DC6000LangCVT[62] = "Totalize";
                  DC6000LangCVT[63] = "FULL-BAR";
                  DC6000LangCVT[64] = "HALF-BAR";
                  DC6000LangCVT[65] = "FULL-DIGITAL";
                  DC6000LangCVT[66] = "HALF-DIGITAL";
                  DC6000LangCVT[67] = "Alarm";
                  DC6000LangCVT[68] = "Bar Graph Display Edit";
                  // "OVER" at 70 and "UNDER" at 444 sit far apart in the table, so the two cannot
                  // be found by stepping from one index to the next.
                  DC6000LangCVT[69] = "OFF";
                  DC6000LangCVT[70] = "OVER";
                  DC6000LangCVT[71] = "TCBO";
                  DC6000LangCVT[72] = "High - Low must be non Zero";
                  DC6000LangCVT[73] = "Minimum Channels to Browse is 1";
                  DC6000LangCVT[74] = "Minimum Points to Browse is 1";
                  DC6000LangCVT[75] = "Digital Display Edit";
                  // Indices 76 to 91 cover words of an alarm configuration screen, ending with its
                  // upper-case title at 91.
                  DC6000LangCVT[76] = "UTILITY SETUP MENU";
                  DC6000LangCVT[77] = "Channel";
                  DC6000LangCVT[78] = "Enable";
                  DC6000LangCVT[79] = "Notify";
                  DC6000LangCVT[80] = "Alm No";
                  DC6000LangCVT[81] = "none";
                  DC6000LangCVT[82] = "Alarm Type";
                  DC6000LangCVT[83] = "Setpoint";
                  DC6000LangCVT[84] = "Dead band";
                  DC6000LangCVT[85] = "Delay";
                  DC6000LangCVT[86] = "sec";
                  DC6000LangCVT[87] = "Contact";
                  DC6000LangCVT[88] = "Apply";
                  DC6000LangCVT[89] = "Done";
                  DC6000LangCVT[90] = "Setup";
                  DC6000LangCVT[91] = "ALARM SETUP";
                  DC6000LangCVT[92] = "Rate Of Change";
                  DC6000LangCVT[93] = "Record";
                  DC6000LangCVT[94] = "Event Msg";
                  DC6000LangCVT[95] = "Audio File";

                  // The unit text "Deg-F" here and "degC" at 315 are spelled and cased
                  // differently. Each is stored exactly as written.
                  DC6000LangCVT[96] = "Deg-F";
                  DC6000LangCVT[97] = "Offset";
                  DC6000LangCVT[98] = "Update";
                  DC6000LangCVT[99] = "Ambient Temp Compensation";

                  // Indices 100 to 107 are validation and result messages for setting a channel.
                  // Index 103 is the only success message in the group.
                  DC6000LangCVT[100] = "Need to Select a Channel";
                  DC6000LangCVT[101] = "Need to Select a Type";
                  DC6000LangCVT[102] = "Need to Select a Range";
                  DC6000LangCVT[103] = "Channel Has Been Set Successfully";
                  DC6000LangCVT[104] = "Analog Board Error";
                  DC6000LangCVT[105] = "Can not set channel";
                  DC6000LangCVT[106] = "No Response from Analog Board";
                  DC6000LangCVT[107] = "Config Read Failed";
                  DC6000LangCVT[108] = "Dry Contact";
                  DC6000LangCVT[109] = "Inactive";
                  DC6000LangCVT[110] = "Range";
                  DC6000LangCVT[111] = "RESTORE";
                  DC6000LangCVT[112] = "CALIBRATION";
                  DC6000LangCVT[113] = "RESTORE FACTORY";
                  DC6000LangCVT[114] = "Set Chan";
                  DC6000LangCVT[115] = "Live Data";

                  // Indices 116 to 126 are calibration screen labels. "RESTORE FACTORY" at 113 and
                  // "Restore Factory Cals" at 126 are separate texts.
                  DC6000LangCVT[116] = "Calibration Function";
                  DC6000LangCVT[117] = "Calibrate";
                  DC6000LangCVT[118] = "ANALOG BOARD SETUP";
                  DC6000LangCVT[119] = "Zero Cal";
                  // Indices 143 to 149 are one message per missing operand. Index 227 repeats 143
                  // word for word, while 228 keeps only the shared start with no name and no
                  // trailing space.
                  DC6000LangCVT[120] = "Full Cal";
                  DC6000LangCVT[121] = "Zero Cal RTD";
                  DC6000LangCVT[122] = "Current Cal RTD";
                  DC6000LangCVT[123] = "1 Hz Cal";
                  DC6000LangCVT[124] = "Store Cal";
                  DC6000LangCVT[125] = "Store Factory Cals";
                  DC6000LangCVT[126] = "Restore Factory Cals";

                  // "Select Text location" is stored at both 127 and 133.
                  DC6000LangCVT[127] = "Select Text location";
                  DC6000LangCVT[128] = "No text entered";
                  DC6000LangCVT[129] = "Cancel";
                  DC6000LangCVT[130] = "Attach";
                  DC6000LangCVT[131] = "Print";
                  // Index 151 "Invalid formula" and index 152 "Invalid channel" are duplicated
                  // later at 221 and 231, in the conditional formula group.
                  DC6000LangCVT[132] = "Annotate";
                  DC6000LangCVT[133] = "Select Text location";

                  DC6000LangCVT[134] = "Exit";
                  DC6000LangCVT[135] = "DISPLAY SETUP";
                  DC6000LangCVT[136] = "Dim Level";
                  DC6000LangCVT[137] = "Minutes";
                  DC6000LangCVT[138] = "Time Out";
                  DC6000LangCVT[139] = "Normal Level";
                  DC6000LangCVT[140] = "BackGnd";
                  DC6000LangCVT[141] = "Zoom %";
                  DC6000LangCVT[142] = "Markers";

                  DC6000LangCVT[143] = "Missing value for channels";
                  DC6000LangCVT[144] = "Missing value for X";
                  DC6000LangCVT[145] = "Missing value for Y";
                  DC6000LangCVT[146] = "Missing value for Z";
                  DC6000LangCVT[147] = "Missing value for I";
                  DC6000LangCVT[148] = "Missing value for J";
                  DC6000LangCVT[149] = "Missing value for K";
                  DC6000LangCVT[150] = "Only channels can have assignment.";
                  DC6000LangCVT[151] = "Invalid formula";
                  DC6000LangCVT[152] = "Invalid channel";
                  DC6000LangCVT[153] = "Invalid function name";
                  DC6000LangCVT[154] = "Missing (";
                  DC6000LangCVT[155] = "Missing )";
                  // Index 156 is a yes/no question and is repeated unchanged at 232.
                  DC6000LangCVT[156] = "Formula must be calculated in Test menu. Discard the formula?";
                  DC6000LangCVT[157] = "Enter";
                  DC6000LangCVT[158] = "Test";
                  DC6000LangCVT[159] = "Calculate";
                  DC6000LangCVT[160] = "Del";
                  DC6000LangCVT[161] = "Calculated Channel Setup";
                  DC6000LangCVT[162] = "Define";
                  DC6000LangCVT[163] = "Funct.";
                  DC6000LangCVT[164] = "Set Const.";

                  DC6000LangCVT[165] = "Must Select A Channel";
                  DC6000LangCVT[166] = "Warning";
                  // Index 167 lists specific channel numbers inside the text itself. Nothing else
                  // in this file depends on those numbers, so they live only in this literal.
                  DC6000LangCVT[167] = "Frequency Items are Available on Channels 1,6,7 & 12";
                  DC6000LangCVT[168] = "Channel Number not selected";
                  DC6000LangCVT[169] = "Error";
                  DC6000LangCVT[170] = "Type not selected";
                  DC6000LangCVT[171] = "Number Error";
                  // "High Must be > Low" at 172 and "High - Low must be non Zero" at 72 are
                  // different checks, each worded separately.
                  DC6000LangCVT[172] = "High Must be > Low";
                  DC6000LangCVT[173] = "Channel Type";
                  DC6000LangCVT[174] = "Point Tag";
                  DC6000LangCVT[175] = "Eng Units";
                  DC6000LangCVT[176] = "Alarms";
                  DC6000LangCVT[177] = "Copy From";
                  DC6000LangCVT[178] = "Next";
                  DC6000LangCVT[179] = "Colors";
                  DC6000LangCVT[180] = "Dec Point";
                  DC6000LangCVT[181] = "CHANNEL SETUP";
                  DC6000LangCVT[182] = "Scale";

                  DC6000LangCVT[183] = "Mid";
                  // "Access Level is too low" is stored at both 184 and 442, and "Password Error"
                  // at both 25 and 304.
                  DC6000LangCVT[184] = "Access Level is too low";
                  DC6000LangCVT[185] = "Password has expired";
                  DC6000LangCVT[186] = "Email Server IP must be setup in the System Page";
                  DC6000LangCVT[187] = "Must Stop Recording before entering";
                  DC6000LangCVT[188] = "Must Stop Recording before entering Channel Setup";
                  DC6000LangCVT[189] = "Must Stop Recording before entering System Admin";
                  // Index 190 embeds a long run of spaces between its two phrases, and that
                  // spacing is kept literally in the stored value.
                  DC6000LangCVT[190] = "Yes for Input Setup         No for Output Setup";
                  DC6000LangCVT[191] = "Media was removed";
                  DC6000LangCVT[192] = "Please Replace Media";
                  DC6000LangCVT[193] = "Stop Recording ?";
                  DC6000LangCVT[194] = "Record in Process";
                  DC6000LangCVT[195] = "Record has not been Setup";
                  DC6000LangCVT[196] = "High Number Error";
                  DC6000LangCVT[197] = "Low Number Error";
                  // Index 198 ends with "set to " and a trailing space, so text joined after it
                  // follows on directly.
                  DC6000LangCVT[198] = "Virtual Channels can not be set to ";

                  DC6000LangCVT[199] = "Must Select a Channel First";
                  DC6000LangCVT[200] = "Channel Number not selected";
                  DC6000LangCVT[201] = "Alarm Number not selected";
                  DC6000LangCVT[202] = "Bad SetPoint";
                  DC6000LangCVT[203] = "Bad DeadBand";
                  DC6000LangCVT[204] = "Bad RateOfChange";
                  DC6000LangCVT[205] = "SET";
                  DC6000LangCVT[206] = " COLOR SETUP";

                  // Indices 207 to 211 hold lower-case function names and 212 to 214 upper-case
                  // logic words. The casing is stored exactly, so any comparison against these
                  // values sees them only in that case.
                  DC6000LangCVT[207] = "tan";
                  DC6000LangCVT[208] = "cos";
                  DC6000LangCVT[209] = "sin";
                  DC6000LangCVT[210] = "log";
                  DC6000LangCVT[211] = "sqrt";
                  DC6000LangCVT[212] = "OR";
                  DC6000LangCVT[213] = "AND";
                  DC6000LangCVT[214] = "NOT";
                  DC6000LangCVT[215] = "Condition";
                  DC6000LangCVT[216] = "If True";
                  DC6000LangCVT[217] = "If False";
                  DC6000LangCVT[218] = "Logic";
                  DC6000LangCVT[219] = "Set Const.";

                  // Indices 220 to 233 form the conditional formula message group. Several entries
                  // repeat the earlier calculated formula group: 221 matches 151, 231 matches 152,
                  // 232 matches 156 and 233 matches 166.
                  DC6000LangCVT[220] = "Conditional Channel Setup";
                  DC6000LangCVT[221] = "Invalid formula";
                  // Indices 222 and 224 are sentence openings that end in a space. The remainder
                  // of each sentence is not part of the stored value.
                  DC6000LangCVT[222] = "There should be a number fllowing the operator ";
                  DC6000LangCVT[223] = "The expression results a number, not boolean value";
                  DC6000LangCVT[224] = "Invalid expression.  The object after ";
                  DC6000LangCVT[225] = "Invalid exception";
                  DC6000LangCVT[226] = "Invalid channels";
                  DC6000LangCVT[227] = "Missing value for channels";
                  DC6000LangCVT[228] = "Missing value for";
                  DC6000LangCVT[229] = "Invalid expression.";
                  DC6000LangCVT[230] = "Invalid formula expression. Missing";
                  DC6000LangCVT[231] = "Invalid channel";
                  DC6000LangCVT[232] = "Formula must be calculated in Test menu. Discard the formula?";
                  DC6000LangCVT[233] = "Warning";

                  DC6000LangCVT[234] = "Display Name";
                  DC6000LangCVT[235] = "Current Displays";
                  DC6000LangCVT[236] = "DIGITAL INPUT SETUP";
                  DC6000LangCVT[237] = "Status";
                  DC6000LangCVT[238] = "Input Function";
                  DC6000LangCVT[239] = "Event Message";
                  DC6000LangCVT[240] = "Master Enable";
                  DC6000LangCVT[241] = "Relay type";
                  DC6000LangCVT[242] = "Fail Safe";
                  DC6000LangCVT[243] = "Manual";
                  DC6000LangCVT[244] = "Open on Reset";

                  DC6000LangCVT[245] = "DIGITAL OUTPUT SETUP";
                  DC6000LangCVT[246] = "Delete";
                  DC6000LangCVT[247] = "Clear All";
                  DC6000LangCVT[248] = "Move";
                  DC6000LangCVT[249] = "Edit";
                  DC6000LangCVT[250] = "Display Builder";
                  DC6000LangCVT[251] = "Must Select at least 1 Channel";
                  DC6000LangCVT[252] = "Channel is UnAssigned, must setup before using";
                  DC6000LangCVT[253] = "Are you sure?";
                  // Indices 253 to 259 are confirmation and limit messages for saving and loading
                  // display layouts.
                  DC6000LangCVT[254] = "Must have DisplayName to Save";
                  DC6000LangCVT[255] = "Name Already Exists Overwrite ?";
                  DC6000LangCVT[256] = "Display Limit Reached, must delete some to save";
                  DC6000LangCVT[257] = "Must have DisplayName to Load";
                  DC6000LangCVT[258] = "Display not Found";
                  DC6000LangCVT[259] = "Layout is full.";
                  DC6000LangCVT[260] = "Chan ";

                  // Indices 261 to 272 are timer and totalizer reset labels. "Sync" at 272 is
                  // separate from "Reset Sync" at 269.
                  DC6000LangCVT[261] = "TIMER / TOTALIZER RESET";
                  DC6000LangCVT[262] = "Reset Print";
                  DC6000LangCVT[263] = "Base Point";
                  DC6000LangCVT[264] = "Ext input";
                  DC6000LangCVT[265] = "Days";
                  DC6000LangCVT[266] = "Reset Intrvl";
                  DC6000LangCVT[267] = "Ext. Reset";
                  DC6000LangCVT[268] = "Auto Reset";
                  DC6000LangCVT[269] = "Reset Sync";
                  DC6000LangCVT[270] = "Cut Off";
                  DC6000LangCVT[271] = "GATED TIMER SETUP";
                  DC6000LangCVT[272] = "Sync";

                  // Index 274 states a maximum of 8 languages, which matches the eight
                  // DC6000LangNames slots cleared at the end of this method. Changing one without
                  // the other leaves the message and the loop bound out of step.
                  DC6000LangCVT[273] = "Selected Language Does Not Exist";
                  DC6000LangCVT[274] = "Too Many Languages Max = 8";
                  DC6000LangCVT[275] = "Alarms Setup";
                  DC6000LangCVT[276] = "Password Access";
                  DC6000LangCVT[277] = "Normal";
                  DC6000LangCVT[278] = "Initializing";
                  DC6000LangCVT[279] = "E-mail Setup";
                  DC6000LangCVT[280] = "Media Alarm";
                  DC6000LangCVT[281] = "MEDIA ALARM SETUP";
                  DC6000LangCVT[282] = "Activate Alarm when media is";
                  DC6000LangCVT[283] = "% full";
                  DC6000LangCVT[284] = "File Dialog";
                  DC6000LangCVT[285] = "OK";
                  DC6000LangCVT[286] = "Media";
                  DC6000LangCVT[287] = "FileName";
                  DC6000LangCVT[288] = "Media not Present";

                  // Indices 289 to 307 are user management labels and messages. Index 307 combines
                  // three failure reasons into one text.
                  DC6000LangCVT[289] = "Password:";
                  DC6000LangCVT[290] = "Active";
                  DC6000LangCVT[291] = "Auto Logout (Minutes)";
                  DC6000LangCVT[292] = "Expires";
                  DC6000LangCVT[293] = "Level";
                  DC6000LangCVT[294] = "User";
                  DC6000LangCVT[295] = "Add";
                  DC6000LangCVT[296] = "USER MANAGEMENT";
                  DC6000LangCVT[297] = "Manager";
                  DC6000LangCVT[298] = "Administrator";
                  DC6000LangCVT[299] = "Password Storage Error";
                  DC6000LangCVT[300] = "Too many Passwords";
                  DC6000LangCVT[301] = "Must enter a Valid Password";
                  DC6000LangCVT[302] = "Must enter a Valid UserId";
                  DC6000LangCVT[303] = "User Exists Update ?";
                  DC6000LangCVT[304] = "Password Error";
                  // "Must enter a Valid Password" at 301 and "Must enter a Valid UserId" at 302
                  // differ only in their last word.
                  DC6000LangCVT[305] = "UserId";
                  DC6000LangCVT[306] = "Password";
                  DC6000LangCVT[307] = "Username and Password do not match , Access Level is too low Or Expired";

                    // Indices 308 to 325 are input/output selection and input type setup words.
                    // "Type not selected" is stored at both 170 and 318.
                    DC6000LangCVT[308] = "Type";
                    DC6000LangCVT[309] = "- Input -";

                    DC6000LangCVT[310] = "-Output-";
                    DC6000LangCVT[311] = "Next >>";
                    DC6000LangCVT[312] = "Span";

                    DC6000LangCVT[313] = "Filter:";
                    DC6000LangCVT[314] = "AVG";
                    DC6000LangCVT[315] = "degC";
                    DC6000LangCVT[316] = "SELECT TYPE";
                    DC6000LangCVT[317] = "Neg Edge Trig";
                    DC6000LangCVT[318] = "Type not selected";
                    DC6000LangCVT[319] = "Filter Value not Entered";
                    DC6000LangCVT[320] = "THERMOCOUPLE SETUP";
                    DC6000LangCVT[321] = "Resistance SETUP";
                    DC6000LangCVT[322] = "FREQUENCY SETUP";
                    DC6000LangCVT[323] = "LINEAR INPUT SETUP";
                    DC6000LangCVT[324] = "RTD SETUP";
                    DC6000LangCVT[325] = "Events";

                    DC6000LangCVT[326] = "Include";
                    DC6000LangCVT[327] = "Points";
                    DC6000LangCVT[328] = "Space";
                    DC6000LangCVT[329] = "Hours";
                    DC6000LangCVT[330] = "RECORD SETUP";
                    DC6000LangCVT[331] = "Trig Input";
                    DC6000LangCVT[332] = "Ext Trig";
                    DC6000LangCVT[333] = "Alm Trig";
                    DC6000LangCVT[334] = "Start Time";
                    DC6000LangCVT[335] = "Stop Time";
                    DC6000LangCVT[336] = "Daily";

                    // "Stop time less than Start time" is stored at both 341 and 343, each placed
                    // just before its matching start or stop time error.
                    DC6000LangCVT[337] = "Must Select a Channel to Record";
                    DC6000LangCVT[338] = "Enter FileName to Record";
                    DC6000LangCVT[339] = "Must Select Drive";
                    DC6000LangCVT[340] = "Must Select FileName";
                    DC6000LangCVT[341] = "Stop time less than Start time";
                    DC6000LangCVT[342] = "Bad Start Time";
                    DC6000LangCVT[343] = "Stop time less than Start time";
                    DC6000LangCVT[344] = "Bad Stop Time";
                    DC6000LangCVT[345] = "Enter Drive to Record";
                    DC6000LangCVT[346] = "Can not have Zero record rate";
                    DC6000LangCVT[347] = "Record Summary";

                // Indices 349 to 351 are full lines with figures written into the text. In
                // contrast, 357 to 361 hold only labels with trailing spaces, and 356 and 357
                // share the "Media Loc:" label.
                DC6000LangCVT[348] = "Disk Used Space  %";
                DC6000LangCVT[349] = "Empty Space 33.5 Mb";
                DC6000LangCVT[350] = "Media Size 31.2 Mb";
                DC6000LangCVT[351] = "Number Of Channels Recording: 12";
                DC6000LangCVT[352] = "Media Storage Time Remaining Estimate";
                DC6000LangCVT[353] = "FileName:";
                DC6000LangCVT[354] = "Record Rate";
                DC6000LangCVT[355] = "Record Buffer";
                DC6000LangCVT[356] = "Media Loc:  CF Drive";
                DC6000LangCVT[357] = "Media Loc:  ";
                DC6000LangCVT[358] = "Media Size  ";
                DC6000LangCVT[359] = "Empty Space ";
                DC6000LangCVT[360] = "Disk Used Space    ";
                DC6000LangCVT[361] = "Number Of Channels Recording: ";

                DC6000LangCVT[362] = "Displays";
                DC6000LangCVT[363] = "Rotate List";
                DC6000LangCVT[364] = "ROTATE LIST SETUP";
                DC6000LangCVT[365] = "Auto Rotate";
                DC6000LangCVT[366] = "Removing Current Displays";
                DC6000LangCVT[367] = "Must Remove ";
                DC6000LangCVT[368] = " From Rotate View List";
                DC6000LangCVT[369] = "Color";
                DC6000LangCVT[370] = "Digital Setup MENU";
                DC6000LangCVT[371] = "Dec-";
                DC6000LangCVT[372] = "Point";
                DC6000LangCVT[373] = "ForGround and BackGround colors the same";
                DC6000LangCVT[374] = "Channel has not been assigned";
                DC6000LangCVT[375] = "Must Stop Recording before Setup";

                // Indices 376 to 388 are trend setup labels. "EngUnits" at 380 and "PointTag" at
                // 382 are run-together forms of "Eng Units" at 175 and "Point Tag" at 174.
                DC6000LangCVT[376] = "Default Scale";
                DC6000LangCVT[377] = "Style";
                DC6000LangCVT[378] = "Index";
                DC6000LangCVT[379] = "BkColor";
                DC6000LangCVT[380] = "EngUnits";
                DC6000LangCVT[381] = "Channel Scale";
                DC6000LangCVT[382] = "PointTag";
                DC6000LangCVT[383] = "Use default Scale";
                DC6000LangCVT[384] = "Use Chan Property";
                DC6000LangCVT[385] = "Trend Name";
                DC6000LangCVT[386] = "Pixels";
                DC6000LangCVT[387] = "Seconds";
                DC6000LangCVT[388] = "TREND SETUP";

                DC6000LangCVT[389] = "Record Now";
                DC6000LangCVT[390] = "Record Arm";
                DC6000LangCVT[391] = "Dwell";
                DC6000LangCVT[392] = "-- Menu --";
                DC6000LangCVT[393] = "Analog Calibration";
                DC6000LangCVT[394] = "System ReFlash";
                DC6000LangCVT[395] = "Save Registry";
                DC6000LangCVT[396] = "WebAdmin";
                DC6000LangCVT[397] = "Temp Compensation";
                // Indices 398 and 404 are column header lines whose spacing is stored literally.
                // Their alignment depends only on the spaces inside the string.
                DC6000LangCVT[398] = "Alarm       Type        SetPoint        Enable";
                DC6000LangCVT[399] = "edit";

                DC6000LangCVT[400] = "Channel Enable";
                DC6000LangCVT[401] = "Alarm Master Setup";
                DC6000LangCVT[402] = "Alarm Mute";
                DC6000LangCVT[403] = "Notify Enable";
                DC6000LangCVT[404] = "Ch  Enable           Type                       Eng Units     Alarms";
                DC6000LangCVT[405] = "MASTER CHANNEL SETUP";
                DC6000LangCVT[406] = "address";

                DC6000LangCVT[407] = "SMTP";
                DC6000LangCVT[408] = "To:";
                DC6000LangCVT[409] = "From";
                DC6000LangCVT[410] = "SMTP ip";
                DC6000LangCVT[411] = "Email";
                DC6000LangCVT[412] = "Unit Tag";
                DC6000LangCVT[413] = "SYSTEM SETUP";

                DC6000LangCVT[414] = "(Limits Sample Rate)";
                DC6000LangCVT[415] = "50/60 Hz Reject";
                DC6000LangCVT[416] = "Menu";
                DC6000LangCVT[417] = "Timout";
                DC6000LangCVT[418] = "Mouse Pointer";
                DC6000LangCVT[419] = "TOTALIZER SETUP";
                DC6000LangCVT[420] = "Reset point";
                DC6000LangCVT[421] = "Flow Rate  /";
                DC6000LangCVT[422] = "Day";
                DC6000LangCVT[423] = "Hour";
                DC6000LangCVT[424] = "Minute";
                DC6000LangCVT[425] = "Second";

                // Indices 426 to 430 repeat 393 to 397 in the same order, so either range yields
                // the same five menu texts.
                DC6000LangCVT[426] = "Analog Calibration";
                DC6000LangCVT[427] = "System ReFlash";
                DC6000LangCVT[428] = "Save Registry";
                DC6000LangCVT[429] = "WebAdmin";
                DC6000LangCVT[430] = "Temp Compensation";

                // Indices 431 to 509 are mixed messages and labels added in one long run without
                // blank-line grouping.
                DC6000LangCVT[431] = "User has been Disabled";
                DC6000LangCVT[432] = "Password must be min 5 digits";
                DC6000LangCVT[433] = "Change";
                DC6000LangCVT[434] = "New";
                DC6000LangCVT[435] = "Close";
                DC6000LangCVT[436] = "Must Setup Channel Type";
                DC6000LangCVT[437] = "BitMap RePlay";
                DC6000LangCVT[438] = "No More Found";
                DC6000LangCVT[439] = "Use Tcomp";
                DC6000LangCVT[440] = "Confirm Password";
                DC6000LangCVT[441] = "Password Does Not match";
                DC6000LangCVT[442] = "Access Level is too low";
                DC6000LangCVT[443] = "File not found";
                DC6000LangCVT[444] = "UNDER";
                DC6000LangCVT[445] = "User is not setup Do you want to Exit ?";
                DC6000LangCVT[446] = "No Alarms - Data - Events Selected";
                DC6000LangCVT[447] = "System Calibration Entry";
                DC6000LangCVT[448] = "Old Password";
                DC6000LangCVT[449] = "Old Password is Required";
                DC6000LangCVT[450] = "Old Password does not match";
                DC6000LangCVT[451] = "Date Format";
                DC6000LangCVT[452] = "24 Hr Format";
                DC6000LangCVT[453] = "Touch Calibration";
                DC6000LangCVT[454] = "Volume";
                DC6000LangCVT[455] = "User Login";
                DC6000LangCVT[456] = "Password Expired";
                DC6000LangCVT[457] = "Range-volts";
                DC6000LangCVT[458] = "SysAdmin";
                DC6000LangCVT[459] = "USB Active Sync Password";
                DC6000LangCVT[460] = "No Arm triggers selected";
                DC6000LangCVT[461] = "Changing Language will UnLoad Configuration";
                DC6000LangCVT[462] = "Using This Feature will limit sample rate";
                DC6000LangCVT[463] = "Operator Must Log ON";
                DC6000LangCVT[464] = "Could not Create Directory";
                DC6000LangCVT[465] = "Network IP Address";
                DC6000LangCVT[466] = "Date - Time Setup";
                DC6000LangCVT[467] = "Config Auto Save";
                DC6000LangCVT[468] = "System Admin Menu";
                DC6000LangCVT[469] = "Communications Failure";
                DC6000LangCVT[470] = "Date";
                DC6000LangCVT[471] = "Time";
                DC6000LangCVT[472] = "Load Language";
                DC6000LangCVT[473] = "Stop Time > 24 Hrs From Start Time";
                DC6000LangCVT[474] = "Alm Reset";
                DC6000LangCVT[475] = "OPEN";
                DC6000LangCVT[476] = "Split File Every";
                DC6000LangCVT[477] = "ModBus";
                DC6000LangCVT[478] = "ID";
                DC6000LangCVT[479] = "BaudRate";
                DC6000LangCVT[480] = "Analog Board ReSync";
                DC6000LangCVT[481] = "Battery GOOD";
                DC6000LangCVT[482] = "Battery LOW";
                DC6000LangCVT[483] = "System WatchDog";
                DC6000LangCVT[484] = "PRINT REPORT ON DEMAND-CHANNELS";
                DC6000LangCVT[485] = "Pulse Count";
                DC6000LangCVT[486] = "Save Activity";
                DC6000LangCVT[487] = "Pulse Count SETUP";
                DC6000LangCVT[488] = "Serial Port";
                DC6000LangCVT[489] = "Loading Displays";
                DC6000LangCVT[490] = "Analog ReSync";
                DC6000LangCVT[491] = "AC FAIL SHUTDOWN";
                DC6000LangCVT[492] = "Power Up Reset";
                DC6000LangCVT[493] = "Load Config File";
                DC6000LangCVT[494] = "Save Config File";
                DC6000LangCVT[495] = "MIN MAX AVG RESET SETUP";
                DC6000LangCVT[496] = "Do You Wish To Erase The Registry";
                DC6000LangCVT[497] = "Relay Contact";
                DC6000LangCVT[498] = "File Copy Complete";
                DC6000LangCVT[499] = "Clear Activity";
                DC6000LangCVT[500] = "Bad Delay";
                DC6000LangCVT[501] = "Moving Avg";
                // Indices 502 to 509 are energy calculation labels, and 509 is the highest index
                // written, which sets the minimum table length of 510.
                DC6000LangCVT[502] = "Energy";
                DC6000LangCVT[503] = "Flow";
                DC6000LangCVT[504] = "Supply Temp";
                DC6000LangCVT[505] = "Return Temp";
                DC6000LangCVT[506] = "Energy Units";
                DC6000LangCVT[507] = "Density";
                DC6000LangCVT[508] = "Pressure";
                DC6000LangCVT[509] = "Ref Temp";

            // This loop runs only after the whole table is written, so an exception above skips
            // it. The bound 8 is a literal, so DC6000LangNames needs at least eight elements. Any
            // elements beyond the eighth are left as they were.
            for (int y = 0; y < 8; y++)
            {
                DC6000LangNames[y] = "";
            }
        }

        /// <summary>
        /// Does nothing when m_PluseVersion is false, and it never adds pages back. Once pages are
        /// removed, a later call with the flag cleared will not restore them. When the flag is
        /// true, it detaches four pages from viewTabControl. Their fields still reference the page
        /// objects, because removing a page from the collection does not clear those fields.
        /// </summary>
        private void TurnOffForPlusVersion()
        {
            if (m_PluseVersion)
            {
                // The four removals are independent of one another, so their order does not change
                // which tab pages remain afterwards.
                viewTabControl.TabPages.Remove(this.opctabPage);
                viewTabControl.TabPages.Remove(this.realtimeviewtabPage);
                viewTabControl.TabPages.Remove(this.configtabPage);
                viewTabControl.TabPages.Remove(this.displaytabPage);
                // toolItem is hidden rather than removed, so it keeps its place and reappears if
                // Visible is set back to true.
                toolItem.Visible = false;
            }
        }
    }
}
