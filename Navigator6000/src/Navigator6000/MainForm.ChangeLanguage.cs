/*
 * Sets the main window's visible text from one column of a comma-separated language file, reading
 * it line by line through the StreamReader the caller supplies. A running row number, not any key
 * in the file, picks a switch case. That case copies the chosen cell into control captions,
 * toolTip1 tooltips, reportIntervalcomboBox items and slots of the LangCVT array. The column comes
 * from m_LanguageS.LanguageSelected, which row 2 can reset to 0. Reading stops at end of file,
 * after row 484, or at the first exception, which is reported in a message box. The reader is
 * neither closed nor rewound here.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace Navigator6000
{
	/// <summary>
	/// Main UI form.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Applies one column of a comma-separated language file to this form's controls and to the
        /// shared LangCVT strings. The reader must be positioned at the start of the file, because
        /// the first line read is counted as row 1. Each physical line is one row, and the row
        /// number alone decides which controls get that row's text. Inserting or removing a line in
        /// the file therefore shifts every entry after it. Rows without a case here are read and
        /// discarded. The fs parameter is not used in this method.
        /// </summary>
        private void ChangeLanguage(FileStream fs, StreamReader reader)
        {
                    // Rows count from 1. Row 1 is never split or applied, so it can hold column
                    // headings. Its s stays empty and no case matches 1.
                    int	row = 1;

                    // Any exception stops the loop at the current row and skips all later rows.
                    // Controls already set keep the new text, and the rest keep their previous
                    // text, so a failure can leave the window in mixed languages.
                    try
                    {
                        // line holds the row's raw text as ReadLine returned it, and s holds the
                        // single cell that the switch below hands to that row's controls.
                        string line;
                        string s;
                        // ReadLine returns null at end of file and strips the trailing \r\n or \n,
                        // so the last cell of a row carries no line-ending characters. A file with
                        // fewer than 484 rows ends the loop early, and controls for the missing
                        // rows keep whatever text they already had.
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Cleared for every row so that row 1 cannot pass along text from
                            // anywhere else.
                            s = "";
                            // Row 1 skips this block but still reaches the switch with s empty. It
                            // matches no case and is counted by the row++ after the switch, so the
                            // second physical line becomes row 2.
                            if (row >= 2)
                            {
                                // Empty lines still advance the row counter, so a blank line
                                // occupies a row number and receives no text.
                                if (line == "")
                                {
                                    // The counter must be advanced here because continue jumps
                                    // past the row++ after the switch. Without it, the next line
                                    // would reuse this row number, and every later entry would
                                    // land on the control meant for the row before it.
                                    row++;
                                    continue;
                                }

                                // The split does not honour quotes, so a translation cannot
                                // contain a comma. A comma inside a cell moves every later column
                                // one place to the right on that row. For example, with
                                // LanguageSelected 1, the line "Open,Offnen" yields "Offnen".
                                string[] ss = line.Split(',');
                                // Only row 2 is checked for a missing comma. A file whose second
                                // row has a single cell is treated as single-language, and the
                                // first column is used for all later rows.
                                if (row == 2)
                                {
                                    // IndexOf returns -1 exactly when the line has no comma, which
                                    // is the same case in which Split above returned a single
                                    // cell. For example, a row 2 reading "Main Window" gives -1.
                                    int pos = line.IndexOf(',');
                                    // The reset happens before the cell-count test below, so row 2
                                    // itself is then applied. For example, with LanguageSelected 3
                                    // and row 2 reading "Main Window", the selection becomes 0.
                                    // ss.Length is 1, 1 <= 0 is false, and the caption becomes
                                    // "Main Window".
                                    if (pos == -1)
                                    {
                                        // This overwrites the stored selection itself, not just
                                        // the choice for this load. Any later use of
                                        // m_LanguageS.LanguageSelected also sees 0.
                                        m_LanguageS.LanguageSelected = 0;
                                    }
                                }
                                // A row with too few cells for the selected column is skipped, and
                                // its controls keep their current text. For example, with
                                // LanguageSelected 2, "Open,Offnen" has 2 cells and is ignored.
                                if (ss.Length <= m_LanguageS.LanguageSelected)
                                {
                                    // As with blank lines, the counter is advanced before
                                    // continue. Because continue also skips the cutoff test after
                                    // the switch, short lines at row 485 and beyond keep the loop
                                    // reading until a full line reaches that test or the file
                                    // ends, and none of them can match a case. The test guards
                                    // only the upper bound: a negative LanguageSelected passes it,
                                    // and the indexing after it throws.
                                    row++;
                                    continue;
                                }
                                // The cell is used exactly as written, including any spaces around
                                // it, because Split does no trimming.
                                s = ss[m_LanguageS.LanguageSelected];
                            }
                            // Several cases write the same control. The row read later wins, so
                            // file order decides the final text.
                            switch (row)
                            {
                                // Row 2 sets the form's own Text, which a Windows Forms form shows
                                // as its title-bar caption. It is also the only row whose comma
                                // count can switch the load to column 0, as handled above.
                                case 2:
                                    //main form caption
                                    Text = s;
                                    break;
                                case 3:
                                    fileItem.Text = s;
                                    break;
                                case 4:
                                    menuOpen.Text = s;
                                    // Row 4 gives openButton a tooltip with the same wording as
                                    // the menuOpen caption, so the two cannot be translated
                                    // differently. SetToolTip replaces any tooltip text toolTip1
                                    // already held for that button.
                                    toolTip1.SetToolTip(openButton, s);
                                    break;
                                case 5:
                                    menuExit.Text = s;
                                    break;
                                case 6:
                                    viewItem.Text = s;
                                    break;
                                case 7:
                                    // Rows 7 to 9 only set tooltips on toolTip1, so this file does
                                    // not change the captions of the zoom buttons.
                                    toolTip1.SetToolTip(zoomInButton, s);
                                    break;
                                case 8:
                                    toolTip1.SetToolTip(zoomOutButton, s);
                                    break;
                                case 9:
                                    toolTip1.SetToolTip(zoomWindowButton, s);
                                    break;
                                case 10:
                                    // Row 10 names three setup menu items at once. Giving any of
                                    // them separate wording would need a new row and a new case.
                                    menuSetup.Text = s;
                                    plotSetupMenu.Text = s;
                                    chanSetupMenu.Text = s;
                                    break;
                                case 11:
                                    // Row 11 labels both the language menu item and languagelabel
                                    // with the same cell.
                                    menuLanguage.Text = s;
                                    languagelabel.Text = s;
                                    break;
                                case 17:
                                    helpItem.Text = s;
                                    break;
                                case 18:
                                    menuAbout.Text = s;
                                    break;
                                case 19:
                                    //new
                                    toolTip1.SetToolTip(newButton, s);
                                    break;
                                case 20:
                                    // Row 20 is the visible caption of saveDeviceFileBtn but only
                                    // the hover text of savebtn, so the same wording has to read
                                    // well in both places.
                                    saveDeviceFileBtn.Text = s;
                                    toolTip1.SetToolTip(savebtn, s);
                                    break;
                                case 22:
                                    toolTip1.SetToolTip(searchButton, s);
                                    break;
                                case 23:
                                    // Row 23 sets the caption of OnLineButton, whereas row 22 just
                                    // before it only sets a tooltip.
                                    OnLineButton.Text = s;
                                    break;
                                case 24:
                                    // Rows 24 to 28 each name a tab page, and row 27 also reuses
                                    // its text for two alarm labels.
                                    StatisticsTabPage.Text = s;
                                    break;
                                case 25:
                                    graphTabPage.Text = s;
                                    break;
                                case 26:
                                    dataTabPage.Text = s;
                                    break;
                                case 27:
                                    // Row 27 feeds four controls: two tab pages and two labels,
                                    // all showing identical text.
                                    alarmtabPage.Text = s;
                                    configalarmtabPage.Text = s;
                                    alarmnumlabel.Text = s;
                                    alarmlabel.Text = s;
                                    break;
                                case 28:
                                    eventtabPage.Text = s;
                                    break;
                                case 29:
                                    // Row 29 sits between tab-page rows but sets a menu item. Rows
                                    // 30 and 31 return to tab pages.
                                    menuOpcClient.Text = s;
                                    break;
                                case 30:
                                    serverTabPage.Text = s;
                                    break;
                                case 31:
                                    designtabPage.Text = s;
                                    break;
                                case 32:
                                    synchronizecheckBox.Text = s;
                                    break;
                                case 33:
                                    //plot set background color
                                    toolTip1.SetToolTip(selectButton, s);
                                    // Row 33 is a tooltip for selectButton and also the caption of
                                    // plotbkcolormenuItem and xaxescolormenuItem, so one phrase
                                    // has to fit all three.
                                    plotbkcolormenuItem.Text = s;
                                    xaxescolormenuItem.Text = s;
                                    break;
                                case 34:
                                    toolTip1.SetToolTip(penButton, s);
                                    break;
                                case 35:
                                    toolTip1.SetToolTip(zoomAllButton, s);
                                    break;
                                case 36:
                                    //data curosr
                                    toolTip1.SetToolTip(dataCursorButton, s);
                                    break;
                                case 37:
                                    toolTip1.SetToolTip(toBeginningButton, s);
                                    break;
                                case 38:
                                    toolTip1.SetToolTip(toEndButton, s);
                                    break;
                                case 40:
                                    // Rows 40 to 44 form a run of tooltip-only rows for
                                    // readButton, startButton, stopButton, goButton and
                                    // pauseButton.
                                    toolTip1.SetToolTip(readButton, s);
                                    break;
                                case 41:
                                    toolTip1.SetToolTip(startButton, s);
                                    break;
                                case 42:
                                    toolTip1.SetToolTip(stopButton, s);
                                    break;
                                case 43:
                                    toolTip1.SetToolTip(goButton, s);
                                    break;
                                case 44:
                                    toolTip1.SetToolTip(pauseButton, s);
                                    break;
                                case 45:
                                    // Row 45 sets the caption of useRecorder directly rather than
                                    // a tooltip.
                                    useRecorder.Text = s;
                                    break;
                                case 46:
                                    // Rows 46 and 47 give tooltips to prevtimeblockBtn and
                                    // nexttimeblockBtn.
                                    toolTip1.SetToolTip(prevtimeblockBtn, s);
                                    break;
                                case 47:
                                    toolTip1.SetToolTip(nexttimeblockBtn, s);
                                    break;
                                case 48:
                                    // reportLabel receives the whole cell, slash included, and is
                                    // set before the Substring call. When that call throws,
                                    // reportLabel already shows the new text while
                                    // ReportOnCmdButton keeps its old one.
                                    reportLabel.Text = s;
                                    // The cell must contain '/'. Otherwise IndexOf returns -1,
                                    // Substring throws, and loading stops at row 48. For example,
                                    // "A/B" gives the report label "A/B" and the button "A".
                                    ReportOnCmdButton.Text = s.Substring(0, s.IndexOf('/'));
                                    break;
                                case 49:
                                    includeLabel.Text = s;
                                    break;
                                case 50:
                                    timeGroup.Text = s;
                                    break;
                                case 51:
                                    // Row 51 gives the checkbox the bare cell and the graph label
                                    // the same cell plus a colon. For example, "Date" shows as
                                    // "Date" on fillDateCheckbox and "Date:" on graphDatelabel.
                                    fillDateCheckbox.Text = s;
                                    // The colon is added here, so the file entry for row 51 should
                                    // not end with one.
                                    graphDatelabel.Text = s + ":";
                                    break;
                                case 52:
                                    // Row 52 covers only fillTimeCheckbox and, unlike row 51, has
                                    // no matching graph label.
                                    fillTimeCheckbox.Text = s;
                                    break;
                                case 53:
                                    fromLabel.Text = s;
                                    // Row 53 shares one cell between fromLabel and emailfromlabel.
                                    emailfromlabel.Text = s;
                                    break;
                                case 54:
                                    // Row 54 likewise serves toLabel and emailtolabel.
                                    toLabel.Text = s;
                                    emailtolabel.Text = s;
                                    // Row 56 supplies the same tooltip for both the export and
                                    // interval report buttons.
                                    break;
								case 56:
									toolTip1.SetToolTip(exportButton, s);
									toolTip1.SetToolTip(intervalReportBtn, s);
									break;
								case 61:
									// Row 61 sets connectbtn, and its counterpart, row 62, sets
									// two disconnect buttons, disconnectbtn and disconbtn.
									connectbtn.Text = s;
									break;
                                case 62:
                                    disconnectbtn.Text = s;
                                    disconbtn.Text = s;
                                    break;
                                case 68:
									// Rows 68 and 69 are tooltip-only rows for addItemBtn and
									// deleteItemBtn.
									toolTip1.SetToolTip(addItemBtn, s);
									break;
								case 69:
									toolTip1.SetToolTip(deleteItemBtn, s);
									break;
								case 75:
                                    // Row 199 later sets the same checkbox, so this text is
                                    // replaced whenever row 199 has a usable cell.
                                    pwenablecheckBox.Text = s;
									break;
                                case 98:
                                    // Rows 98 and 99 caption the device list and item list labels.
                                    deviceListLabel.Text = s;                                                      
									break;
								case 99:
									itemListLabel.Text = s;
									break;
								case 100:
									// Row 100 is a tooltip for btnOrigScale.
									toolTip1.SetToolTip(btnOrigScale, s);
									break;
								case 101:
									mutecheckbox.Text = s;
									break;
								case 102:
									// Row 102 shares one caption between deletefileBtn and
									// userdelete.
									deletefileBtn.Text = s;
									userdelete.Text = s;
									break;
								case 104:
									// Rows 104 and 105 set button captions, not tooltips.
									btnAddOpcServer.Text = s;
									break;
								case 105:
									btnViewAll.Text = s;
									break;
								case 106:
									// Row 106 labels both projectlabel and pjlabel. Rows 107 and
									// 108 then give tooltips to saveProjectBtn and
									// deleteProjectBtn.
									projectlabel.Text = s;
                                    pjlabel.Text = s;
									break;
								case 107:
									toolTip1.SetToolTip(saveProjectBtn, s);
									break;
								case 108:
									toolTip1.SetToolTip(deleteProjectBtn, s);
									break;
								case 109:
									memotabPage.Text = s;
									break;
								case 110:
									menuFeatures.Text = s;
									break;
								case 111:
									// Row 111 is both a menu item caption and the caption of
									// userupdatebtn.
									menuUpdate.Text = s;
									userupdatebtn.Text = s;
									break;
								case 112:
									toolTip1.SetToolTip(forwardBtn, s);
									break;
								case 113:
									logmenuItem.Text = s;
									break;
								case 114:
									// Rows 114 and 115 each pair two controls that carry the same
									// wording, so the two copies always match after a load.
									bkimglabel.Text = s;
									rtvbkimglabel.Text = s;
									break;
								case 115:
									clearbkimgbtn.Text = s;
									clearrtbkimgbtn.Text = s;
									break;
								case 116:
									// Rows 116 to 120 name five tab pages in sequence, and row 118
									// is also the caption of remotebtn.
									logintabPage.Text = s;
									break;
								case 117:
									dttabPage.Text = s;
									break;
								case 118:
									opctabPage.Text = s;
									remotebtn.Text = s;
									break;
								case 119:
									realtimeviewtabPage.Text = s;
									break;
								case 120:
									recordtabPage.Text = s;
									break;
								case 121:
									recordwgtBtn.Text = s;
									break;
								case 122:
									toolItem.Text = s;
									break;
								case 134:
									// This drops the last character of the cell, for example
									// "Channel:" becomes "Channel". An empty cell makes the length
									// -1, so Substring throws and loading stops. Row 134 is
									// handled here even though it sits among lower-numbered cases,
									// because case order has no effect.
									string sLabel = s.Substring(0, s.Length - 1);
									// All five controls take sLabel, so they show identical text.
									// Because Substring runs first, a throw leaves all five
									// unchanged, and a one-character cell such as "X" gives all
									// five empty text.
									configchanneltabPage.Text = sLabel;
									chanlabel.Text = sLabel;
									almchannellabel.Text = sLabel;
									alarmchanlabel.Text = sLabel;
									totalizeralmchanlabel.Text = sLabel;
									break;
								case 125:
									// The cell must contain ':'. Only the text before the first
									// colon is used, and a cell without one throws and stops
									// loading.
									tracevisiblecheckBox.Text = s.Substring(0, s.IndexOf(':'));
									break;
								case 132:
									// Row 132 is the shared caption for the four apply buttons
									// listed here, and row 133 for the six cancel buttons listed
									// below, so each group reads the same.
									contactapplybtn.Text = s;
									diginapplybtn.Text = s;
									digoutapplybtn.Text = s;
									reportoncmdApplyBtn.Text = s;
									break;
								case 133:
									cancelBtn.Text = s;
									configcancelbtn.Text = s;
									contactcancelbtn.Text = s;
									digincanclebtn.Text = s;
									digoutcancelbtn.Text = s;
									reportoncmdCancelBtn.Text = s;
									break;
								case 135:
									// Row 135 pairs bkimagebtn with rtpjbkimagbtn.
									bkimagebtn.Text = s;
									rtpjbkimagbtn.Text = s;
									break;
								case 143:
									// Row 143 is the only case that sets okbtn.
									okbtn.Text = s;
									break;
								case 150:
									// Row 150 sets optionsmenuItem, and rows 156 to 158 follow for
									// the cursor menus.
									optionsmenuItem.Text = s;
									break;
								case 156:
									cursorXYmenu.Text = s;
									break;
								case 157:
									cursorPeriodMenu.Text = s;
									// Rows 157 and 158 each use one cell both for a menu item and
									// for the tooltip of the matching cursor button.
									toolTip1.SetToolTip(cursorperiodbtn, s);
									break;
								case 158:
									cursorPeakMenu.Text = s;
									toolTip1.SetToolTip(cursorpeakbtn, s);
									break;
								case 159:
									// Row 159 labels exportFormatlabel. Rows 160 and 161 are
									// tooltips for printPreviewbtn and manualzoombtn.
									exportFormatlabel.Text = s;
									break;
								case 160:
									toolTip1.SetToolTip(printPreviewbtn, s);
									break;
								case 161:
									toolTip1.SetToolTip(manualzoombtn, s);
									break;
								case 165:
									// Rows 165 and 166 caption scalelabel and totalizeralmlabel.
									scalelabel.Text = s;
									break;
								case 166:
									totalizeralmlabel.Text = s;
									break;
								case 192:
									// Same trimming rule as row 134, so the last character is
									// removed and an empty cell throws.
									sLabel = s.Substring(0, s.Length - 1);
									// Both targets receive the trimmed text. For example, "Back
									// color:" gives "Back color" on the menu item and on
									// backcolorlabel.
									plotbkcolorSetupMenu.Text = sLabel;
									backcolorlabel.Text = sLabel;
									break;
								case 195:
									displaytabPage.Text = s;
									break;
								case 196:
									useraddbtn.Text = s;
									break;
								case 199:
									// Row 199 writes the same enable text to thirteen checkboxes
									// and labels in one pass, including pwenablecheckBox.
									chanenablecheckBox.Text = s;
									autoresetenablecheckBox.Text = s;
									extresetenablecheckBox.Text = s;
									filterenablecheckBox.Text = s;
									// This overrides the text set by row 75 for pwenablecheckBox.
									pwenablecheckBox.Text = s;
									activesyncpwenablecheckBox.Text = s;
									almenablelabel.Text = s;
									alarmenablecheckBox.Text = s;
									eventenablecheckBox.Text = s;
									contactenablelabel.Text = s;
									digitalinenablelabel.Text = s;
									digoutenablelabel.Text = s;
									totalizeralmenablecheckBox.Text = s;
									break;
								case 208:
									// Rows 208 to 211 go together. Row 208 names intervalgroupBox,
									// and rows 209 to 211 fill reportIntervalcomboBox items 0 to
									// 4.
									intervalgroupBox.Text = s;
									break;
								case 209:
									// These indexes assume reportIntervalcomboBox already holds at
									// least five items. Writing past its count throws, which stops
									// loading at this row.
									reportIntervalcomboBox.Items[0] = s;
									// Item 1 is built from the same row-209 text with "15 " in
									// front. For example, "minutes" becomes "15 minutes".
									reportIntervalcomboBox.Items[1] = "15 " + s;
									break;
								case 210:
									// Item 2 is built from the row-210 text with "1/2 " in front,
									// and item 3 uses that text unchanged.
									reportIntervalcomboBox.Items[2] = "1/2 " + s;
									reportIntervalcomboBox.Items[3] = s;
									break;
								case 211:
									// Row 211 supplies item 4 unchanged, completing the five
									// entries written by rows 209 to 211.
									reportIntervalcomboBox.Items[4] = s;
									break;
								case 212:
									// Row 212 is a tooltip on zoomscalebtn.
									toolTip1.SetToolTip(zoomscalebtn, s);
									break;
								case 216:
									// Row 216 names ftptabPage. ftpgroupBox and several ftp labels
									// come later, from rows 383 to 388.
									ftptabPage.Text = s;
									break;
								case 217:
									// Only passwordlabel gets a trailing colon. The other password
									// labels take the cell unchanged.
									passwordlabel.Text = s + ":";
									// passwordlabe and the six labels after it show the cell
									// exactly as read. For example, "Password" becomes "Password:"
									// on passwordlabel and stays "Password" on the rest.
									passwordlabe.Text = s;
									smtppwsublabel.Text = s;
									usepwlabel.Text = s;
									activesyncpwlabel.Text = s;
									devicepwdlabel.Text = s;
									livedisplaypwdlabel.Text = s;
									ftppasswordlabel.Text = s;
									break;
								case 218:
									// userlabel is assigned before the Substring call, so an empty
									// cell leaves userlabel blank while useridlabel keeps its
									// earlier text, because the exception comes between them.
									userlabel.Text = s;
									// The last character is removed here as well, so an empty cell
									// throws at this row.
									sLabel = s.Substring(0, s.Length - 1);
									useridlabel.Text = s;
									break;
								case 219:
									// Rows 219 to 224 each set one user-settings control.
									userlevellabel.Text = s;
									break;
								case 220:
									userexpirelabel.Text = s;
									break;
								case 221:
									passwordchangecheckBox.Text = s;
									break;
								case 222:
									// Row 222 sets the displayed text of pwretriescomboBox, not
									// its item list, unlike rows 209 to 211, which replace
									// individual items.
									pwretriescomboBox.Text = s;
									break;
								case 223:
									userautologoutlabel.Text = s;
									break;
								case 224:
									useroldpwlabel.Text = s;
									break;
								case 227:
									// Row 227 labels confirmactivepwlabel, and row 228 sets
									// passwordmenuItem.
									confirmactivepwlabel.Text = s;
									break;
								case 228:
									passwordmenuItem.Text = s;
									break;
								case 229:
									// Row 229 adds a colon, as rows 51, 217 and 351 do. For
									// example, "Sample rate" becomes "Sample rate:".
									sampleratelabel.Text = s + ":";
									break;
								case 230:
									filterselectioncheckBox.Text = s;
									break;
								case 236:
									alarmrecordcheckBox.Text = s;
									break;
								case 237:
									contactmanuallabel.Text = s;
									// Row 237 names two manual labels and the help contents menu
									// item with the same cell.
									digoutmanuallabel.Text = s;
									helpcontentmenuItem.Text = s;
									break;
								case 238:
									autocursormenu.Text = s;
									break;
								case 245:
									// Row 245 sets sampleratelabel1 with the cell unchanged,
									// without the colon that row 229 adds to sampleratelabel.
									sampleratelabel1.Text = s;
									break;
                                case 246:
                                    toolTip1.SetToolTip(channelstracelistBox, s);
                                    // Every entry in ChannelsTraceBox gets the same tooltip as the
                                    // list box. The loop runs once per element, so an empty array
                                    // adds nothing.
                                    for (int j = 0; j < ChannelsTraceBox.Length; j++)
                                    {
                                        toolTip1.SetToolTip(ChannelsTraceBox[j], s);
                                    }
                                    break;
                                case 247:
                                    toolTip1.SetToolTip(channelsgridlinelistBox, s);
                                    // Same rule for the gridline boxes: one shared tooltip for
                                    // each element.
                                    for (int j = 0; j < ChannelsGridlineBox.Length; j++)
                                    {
                                        toolTip1.SetToolTip(ChannelsGridlineBox[j], s);
                                    }
                                    break;
                                case 250:
                                    // Removes the last character before setting the button text.
                                    // An empty cell throws.
                                    sLabel = s.Substring(0, s.Length - 1);
                                    // For example, a cell "Start:" gives "Start", and a
                                    // one-character cell leaves the button with empty text.
                                    startlivediplaybtn.Text = sLabel;
                                    break;
                                case 251:
                                    // Removes the last character before setting the button text.
                                    // An empty cell throws.
                                    sLabel = s.Substring(0, s.Length - 1);
                                    // Same rule as row 250: "Stop:" gives "Stop".
                                    stoplivedisplaybtn.Text = sLabel;
                                    break;
                                case 259:
                                    toolTip1.SetToolTip(channelsScalelistBox, s);
                                    // Same rule for the scale boxes: one shared tooltip for each
                                    // element.
                                    for (int j = 0; j < ChannelsScaleBox.Length; j++)
                                    {
                                        toolTip1.SetToolTip(ChannelsScaleBox[j], s);
                                    }
                                    break;
                                case 262:
                                    mktbtn.Text = s;
                                    break;
                                case 270:
									cursorlabel.Text = s;
									break;
								case 272:
									// Row 272 captions devicelogmenuItem, and row 274 is a tooltip
									// for logoffbtn.
									devicelogmenuItem.Text = s;
									break;
                                case 274:
                                    toolTip1.SetToolTip(logoffbtn, s);
                                    break;
                                case 275:
                                    // Rows 275 to 277 set yaxislabel, gridlabel and
                                    // cusorSelectmenu. The per-channel cursor rows start right
                                    // after, at 278.
                                    yaxislabel.Text = s;
                                    break;
                                case 276:
                                    gridlabel.Text = s;
                                    break;
                                case 277:
                                    cusorSelectmenu.Text = s;
                                    break;
                                case 278:
					                // Within each channel row the cursor menu is set first, then
					                // the LangCVT slot, then the checkbox. If the slot write
					                // throws because LangCVT is too short, the menu already shows
					                // the new text and the checkbox does not.
					                chan1cursormenu.Text = s;
					                // Rows 278 to 295 fill LangCVT slots 0 to 17 in order, one per
					                // channel. Each row also names that channel's cursor menu and
					                // on-command checkbox. The slot is always the row minus 278.
					                LangCVT[0] = s;
					                ch1oncmdcheckBox.Text = s;
					                break;
				                case 279:
					                chan2cursormenu.Text = s;
					                LangCVT[1] = s;
					                ch2oncmdcheckBox.Text = s;
					                break;
				                case 280:
					                chan3cursormenu.Text = s;
					                LangCVT[2] = s;
					                ch3oncmdcheckBox.Text = s;
					                break;
				                case 281:
					                chan4cursormenu.Text = s;
					                LangCVT[3] = s;
					                ch4oncmdcheckBox.Text = s;
					                break;
				                case 282:
					                chan5cursormenu.Text = s;
					                LangCVT[4] = s;
					                ch5oncmdcheckBox.Text = s;
					                break;
				                case 283:
					                chan6cursormenu.Text = s;
					                LangCVT[5] = s;
					                ch6oncmdcheckBox.Text = s;
					                break;
				                case 284:
					                chan7cursormenu.Text = s;
					                LangCVT[6] = s;
					                ch7oncmdcheckBox.Text = s;
					                break;
				                case 285:
					                chan8cursormenu.Text = s;
					                LangCVT[7] = s;
					                ch8oncmdcheckBox.Text = s;
					                break;
				                case 286:
					                chan9cursormenu.Text = s;
					                LangCVT[8] = s;
					                ch9oncmdcheckBox.Text = s;
					                break;
				                case 287:
					                chan10cursormenu.Text = s;
					                LangCVT[9] = s;
					                ch10oncmdcheckBox.Text = s;
					                break;
				                case 288:
					                chan11cursormenu.Text = s;
					                LangCVT[10] = s;
					                ch11oncmdcheckBox.Text = s;
					                break;
				                case 289:
					                chan12cursormenu.Text = s;
					                LangCVT[11] = s;
					                ch12oncmdcheckBox.Text = s;
					                break;
				                case 290:
					                chan13cursormenu.Text = s;
					                LangCVT[12] = s;
					                ch13oncmdcheckBox.Text = s;
					                break;
				                case 291:
					                chan14cursormenu.Text = s;
					                LangCVT[13] = s;
					                ch14oncmdcheckBox.Text = s;
					                break;
				                case 292:
					                chan15cursormenu.Text = s;
					                LangCVT[14] = s;
					                ch15oncmdcheckBox.Text = s;
					                break;
				                case 293:
					                chan16cursormenu.Text = s;
					                LangCVT[15] = s;
					                ch16oncmdcheckBox.Text = s;
					                break;
				                case 294:
					                chan17cursormenu.Text = s;
					                LangCVT[16] = s;
					                ch17oncmdcheckBox.Text = s;
					                break;
				                case 295:
					                chan18cursormenu.Text = s;
					                LangCVT[17] = s;
					                ch18oncmdcheckBox.Text = s;
					                break;

								case 305:
									menuXAxes.Text = s;
									break;
								case 306:
									plotbkcolorsavemenuItem.Text = s;
									xaxescolorsavemenuItem.Text = s;
									break;

								case 311:
									// Rows 311 and 312 fill slots 52 and 53. Together with rows
									// 278 to 295 (slots 0 to 17), 352 to 381 (18 to 47), 344 and
									// 345 (48 and 49), 340 (50), 350 (51) and 323 (55), these are
									// the fixed LangCVT slots written here.
									LangCVT[52] = s;
									break;
								case 312:
									LangCVT[53] = s;
									break;
								case 322:
									// The slot is taken from Max_RecordOpcItems rather than a
									// fixed number, so that constant's value decides which LangCVT
									// entry row 322 fills. It may share a slot with another row
									// here.
									LangCVT[Max_RecordOpcItems] = s;
									break;
                                case 323:
                                    // Slot 55 is the highest fixed index in this method, so
                                    // LangCVT needs at least 56 elements for row 323 to succeed. A
                                    // shorter array throws here and ends the load.
                                    LangCVT[55] = s;
                                    break;
                                case 340:
                                    // Row 340 fills slot 50 even though it comes before rows 344
                                    // and 345, which fill the lower slots 48 and 49. File order
                                    // does not follow slot order.
                                    LangCVT[50] = s;
                                    break;
								case 343:
									// Row 343 labels livedisplaystatuslabel. Rows 344 and 345 then
									// fill the status text box and LangCVT slots 48 and 49.
									livedisplaystatuslabel.Text = s;
									break;
								case 344:
									LangCVT[48] = s;
									// Rows 344 and 345 both write this text box. When both rows
									// are usable, the row-345 text is what remains shown.
									livedisplaystatustextBox.Text = s;
									break;
								case 345:
									LangCVT[49] = s;
									// Slot 49 is written before the text box, so both hold the
									// row-345 text when this case completes.
									livedisplaystatustextBox.Text = s;
									break;
								case 346:
									configactivitytabPage.Text = s;
									break;
								case 347:
									// Rows 346 to 349 set configactivitytabPage, localbtn,
									// startCfgActivityBtn and recorderchangesessionslabel, one
									// control each.
									localbtn.Text = s;
									break;
								case 348:
									startCfgActivityBtn.Text = s;
									break;
								case 349:
									recorderchangesessionslabel.Text = s;
									break;
								case 350:
									// Row 350 fills slot 51, between slot 50 from row 340 and slot
									// 52 from row 311.
									LangCVT[51] = s;
									break;
								case 351:  //picture size
									// Another colon-appending row: "Picture size" becomes "Picture
									// size:".
									picturesizelabel.Text = s + ":";
									break;
								case 352:
									// Rows 352 to 381 fill LangCVT slots 18 to 47, one slot per
									// row, with the slot equal to the row minus 334. Row 359 is
									// the only exception and uses Max_RecordDataChart.
									LangCVT[18] = s;
									break;
								case 353:
									LangCVT[19] = s;
									break;
								case 354:
									LangCVT[20] = s;
									break;
								case 355:
									LangCVT[21] = s;
									break;
								case 356:
									LangCVT[22] = s;
									break;
								case 357:
									LangCVT[23] = s;
									break;
								case 358:
									LangCVT[24] = s;
									break;
								case 359:
									// The slot comes from Max_RecordDataChart instead of 25, which
									// the surrounding pattern would give. The constant's value
									// decides which entry this row fills.
									LangCVT[Max_RecordDataChart] = s;
									break;
								case 360:
									// Row 360 resumes the pattern: 360 minus 334 gives slot 26.
									LangCVT[26] = s;
									break;
								case 361:
									LangCVT[27] = s;
									break;
								case 362:
									LangCVT[28] = s;
									break;
								case 363:
									LangCVT[29] = s;
									break;
								case 364:
									LangCVT[30] = s;
									break;
								case 365:
									LangCVT[31] = s;
									break;
								case 366:
									LangCVT[32] = s;
									break;
								case 367:
									LangCVT[33] = s;
									break;
								case 368:
									LangCVT[34] = s;
									break;
								case 369:
									LangCVT[35] = s;
									break;
								case 370:
									LangCVT[36] = s;
									break;
								case 371:
									LangCVT[37] = s;
									break;
								case 372:
									LangCVT[38] = s;
									break;
								case 373:
									LangCVT[39] = s;
									break;
								case 374:
									LangCVT[40] = s;
									break;
								case 375:
									LangCVT[41] = s;
									break;
								case 376:
									LangCVT[42] = s;
									break;
								case 377:
									LangCVT[43] = s;
									break;
								case 378:
									LangCVT[44] = s;
									break;
								case 379:
									LangCVT[45] = s;
									break;
								case 380:
									LangCVT[46] = s;
									break;
								case 381:
									// Row 381 fills slot 47, the last of the run, and slot 48
									// comes from row 344.
									LangCVT[47] = s;
									break;
								case 382:
									// Row 382 names configtabPage, and row 383 names ftpgroupBox.
									configtabPage.Text = s;
									break;
                                case 383:
                                    ftpgroupBox.Text = s;
                                    break;
                                case 384:
                                    serveriplabel.Text = s;
                                    // Row 384 shares one cell among four IP-address labels on
                                    // different groups of controls.
                                    deviceIPlabel.Text = s;
                                    livedisplayIplabel.Text = s;
                                    ftpiplabel.Text = s;
                                    break;
                                case 385:
                                    // Row 385 does the same for four user name labels.
                                    usernamelabel.Text = s;
                                    deviceusernamelabel.Text = s;
                                    livedisplayuserlabel.Text = s;
                                    ftpuserlabel.Text = s;
                                    break;
                                case 386:
                                    fireviewlabel.Text = s;
                                    break;
                                case 387:
                                    // Rows 387 and 388 set ftpnotelabel and ftpnotelable2 from
                                    // separate cells, so each label gets its own text.
                                    ftpnotelabel.Text = s;
                                    break;
                                case 388:
                                    ftpnotelable2.Text = s;
                                    break;
                                case 389:
                                    configsaveasbtn.Text = s;
                                    break;
                                case 390:
                                    chanalarmenablecheckBox.Text = s;
                                    break;
                                case 391:
                                    pttaglabel.Text = s;
                                    break;
                                case 392:
                                    engunitlabel.Text = s;
                                    break;
                                case 393:
                                    decpintslabel.Text = s;
                                    break;
                                case 394:
                                    // Row 394 gives five low labels identical text, and row 396
                                    // below does the same for five high labels. Row 395 between
                                    // them sets only midlabel.
                                    lowlabel.Text = s;
                                    inputlowlabel.Text = s;
                                    outputlowlabel.Text = s;
                                    bklightlowlabel.Text = s;
                                    displaylowlabel.Text = s;
                                    break;
                                case 395:
                                    midlabel.Text = s;
                                    break;
                                case 396:
                                    highlabel.Text = s;
                                    inputhighlabel.Text = s;
                                    outputhighlabel.Text = s;
                                    bklighthighlabel.Text = s;
                                    displayhighlabel.Text = s;
                                    break;
                                case 397:
                                    pencolorlabel.Text = s;
                                    break;
                                case 398:
                                    channeltypelabel.Text = s;
                                    break;
                                case 399:
                                    // Row 399 shares one cell between thermotypelabel and
                                    // almtypelabel.
                                    thermotypelabel.Text = s;
                                    almtypelabel.Text = s;
                                    break;
                                case 400:
                                    // Rows 400 to 402 caption three checkboxes, one per row.
                                    tcompcheckBox.Text = s;
                                    break;
                                case 401:
                                    netedgetrigcheckBox.Text = s;
                                    break;
                                case 402:
                                    degcheckBox.Text = s;
                                    break;
                                case 403:
                                    // Rows 403 to 412 each set one control, labels and checkboxes
                                    // alike.
                                    autoresetlabel.Text = s;
                                    break;
                                case 404:
                                    extresetlabel.Text = s;
                                    break;
                                case 405:
                                    extptlabel.Text = s;
                                    break;
                                case 406:
                                    resetptlabel.Text = s;
                                    break;
                                case 407:
                                    resetintervallabel.Text = s;
                                    break;
                                case 408:
                                    daylabel.Text = s;
                                    break;
                                case 409:
                                    resetsynclabel.Text = s;
                                    break;
                                case 410:
                                    syncenablecheckBox.Text = s;
                                    break;
                                case 411:
                                    baseptlabel.Text = s;
                                    break;
                                case 412:
                                    resetprintcheckBox.Text = s;
                                    break;
                                case 413:
                                    flowratelabel.Text = s;
                                    break;
                                case 414:
                                    cutofflevellabel.Text = s;
                                    break;
                                case 415:
                                    inputlabel.Text = s;
                                    break;
                                case 416:
                                    outputlabel.Text = s;
                                    break;
                                case 417:
                                    spanlabel.Text = s;
                                    break;
                                case 418:
                                    // Row 418 labels offsetlabel and amboffsetlabel with the same
                                    // text.
                                    offsetlabel.Text = s;
                                    amboffsetlabel.Text = s;
                                    break;
                                case 419:
                                    filterlabel.Text = s;
                                    break;
                                case 420:
                                    filteravglabel.Text = s;
                                    break;
                                case 421:
                                    // Rows 421 to 423 caption three menu items.
                                    copytofoldermenuItem.Text = s;
                                    break;
                                case 422:
                                    propertymenuItem.Text = s;
                                    break;
                                case 423:
                                    uploadmenuItem.Text = s;
                                    break;
                                case 428:
                                    unittaglabel.Text = s;
                                    break;
                                case 429:
                                    dateformatlabel.Text = s;
                                    break;
                                case 430:
                                    mouseptenablecheckBox.Text = s;
                                    break;
                                case 431:
                                    hzrejectcheckBox.Text = s;
                                    break;
                                case 432:
                                    configautosavecheckBox.Text = s;
                                    break;
                                case 433:
                                    hrformatcheckBox.Text = s;
                                    break;
                                case 434:
                                    // Row 434 sets menutimeoutlabe.
                                    menutimeoutlabe.Text = s;
                                    break;
                                case 435:
                                    // Row 435 names ambgroupBox and row 436 ambdegcheckBox.
                                    ambgroupBox.Text = s;
                                    break;
                                case 436:
                                    ambdegcheckBox.Text = s;
                                    break;
                                case 437:
                                    ntpenablecheckBox.Text = s;
                                    break;
                                case 438:
                                    ntpiplabel.Text = s;
                                    break;
                                case 439:
                                    // Rows 439 to 442 set the smtp labels, and row 441 serves both
                                    // smtpidlabel and smtppwlabel.
                                    smtpiplabel.Text = s;
                                    break;
                                case 440:
                                    smtpipsublabel.Text = s;
                                    break;
                                case 441:
                                    smtpidlabel.Text = s;
                                    smtppwlabel.Text = s;
                                    break;
                                case 442:
                                    smtpidsublabel.Text = s;
                                    break;
                                case 443:
                                    activesynclabel.Text = s;
                                    break;
                                case 444:
                                    bklightenablecheckBox.Text = s;
                                    break;
                                case 445:
                                    bklighttimeoutlabel.Text = s;
                                    break;
                                case 446:
                                    mainbkcolorlabel.Text = s;
                                    break;
                                case 447:
                                    bklightlevellabel.Text = s;
                                    break;
                                case 448:
                                    displaylightlevellabel.Text = s;
                                    break;
                                case 449:
                                    configsystemtabPage.Text = s;
                                    break;
                                case 450:
                                    // Row 450 shares one cell between almsetpointlabel and
                                    // setptlabel.
                                    almsetpointlabel.Text = s;
                                    setptlabel.Text = s;
                                    break;
                                case 451:
                                    almchannelenablecheckBox.Text = s;
                                    break;
                                case 452:
                                    // Row 452 is the caption for four master-enable checkboxes at
                                    // once.
                                    masterEnablecheckBox.Text = s;
                                    contactmasterenablecheckBox.Text = s;
                                    diginmasterenablecheckBox.Text = s;
                                    digoutmasterenablecheckBox.Text = s;
                                    break;

                                case 453:
                                    almnotifycheckBox.Text = s;
                                    break;

                                case 454:
                                    alarmtypelabel.Text = s;
                                    break;

                                case 455:
                                    deadbandlabel.Text = s;
                                    break;

                                case 456:
                                    delaylabel.Text = s;
                                    break;

                                case 457:
                                    changeratelabel.Text = s;
                                    break;

                                case 458:
                                    audiofilelabel.Text = s;
                                    break;

                                case 459:
                                    eventlabel.Text = s;
                                    break;

                                case 460:
                                    alarmnotifycheckBox.Text = s;
                                    break;

                                case 461:
                                    contactlabel.Text = s;
                                    break;

                                case 462:
                                    // Rows 462 to 464 each pair a contact label with a
                                    // digital-output label, so both pages use matching wording.
                                    contactrelaytypelabel.Text = s;
                                    digouttypelabel.Text = s;
                                    break;

                                case 463:
                                    contactfailsafelabel.Text = s;
                                    digoutsafelabel.Text = s;
                                    break;

                                case 464:
                                    contactopenonresetlabel.Text = s;
                                    digoutresetlabel.Text = s;
                                    break;

                                case 465:
                                    alarmMutecheckBox.Text = s;
                                    break;
                                case 466:
                                    // Row 466 names digitaliotabPage, and rows 467 to 471 set
                                    // single labels.
                                    digitaliotabPage.Text = s;
                                    break;
                                case 467:
                                    digitalinlabel.Text = s;
                                    break;
                                case 468:
                                    digitalinInputlabel.Text = s;
                                    break;

                                case 469:
                                    digitalinstatuslabel.Text = s;
                                    break;

                                case 470:
                                    digitalineventmsglabel.Text = s;
                                    break;

                                case 471:
                                    digoutsetuplabel.Text = s;
                                    break;

                                case 472:
                                    totalizeralmresetlabel.Text = s;
                                    break;
                                case 473:
                                    // Rows 473 to 475 label modbuslabel, modbusidlabel and
                                    // modbusbaudratelabel.
                                    modbuslabel.Text = s;
                                    break;
                                case 474:
                                    modbusidlabel.Text = s;
                                    break;
                                case 475:
                                    modbusbaudratelabel.Text = s;
                                    break;

                                case 481:
                                    // Rows 481, 482 and 484 are the last cases, and 484 is one
                                    // below the cutoff, so processing it ends the loop.
                                    dailyreportmenuItem.Text = s;
                                    break;
                                case 482:
                                    allpointscursormenuItem.Text = s;
                                    break;
                                case 484:
                                    // After row 484 the counter becomes 485 and the test after the
                                    // switch breaks out, so this is the final line read when the
                                    // file is long enough.
                                    datatextmenuItem.Text = s;
                                    break;
                            }
                            // This advances the counter for every line that reaches the switch,
                            // whether or not a case matched. Skipped lines advance it earlier
                            // through continue.
                            row++;
                            // Lines from row 485 onward are never read, so the file can carry
                            // extra rows without effect. The highest row applied is 484.
                            if (row >= 485)
                            {
                                // Breaking here leaves the caller's reader positioned just after
                                // row 484's line, with any later lines still unread.
                                break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The row in the message is the row being processed when the exception
                        // occurred, because the counter is not advanced on the failing line. This
                        // makes it the line number in the file to check, such as a row-48 cell
                        // missing '/'.
                        MessageBox.Show("row = " + row.ToString() + "    " + e.Message.ToString());
                    }
        }
	}
}
