/*
 * Moves alarm, contact-output, digital-input and totalizer or gated-timer settings between the
 * form's controls and the shared DataChart model. FillDetailAlarmForm and contactsetupbtn_Click
 * load model values into controls. Most change handlers write one control's value back to the
 * model at once, while the contact and digital-input panels copy everything only when their apply
 * buttons are pressed and their cancel buttons write nothing. Alarms sit in one flat array
 * addressed as channel * 5 + alarm. The point-setting handlers choose Totalize or GatedTimer by
 * comparing the selected channel type text with language table entries 7 and 8. Assigning a combo
 * box selection raises its change handler, so loading the alarm form also writes the type and
 * audio file back into the same alarm.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters;
using Excel = Microsoft.Office.Interop.Excel;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads one alarm's stored settings into the alarm detail controls and rebuilds the type
		/// and audio file lists; -1 for either number means nothing is selected, and the controls
		/// are left as they are.
		/// </summary>
		private void FillDetailAlarmForm(int ChannelNo, int AlarmNo)
		{
			if (ChannelNo == -1)
				return;
			if (AlarmNo == -1)
				return;

			// The type list is rebuilt from the language table on each call, so its entries follow
			// the current language, and the stored Type string is matched against those texts.
			alarmtypecomboBox.Items.Clear();
			alarmtypecomboBox.Items.Add(DC6000LangCVT[81]);
			alarmtypecomboBox.Items.Add(DC6000LangCVT[19]);
			alarmtypecomboBox.Items.Add(DC6000LangCVT[20]);
			alarmtypecomboBox.Items.Add(DC6000LangCVT[21]);
			alarmtypecomboBox.Items.Add(DC6000LangCVT[22]);
			alarmtypecomboBox.Items.Add(DC6000LangCVT[23]);	

			// Alarms are stored five per channel in one flat array; channel 2, alarm 3 gives index
			// 2 * 5 + 3 = 13.
			int AlarmIndex = ChannelNo * 5 + AlarmNo;
			// The channel and alarm boxes are set before the type box because setting
			// alarmtypecomboBox.SelectedIndex raises alarmtypecomboBox_SelectedIndexChanged, which
			// recomputes the index from these two boxes and writes the type back to that alarm.
			alarmchancomboBox.SelectedIndex = ChannelNo;
			alarmcomboBox.SelectedIndex = AlarmNo;
			alarmtypecomboBox.SelectedIndex = alarmtypecomboBox.Items.IndexOf(DataChart.Alarms.Alarm[AlarmIndex].Type);
			// A stored type that matches no entry falls back to the first entry, and through the
			// change handler that entry's text becomes the alarm's stored Type.
			if (alarmtypecomboBox.SelectedIndex == -1)
				alarmtypecomboBox.SelectedIndex = 0;

			alarmenablecheckBox.Checked = DataChart.Alarms.Alarm[AlarmIndex].Enable;
			alarmrecordcheckBox.Checked = DataChart.Alarms.Alarm[AlarmIndex].StartRecord;
			alarmnotifycheckBox.Checked = DataChart.Alarms.Alarm[AlarmIndex].Notify;

			setpttextBox.Text = DataChart.Alarms.Alarm[AlarmIndex].SetPoint.ToString();
			deadbandtextBox.Text = DataChart.Alarms.Alarm[AlarmIndex].DeadBand.ToString();
			delaytextBox.Text = DataChart.Alarms.Alarm[AlarmIndex].Delay.ToString();
			// Rate of change is shown with one decimal place, so 3 shows as "3.0" and 2.5 as
			// "2.5".
			changeratetextBox.Text = DataChart.Alarms.Alarm[AlarmIndex].RateOfChange.ToString("F1");

			eventenablecheckBox.Checked = DataChart.Alarms.Alarm[AlarmIndex].EventMsg.Enable;
			eventmsgtextBox.Text = DataChart.Alarms.Alarm[AlarmIndex].EventMsg.Message;

		
			// The Contact value's numeric value is used directly as the position in the contact
			// list, so the list order must match that numbering.
			contactcomboBox.SelectedIndex = (int)DataChart.Alarms.Alarm[AlarmIndex].Contact;
			if (contactcomboBox.SelectedIndex == -1)
				contactcomboBox.SelectedIndex = 0;

			// "None" is always entry 0; audiofilecomboBox_SelectedIndexChanged treats entry 0 as
			// no file and stores an empty WavFile.
			audiofilecomboBox.Items.Clear();
			audiofilecomboBox.Items.Add("None");

			// The sound list comes from GetFileList for this folder, using the address, user name
			// and password currently typed in the FTP text boxes, so it is fetched again on every
			// call.
			string SAkey = @"\\SD Card\Sounds";
			string iptmp = ftpiptextBox.Text.Trim();
			string filetmp = ftpusernametextBox.Text.Trim();
			string passtmp =  ftppasswordtextBox.Text.Trim();
			ArrayList AList = GetFileList(SAkey, iptmp, filetmp,passtmp);
			//start fill combo
			for (int i = 0; i < AList.Count; i++)
			{

			  // Each entry is one row of the returned listing; rows that are empty or do not
			  // contain ".wav" in any letter case are skipped.
			  string tmp2 = (string)AList[i];
              //throw away all documents not of the right extention
              string tmp = "";
              if (tmp2 == "")
                  continue;            
              if (!tmp2.ToLower().Contains(".wav"))
                  continue;
			  // Rows starting with 'd' or '-' are treated as having eight leading fields before
			  // the file name, and all other rows as having three; both branches keep only the
			  // text after those fields.
			  if (tmp2[0] == 'd' || tmp2[0] == '-')
			  {
                  int RemainingColumns = 0;
                  // RemoveEmptyEntries drops empty tokens, so a run of separator characters counts
                  // as a single split.
                  string[] AFlist = tmp2.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);

                  int j;
                  // Counts off the eight leading fields, and the loop stops with j at the first
                  // name token. If the separators include the space, a row of ten tokens whose
                  // last two are "Beep" and "Tone.wav" stops with j = 8.
                  for (j = 0; j < AFlist.Length; j++)
                  {
                      //Increment Counter
                      if (RemainingColumns >= 8)
                          break;
                      if (AFlist[j] != "")
                          RemainingColumns = RemainingColumns + 1;
                  }

                  int k;
                  // k moves past any empty tokens to the first non-empty one after the leading
                  // fields.
                  for (k = j; k < AFlist.Length; k++)
                  {
                      if (AFlist[k] != "")
                          break;
                  }
                  j = k;

                  // The name tokens are rejoined with single spaces, so a name split over several
                  // tokens, such as "Beep" and "Tone.wav", comes back as "Beep Tone.wav " with a
                  // trailing space.
                  for (j = k; j < AFlist.Length; j++)
                      tmp = tmp + AFlist[j] + " ";

                  // Cuts at the last space, which removes the space appended after the final token
                  // and gives "Beep Tone.wav".
                  tmp = tmp.Substring(0, tmp.LastIndexOf(' '));
                  audiofilecomboBox.Items.Add(tmp);
			  }
			  else
			  {
                  int RemainingColumns = 0;
                  // Same parsing as the eight-field branch, but with three leading fields before
                  // the name.
                  string[] AFlist = tmp2.Split(m_CharSeperator, StringSplitOptions.RemoveEmptyEntries);

                  int j;
                  // Counts off the three leading fields; for the tokens "a", "b", "c",
                  // "Alarm.wav", j ends at 3 and the name is "Alarm.wav".
                  for (j = 0; j < AFlist.Length; j++)
                  {
                      //Increment Counter
                      if (RemainingColumns >= 3)
                          break;
                      if (AFlist[j] != "")
                          RemainingColumns = RemainingColumns + 1;
                  }

                  int k;
                  for (k = j; k < AFlist.Length; k++)
                  {
                      if (AFlist[k] != "")
                          break;
                  }
                  j = k;

                  for (j = k; j < AFlist.Length; j++)
                      tmp = tmp + AFlist[j] + " ";

                  tmp = tmp.Substring(0, tmp.LastIndexOf(' '));
                  audiofilecomboBox.Items.Add(tmp);
              }
			}


            // Selects the stored file by exact text. The assignment raises
            // audiofilecomboBox_SelectedIndexChanged, so a stored file that is not in the list
            // falls back to "None" and is cleared to an empty WavFile.
            audiofilecomboBox.SelectedIndex = audiofilecomboBox.Items.IndexOf(DataChart.Alarms.Alarm[AlarmIndex].WavFile);
			if (audiofilecomboBox.SelectedIndex < 0)
				audiofilecomboBox.SelectedIndex = 0;
		}

		//contact handler
		private void contactsetupbtn_Click(object sender, System.EventArgs e)
		{
			// Loads the settings of the twelve contact outputs from DataChart into the contact
			// panel. The panel and its scroll bar are hidden while the controls are refilled and
			// shown again only after every value is loaded, so an exception shows its message and
			// leaves the panel hidden.
			try
			{
				contactsetupbottompanel.Visible = false;
				contactsetuphScrollBar.Visible = false;
				// Each relay type box gets the same three language-table entries, and the stored
				// RelayType text is later matched against them.
				contact1typecomboBox.Items.Clear();
				contact1typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact1typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact1typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact2typecomboBox.Items.Clear();
				contact2typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact2typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact2typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact3typecomboBox.Items.Clear();
				contact3typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact3typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact3typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact4typecomboBox.Items.Clear();
				contact4typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact4typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact4typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact5typecomboBox.Items.Clear();
				contact5typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact5typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact5typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact6typecomboBox.Items.Clear();
				contact6typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact6typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact6typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact7typecomboBox.Items.Clear();
				contact7typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact7typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact7typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact8typecomboBox.Items.Clear();
				contact8typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact8typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact8typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact9typecomboBox.Items.Clear();
				contact9typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact9typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact9typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact10typecomboBox.Items.Clear();
				contact10typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact10typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact10typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact11typecomboBox.Items.Clear();
				contact11typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact11typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact11typecomboBox.Items.Add( DC6000LangCVT[57] );

				contact12typecomboBox.Items.Clear();
				contact12typecomboBox.Items.Add( DC6000LangCVT[277] );
				contact12typecomboBox.Items.Add( DC6000LangCVT[56] );
				contact12typecomboBox.Items.Add( DC6000LangCVT[57] );


				// DigIO index n-1 belongs to contact n's controls; contact 1 uses contact1checkBox
				// for the same enable flag that the others keep in contactNenablecheckBox.
				contact1checkBox.Checked = DataChart.DigitalIO.DigIO[0].OutEnable;
				contact2enablecheckBox.Checked = DataChart.DigitalIO.DigIO[1].OutEnable;
				contact3enablecheckBox.Checked = DataChart.DigitalIO.DigIO[2].OutEnable;
				contact4enablecheckBox.Checked = DataChart.DigitalIO.DigIO[3].OutEnable;
				contact5enablecheckBox.Checked = DataChart.DigitalIO.DigIO[4].OutEnable;
				contact6enablecheckBox.Checked = DataChart.DigitalIO.DigIO[5].OutEnable;
				contact7enablecheckBox.Checked = DataChart.DigitalIO.DigIO[6].OutEnable;
				contact8enablecheckBox.Checked = DataChart.DigitalIO.DigIO[7].OutEnable;
				contact9enablecheckBox.Checked = DataChart.DigitalIO.DigIO[8].OutEnable;
				contact10enablecheckBox.Checked = DataChart.DigitalIO.DigIO[9].OutEnable;
				contact11enablecheckBox.Checked = DataChart.DigitalIO.DigIO[10].OutEnable;
				contact12enablecheckBox.Checked = DataChart.DigitalIO.DigIO[11].OutEnable;

				// A RelayType that matches none of the three entries leaves the box with no
				// selection (-1); contactapplybtn_Click then keeps the stored type for that
				// contact rather than overwriting it.
				contact1typecomboBox.SelectedIndex = contact1typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[0].RelayType);
				contact2typecomboBox.SelectedIndex = contact2typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[1].RelayType);
				contact3typecomboBox.SelectedIndex = contact3typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[2].RelayType);
				contact4typecomboBox.SelectedIndex = contact4typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[3].RelayType);
				contact5typecomboBox.SelectedIndex = contact5typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[4].RelayType);
				contact6typecomboBox.SelectedIndex = contact6typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[5].RelayType);
				contact7typecomboBox.SelectedIndex = contact7typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[6].RelayType);
				contact8typecomboBox.SelectedIndex = contact8typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[7].RelayType);
				contact9typecomboBox.SelectedIndex = contact9typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[8].RelayType);
				contact10typecomboBox.SelectedIndex = contact10typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[9].RelayType);
				contact11typecomboBox.SelectedIndex = contact11typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[10].RelayType);
				contact12typecomboBox.SelectedIndex = contact12typecomboBox.Items.IndexOf( DataChart.DigitalIO.DigIO[11].RelayType);


				// The "open" check boxes carry each output's Resettable flag, and
				// contactapplybtn_Click writes them back to the same field.
				contact1opencheckBox.Checked = DataChart.DigitalIO.DigIO[0].Resettable;
				contact2opencheckBox.Checked = DataChart.DigitalIO.DigIO[1].Resettable;
				contact3opencheckBox.Checked = DataChart.DigitalIO.DigIO[2].Resettable;
				contact4opencheckBox.Checked = DataChart.DigitalIO.DigIO[3].Resettable;
				contact5opencheckBox.Checked = DataChart.DigitalIO.DigIO[4].Resettable;
				contact6opencheckBox.Checked = DataChart.DigitalIO.DigIO[5].Resettable;
				contact7opencheckBox.Checked = DataChart.DigitalIO.DigIO[6].Resettable;
				contact8opencheckBox.Checked = DataChart.DigitalIO.DigIO[7].Resettable;
				contact9opencheckBox.Checked = DataChart.DigitalIO.DigIO[8].Resettable;
				contact10opencheckBox.Checked = DataChart.DigitalIO.DigIO[9].Resettable;
				contact11opencheckBox.Checked = DataChart.DigitalIO.DigIO[10].Resettable;
				contact12opencheckBox.Checked = DataChart.DigitalIO.DigIO[11].Resettable;

				contactmasterenablecheckBox.Checked = DataChart.DigitalIO.OutMasterEnable;
				contactsetupbottompanel.Visible = true;
				contactsetuphScrollBar.Visible = true;
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
		}
		//end of contact handler


		private void almchannelenablecheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// With no channel selected there is nothing to write; otherwise the box's state goes
			// straight into that channel's AlarmEnable.
			if (almchannelcomboBox.SelectedIndex < 0)
				return;
			DataChart.Channels.Channel[almchannelcomboBox.SelectedIndex].AlarmEnable = almchannelenablecheckBox.Checked;
		}

		private void alarmtypecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Writes the chosen type into the alarm picked by the channel and alarm boxes and
			// copies it to that alarm's row label; with no type selected, the stored Type becomes
			// an empty string.
			if (alarmchancomboBox.SelectedIndex == -1)
				return;
			if (alarmcomboBox.SelectedIndex == -1)
				return;
			// Uses the same channel * 5 + alarm indexing as FillDetailAlarmForm; channel 1, alarm
			// 4 gives 9.
			int AlmIndex = alarmchancomboBox.SelectedIndex * 5 + alarmcomboBox.SelectedIndex;
            if (alarmtypecomboBox.SelectedIndex > -1)
            {
                DataChart.Alarms.Alarm[AlmIndex].Type = alarmtypecomboBox.Items[alarmtypecomboBox.SelectedIndex].ToString();
            }
            else
                DataChart.Alarms.Alarm[AlmIndex].Type = "";

			// Only the label for the alarm number chosen in alarmcomboBox changes; a number
			// outside 0 to 4 updates no label.
			switch (alarmcomboBox.SelectedIndex)
			{
				case 0:
					alm1typelabel.Text = DataChart.Alarms.Alarm[AlmIndex].Type;
					break;
				case 1:
					alm2typelabel.Text = DataChart.Alarms.Alarm[AlmIndex].Type;
					break;
				case 2:
					alm3typelabel.Text = DataChart.Alarms.Alarm[AlmIndex].Type;
					break;
				case 3:
					alm4typelabel.Text = DataChart.Alarms.Alarm[AlmIndex].Type;
					break;
				case 4:
					alm5typelabel.Text = DataChart.Alarms.Alarm[AlmIndex].Type;
					break;
			}
		}
		//end of alarmtypecomboBox_SelectedIndexChanged

		private void audiofilecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alarmchancomboBox.SelectedIndex == -1)
				return;
			if (alarmcomboBox.SelectedIndex == -1)
				return;
			int AlmIndex = alarmchancomboBox.SelectedIndex * 5 + alarmcomboBox.SelectedIndex;
			// Entry 0 is the "None" entry added by FillDetailAlarmForm, so choosing it, or having
			// no selection, stores an empty WavFile; any other entry stores the box text, which is
			// the parsed file name.
			if (audiofilecomboBox.SelectedIndex < 1)
			{
				DataChart.Alarms.Alarm[AlmIndex].WavFile = "";
				return;
			}
            DataChart.Alarms.Alarm[AlmIndex].WavFile = audiofilecomboBox.Text;
		}

        private void contactcancelbtn_Click(object sender, EventArgs e)
        {
            // Hides the panel without writing anything back; the next contactsetupbtn_Click
            // reloads every control from DataChart, so the edits are lost.
            contactsetupbottompanel.Visible = false;
            contactsetuphScrollBar.Visible = false;
        }

        private void contactapplybtn_Click(object sender, EventArgs e)
        {
            // Copies every contact control back into DataChart in one step. Any exception is
            // swallowed without a message, and fields assigned before it stay changed. The panel
            // stays visible after applying.
            try
            {
                DataChart.DigitalIO.DigIO[0].Resettable = contact1opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[1].Resettable = contact2opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[2].Resettable = contact3opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[3].Resettable = contact4opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[4].Resettable = contact5opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[5].Resettable = contact6opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[6].Resettable = contact7opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[7].Resettable = contact8opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[8].Resettable = contact9opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[9].Resettable = contact10opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[10].Resettable = contact11opencheckBox.Checked;
                DataChart.DigitalIO.DigIO[11].Resettable = contact12opencheckBox.Checked;

                // A box with no selection keeps its stored relay type.
                DataChart.DigitalIO.DigIO[0].RelayType = contact1typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[0].RelayType : contact1typecomboBox.Items[contact1typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[1].RelayType = contact2typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[1].RelayType : contact2typecomboBox.Items[contact2typecomboBox.SelectedIndex].ToString(); ;
                DataChart.DigitalIO.DigIO[2].RelayType = contact3typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[2].RelayType : contact3typecomboBox.Items[contact3typecomboBox.SelectedIndex].ToString(); ;
                DataChart.DigitalIO.DigIO[3].RelayType = contact4typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[3].RelayType : contact4typecomboBox.Items[contact4typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[4].RelayType = contact5typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[4].RelayType : contact5typecomboBox.Items[contact5typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[5].RelayType = contact6typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[5].RelayType : contact6typecomboBox.Items[contact6typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[6].RelayType = contact7typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[6].RelayType : contact7typecomboBox.Items[contact7typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[7].RelayType = contact8typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[7].RelayType : contact8typecomboBox.Items[contact8typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[8].RelayType = contact9typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[8].RelayType : contact9typecomboBox.Items[contact9typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[9].RelayType = contact10typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[9].RelayType : contact10typecomboBox.Items[contact10typecomboBox.SelectedIndex].ToString();
                DataChart.DigitalIO.DigIO[10].RelayType = contact11typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[10].RelayType : contact11typecomboBox.Items[contact11typecomboBox.SelectedIndex].ToString(); ;
                DataChart.DigitalIO.DigIO[11].RelayType = contact12typecomboBox.SelectedIndex < 0 ? DataChart.DigitalIO.DigIO[11].RelayType : contact12typecomboBox.Items[contact12typecomboBox.SelectedIndex].ToString(); ;
               

                DataChart.DigitalIO.DigIO[0].OutEnable = contact1checkBox.Checked;
                DataChart.DigitalIO.DigIO[1].OutEnable = contact2enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[2].OutEnable = contact3enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[3].OutEnable = contact4enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[4].OutEnable = contact5enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[5].OutEnable = contact6enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[6].OutEnable = contact7enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[7].OutEnable = contact8enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[8].OutEnable = contact9enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[9].OutEnable = contact10enablecheckBox.Checked;
                DataChart.DigitalIO.DigIO[10].OutEnable = contact11enablecheckBox.Checked;
				DataChart.DigitalIO.DigIO[11].OutEnable = contact12enablecheckBox.Checked;

				DataChart.DigitalIO.OutMasterEnable = contactmasterenablecheckBox.Checked;
            }
			catch
			{
			}		
		}

        private void autoresetenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Like the point handlers below, this writes to the selected channel's Totalize
            // settings when the channel type text equals language entry 7, to its GatedTimer
            // settings when it equals entry 8, and ignores every other channel type.
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            // The comparison is by displayed text, so the channel type box entries must be the
            // same language table strings.
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            if (tmp ==  DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.AutoReset = autoresetenablecheckBox.Checked;
            else if (tmp ==  DC6000LangCVT[8])       
                DataChart.Channels.Channel[ch].Point.GatedTimer.AutoReset = autoresetenablecheckBox.Checked;
        }

        private void extresetenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same branching as the auto reset handler, storing the external reset flag.
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            if (tmp ==  DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.ExtReset = extresetenablecheckBox.Checked;
            else if (tmp ==  DC6000LangCVT[8])       
                DataChart.Channels.Channel[ch].Point.GatedTimer.ExtReset = extresetenablecheckBox.Checked;
        }

        private void resetptcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            // The reset point is stored as the box position, so the box order must match the point
            // numbering the model uses.
            if (tmp ==  DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.ResetPointIndex = resetptcomboBox.SelectedIndex;
            else if (tmp ==  DC6000LangCVT[8])                    
                DataChart.Channels.Channel[ch].Point.GatedTimer.ResetPointIndex = resetptcomboBox.SelectedIndex;   
        }

        private void daynumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            // The decimal value is cast to byte, which drops any fraction and throws
            // OverflowException outside 0 to 255, so the control's range must stay inside that.
            // There is no try block here, so such an exception leaves the handler.
            if (tmp ==  DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.Days = (byte)daynumericUpDown.Value;
            else if (tmp ==  DC6000LangCVT[8])                    
                DataChart.Channels.Channel[ch].Point.GatedTimer.Days = (byte)daynumericUpDown.Value;
        }

        private void hournumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            // Same branching and byte conversion as the day handler, for the hour count.
            if (tmp ==  DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.Hours = (byte)hournumericUpDown.Value;
            else if (tmp ==  DC6000LangCVT[8])                    
                DataChart.Channels.Channel[ch].Point.GatedTimer.Hours = (byte)hournumericUpDown.Value;
        }

        private void minutenumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            // Same branching and byte conversion as the day handler, for the minute count.
            if (tmp == DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.Minutes = (byte)minutenumericUpDown.Value;
            else if (tmp == DC6000LangCVT[8])                    
                DataChart.Channels.Channel[ch].Point.GatedTimer.Minutes = (byte)minutenumericUpDown.Value;
        }

        private void secondnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
            // Same branching and byte conversion as the day handler, for the second count.
            if (tmp ==  DC6000LangCVT[7])                                       
                DataChart.Channels.Channel[ch].Point.Totalize.Seconds = (byte)secondnumericUpDown.Value;
            else if (tmp ==  DC6000LangCVT[8])                    
                DataChart.Channels.Channel[ch].Point.GatedTimer.Seconds = (byte)secondnumericUpDown.Value;
        }

        private void resetsyncdateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            int ch = chancomboBox.SelectedIndex;
            if (ch == -1)
                return;
            string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
			// Errors raised while storing the reset start time are shown in a message box instead
			// of leaving the handler.
			try
			{
				if (tmp ==  DC6000LangCVT[7])
					DataChart.Channels.Channel[ch].Point.Totalize.ResetStart = resetsyncdateTimePicker.Value;
				else if (tmp ==  DC6000LangCVT[8])
					DataChart.Channels.Channel[ch].Point.GatedTimer.ResetStart = resetsyncdateTimePicker.Value;  
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
        }

        private void syncenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				// The channel lookup sits inside the try here, so a failure while reading the
				// channel type is also reported by message box.
				int ch = chancomboBox.SelectedIndex;
				if (ch == -1)
					return;
				string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
				if (tmp ==  DC6000LangCVT[7] )                                       
					DataChart.Channels.Channel[ch].Point.Totalize.ResetStartEnable = syncenablecheckBox.Checked;
				else if (tmp == DC6000LangCVT[8] )              
					DataChart.Channels.Channel[ch].Point.GatedTimer.ResetStartEnable = syncenablecheckBox.Checked;     
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
        }

        private void gatedbaseptcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				int ch = chancomboBox.SelectedIndex;
				if (ch == -1)
					return;
				// GatedTimer.BasePoint stores the zero-based box position and is set whatever the
				// channel type is.
				DataChart.Channels.Channel[ch].Point.GatedTimer.BasePoint = (byte)gatedbaseptcomboBox.SelectedIndex;
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
        }

        private void totalizebaseptcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				int ch = chancomboBox.SelectedIndex;
				if (ch == -1)
					return;
				// Totalize.BasePoint is one-based: the first entry stores 1 and the third stores
				// 3, unlike the gated timer's zero-based value.
				DataChart.Channels.Channel[ch].Point.Totalize.BasePoint = (byte)(totalizebaseptcomboBox.SelectedIndex + 1);
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
        }

        private void resetprintcheckBox_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				int ch = chancomboBox.SelectedIndex;
				if (ch == -1)
					return;
				// Same branching as the other point handlers, storing the print-on-reset flag;
				// errors are shown rather than thrown.
				string tmp = channeltypecomboBox.Items[channeltypecomboBox.SelectedIndex].ToString();
				if (tmp ==  DC6000LangCVT[7])
					DataChart.Channels.Channel[ch].Point.Totalize.ResetPrint = resetprintcheckBox.Checked;
				else if (tmp ==  DC6000LangCVT[8])
					DataChart.Channels.Channel[ch].Point.GatedTimer.ResetPrint = resetprintcheckBox.Checked;     
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
        }

        private void flowratecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				int ch = chancomboBox.SelectedIndex;
				if (ch == -1)
					return;
				// Stores the box position as a byte and, unlike the reset handlers, writes
				// Totalize without checking the channel type.
				DataChart.Channels.Channel[ch].Point.Totalize.FlowRate = (byte)flowratecomboBox.SelectedIndex;
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
        }

        private void cutoffleveltextBox_TextChanged(object sender, EventArgs e)
        {
			try
			{
				int ch = chancomboBox.SelectedIndex;
				if (ch == -1)
					return;
				// Runs on every text change, so each partial entry that parses is stored: typing
				// "12.5" stores 1, then 12, and finally 12.5. Text that fails to parse in the
				// current culture, such as an empty box, is ignored and the last parsed value
				// stays.
				DataChart.Channels.Channel[ch].Point.Totalize.LowCutoff = float.Parse(cutoffleveltextBox.Text.Trim());
			}
			catch
			{	
			}
        }

        private void diginhScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
			// Shifts the panel left by the scroll value, so a value of 120 puts its left edge at X
			// = -120 with Y unchanged, bringing the part under the scroll position into view.
			digitalintoppanel.Location = new Point(-diginhScrollBar.Value, digitalintoppanel.Location.Y);
        }

		private void digouthScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// Same horizontal shift as the digital input panel, for the digital output panel.
			digoutsetuptoppanel.Location = new Point(-digouthScrollBar.Value, digoutsetuptoppanel.Location.Y);
		}

		private void digincanclebtn_Click(object sender, EventArgs e)
		{
			// Cancel is handled by calling LoadDigitalInConfig; nothing is written to DataChart
			// here.
			LoadDigitalInConfig();
		}

		private void digoutcancelbtn_Click(object sender, EventArgs e)
		{
			// Cancel is handled by calling LoadDigitalOutConfig; nothing is written to DataChart
			// here.
			LoadDigitalOutConfig();
		}

		private void diginapplybtn_Click(object sender, EventArgs e)
		{
			// Copies the six digital input controls into DataChart. There is no try block, and
			// each function box must have a selection: with none, the Items lookup throws after
			// the enable and message fields have already been stored.
			DataChart.DigitalIO.InMasterEnable = diginmasterenablecheckBox.Checked;

			DataChart.DigitalIO.DigIO[0].InEnable = digIn1enablecheckBox.Checked;
			DataChart.DigitalIO.DigIO[1].InEnable = digIn2enablecheckBox.Checked;
			DataChart.DigitalIO.DigIO[2].InEnable = digIn3enablecheckBox.Checked;
			DataChart.DigitalIO.DigIO[3].InEnable = digIn4enablecheckBox.Checked;
			DataChart.DigitalIO.DigIO[4].InEnable = digIn5enablecheckBox.Checked;
			DataChart.DigitalIO.DigIO[5].InEnable = digIn6enablecheckBox.Checked;

			DataChart.DigitalIO.DigIO[0].EventMessage = dig1eventmsgtextBox.Text;
			DataChart.DigitalIO.DigIO[1].EventMessage = dig2eventmsgtextBox.Text;
			DataChart.DigitalIO.DigIO[2].EventMessage = dig3eventmsgtextBox.Text;
			DataChart.DigitalIO.DigIO[3].EventMessage = dig4eventmsgtextBox.Text;
			DataChart.DigitalIO.DigIO[4].EventMessage = dig5eventmsgtextBox.Text;
			DataChart.DigitalIO.DigIO[5].EventMessage = dig6eventmsgtextBox.Text;

			// InputFunction stores the displayed text of the chosen function, not its position in
			// the box.
			DataChart.DigitalIO.DigIO[0].InputFunction = dig1infunccomboBox.Items[dig1infunccomboBox.SelectedIndex].ToString();
			DataChart.DigitalIO.DigIO[1].InputFunction = dig2infunccomboBox.Items[dig2infunccomboBox.SelectedIndex].ToString();
			DataChart.DigitalIO.DigIO[2].InputFunction = dig3infunccomboBox.Items[dig3infunccomboBox.SelectedIndex].ToString();
			DataChart.DigitalIO.DigIO[3].InputFunction = dig4infunccomboBox.Items[dig4infunccomboBox.SelectedIndex].ToString();
			DataChart.DigitalIO.DigIO[4].InputFunction = dig5infunccomboBox.Items[dig5infunccomboBox.SelectedIndex].ToString();
			DataChart.DigitalIO.DigIO[5].InputFunction = dig6infunccomboBox.Items[dig6infunccomboBox.SelectedIndex].ToString();

		}
        
    }
    //end of MainForm class
}
//end of namespace
