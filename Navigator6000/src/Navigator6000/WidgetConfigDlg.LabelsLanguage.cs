/*
 * Event handlers that push edits from this dialog's label, min/max, alarm and over-range controls
 * into whichever widget is being configured, plus two routines that translate the dialog's
 * captions from a language table. Almost every handler switches on WidgetType and touches only the
 * matching widget field (m_smallthermoWidget, m_thermoWidget, m_smalldigitalWidget,
 * m_digitalWidget, m_smalldoubleWidget, m_doubleWidget, m_smallbarWidget or m_barWidget); widget
 * types with no case are left alone. Settings are changed by reading a widget's struct property
 * into a local, editing the local and assigning it back through the property. Each handler runs
 * inside try with an empty catch, so any exception ends that handler silently and leaves whatever
 * was already written in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace Navigator6000
{
	public partial class WidgetConfigDlg : Form
	{
		
		#region labels

		/// <summary>
		/// Copies the trimmed text of the sending TextBox into the widget's overangeMsg. For
		/// example, "  Over  " is stored as "Over". Only the four digital and double-display
		/// widgets store it: the two thermometer cases are explicit no-ops, and the bar widgets
		/// have no case at all.
		/// </summary>
		private void overangeTextBox_TextChanged(object sender, EventArgs e)
		{
			switch (WidgetType)
			{
				case SmallThermometerWgt.SmallThermometerWgtconfig:
					break;
				case LargeThermometerWidget.LargeThermometerWgtConfig:
					break;
				case SmallDigitalWidget.DigitalWidgetConfig:
					// Read the property into a local, edit it, then assign it back. If Digital_S
					// is a value type, editing the property directly would only change a temporary
					// copy, and the widget would never see the change.
					SmallDigitalWidget.Digital_Struct digitalstruct = m_smalldigitalWidget.Digital_S;
					digitalstruct.overangeMsg = ((TextBox)sender).Text.Trim();
					m_smalldigitalWidget.Digital_S = digitalstruct;
					break;
				case LargeDigitalWidget.DigitalWidgetConfig:
					LargeDigitalWidget.Digital_Struct largedigitalstruct = m_digitalWidget.Digital_S;
					largedigitalstruct.overangeMsg = ((TextBox)sender).Text.Trim();
					m_digitalWidget.Digital_S = largedigitalstruct;
					break;
				case SmallDisplayDoubleWidget.SmallDisplayDoubleWidgetconfig:
					SmallDisplayDoubleWidget.Digital_Struct digitalStruct = m_smalldoubleWidget.Digital_S;
					digitalStruct.overangeMsg = ((TextBox)sender).Text.Trim();
					m_smalldoubleWidget.Digital_S = digitalStruct;
					break;
				case LargeDisplayDoubleWidget.LargeDisplayDoubleWidgetconfig:
					LargeDisplayDoubleWidget.Digital_Struct largedoubleStruct = m_doubleWidget.Digital_S;
					largedoubleStruct.overangeMsg = ((TextBox)sender).Text.Trim();
					m_doubleWidget.Digital_S = largedoubleStruct;
					break;
			}
		}
		#endregion

		/// <summary>
		/// Empties the min text box for thermometer and bar widgets. The stored minId and minName
		/// are blanked only while minmaxcheckBox is ticked. With the box unticked, the widget keeps
		/// its min binding even though the text box now shows nothing.
		/// </summary>
		private void clearMinBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// Digital and double-display widget types have no case here, so for them the
				// button changes neither the text box nor any stored value.
				switch (WidgetType)
				{
					case SmallThermometerWgt.SmallThermometerWgtconfig:

						mintextBox.Text = "";
						// The struct is written back only inside this branch, so an unticked box
						// leaves the widget's stored state completely untouched.
						if (minmaxcheckBox.Checked == true)
						{
							SmallThermometerWgt.Thermometer_struct thermostructsm = m_smallthermoWidget.Thermometer_S;
							thermostructsm.minId = "";
							thermostructsm.minName = "";
							m_smallthermoWidget.Thermometer_S = thermostructsm;
						}
						break;
					case LargeThermometerWidget.LargeThermometerWgtConfig:

						mintextBox.Text = "";
						if (minmaxcheckBox.Checked == true)
						{
							LargeThermometerWidget.Thermometer_struct thermostructlg = m_thermoWidget.Thermometer_S;
							thermostructlg.minId = "";
							thermostructlg.minName = "";
							m_thermoWidget.Thermometer_S = thermostructlg;
						}
						break;
					case SmallBarWidget.BarWidgetConfig:
						mintextBox.Text = "";
						if (minmaxcheckBox.Checked == true)
						{
							SmallBarWidget.Bar_struct barstructlg = m_smallbarWidget.Bar_S;
							barstructlg.minId = "";
							barstructlg.minName = "";
							m_smallbarWidget.Bar_S = barstructlg;
						}
						break;
					case LargeBarWiget.BarWidgetConfig:

						mintextBox.Text = "";
						if (minmaxcheckBox.Checked == true)
						{
							LargeBarWiget.Bar_struct barstructlg = m_barWidget.Bar_S;
							barstructlg.minId = "";
							barstructlg.minName = "";
							m_barWidget.Bar_S = barstructlg;
						}
						break;
				}
			}
			catch { }
		}

		/// <summary>
		/// Mirror of clearMinBtn_Click for the max side. It empties maxtextBox and, only while
		/// minmaxcheckBox is ticked, blanks the widget's maxId and maxName. It covers the same four
		/// widget types.
		/// </summary>
		private void clearMaxBtn_Click(object sender, EventArgs e)
		{
			try
			{
				switch (WidgetType)
				{
					case SmallThermometerWgt.SmallThermometerWgtconfig:

						maxtextBox.Text = "";

						if (minmaxcheckBox.Checked == true)
						{
							SmallThermometerWgt.Thermometer_struct thermostructsm = m_smallthermoWidget.Thermometer_S;
							thermostructsm.maxId = "";
							thermostructsm.maxName = "";
							m_smallthermoWidget.Thermometer_S = thermostructsm;
						}
						break;
					case LargeThermometerWidget.LargeThermometerWgtConfig:

						maxtextBox.Text = "";

						if (minmaxcheckBox.Checked == true)
						{
							LargeThermometerWidget.Thermometer_struct thermostructlg = m_thermoWidget.Thermometer_S;
							thermostructlg.maxId = "";
							thermostructlg.maxName = "";
							m_thermoWidget.Thermometer_S = thermostructlg;
						}
						break;
					case SmallBarWidget.BarWidgetConfig:

						maxtextBox.Text = "";

						if (minmaxcheckBox.Checked == true)
						{
							SmallBarWidget.Bar_struct barstructlg = m_smallbarWidget.Bar_S;
							barstructlg.maxId = "";
							barstructlg.maxName = "";
							m_smallbarWidget.Bar_S = barstructlg;
						}
						break;
					case LargeBarWiget.BarWidgetConfig:

						maxtextBox.Text = "";

						if (minmaxcheckBox.Checked == true)
						{
							LargeBarWiget.Bar_struct barstructlg = m_barWidget.Bar_S;
							barstructlg.maxId = "";
							barstructlg.maxName = "";
							m_barWidget.Bar_S = barstructlg;
						}
						break;
				}

			}
			catch { }
		}
		#region internal Alarm
		/// <summary>
		/// Keeps the setpoint editors in step with the internal-alarm checkbox and stores the
		/// checkbox state in the widget's useInternalAlarm flag. When the box is cleared, the high
		/// and low setpoint boxes are refilled from the widget's stored values.
		/// </summary>
		private void internalAlarmcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The Enabled flags are set before the switch. The setpoint text boxes and labels
				// are therefore greyed out while the internal alarm is on, even when a later step
				// in this handler throws.
				hAlarmSPtextBox.Enabled = !internalAlarmcheckBox.Checked;
				hAlarmSPlabel.Enabled = !internalAlarmcheckBox.Checked;

				lAlarmSPtextBox.Enabled = !internalAlarmcheckBox.Checked;
				lAlarmSPlabel.Enabled = !internalAlarmcheckBox.Checked;


				switch (WidgetType)
				{
					case SmallThermometerWgt.SmallThermometerWgtconfig:
						SmallThermometerWgt.Thermometer_struct thermostructsm = m_smallthermoWidget.Thermometer_S;
						// The flag is set on the local copy first. Only the assignment back at the
						// end of the case makes it take effect, so an exception in between leaves
						// the widget's flag unchanged.
						thermostructsm.useInternalAlarm = internalAlarmcheckBox.Checked;
						// The setpoint text boxes are refilled only when switching the internal
						// alarm off, so the user sees the stored values again once the boxes
						// become editable.
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = thermostructsm.HAlarmSP.ToString();
							lAlarmSPtextBox.Text = thermostructsm.LAlarmSP.ToString();
						}
						m_smallthermoWidget.Thermometer_S = thermostructsm;
						break;
					case LargeThermometerWidget.LargeThermometerWgtConfig:

						LargeThermometerWidget.Thermometer_struct thermostructlg = m_thermoWidget.Thermometer_S;
						thermostructlg.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = thermostructlg.HAlarmSP.ToString();
							lAlarmSPtextBox.Text = thermostructlg.LAlarmSP.ToString();
						}
						m_thermoWidget.Thermometer_S = thermostructlg;
						break;
					case SmallDigitalWidget.DigitalWidgetConfig:

						SmallDigitalWidget.Digital_Struct digitalstruct = m_smalldigitalWidget.Digital_S;
						digitalstruct.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = digitalstruct.HAlarmSP.ToString();
							lAlarmSPtextBox.Text = digitalstruct.LAlarmSP.ToString();
						}
						m_smalldigitalWidget.Digital_S = digitalstruct;
						break;
					case LargeDigitalWidget.DigitalWidgetConfig:

						LargeDigitalWidget.Digital_Struct largedigitalstruct = m_digitalWidget.Digital_S;
						largedigitalstruct.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = largedigitalstruct.HAlarmSP.ToString();
							lAlarmSPtextBox.Text = largedigitalstruct.LAlarmSP.ToString();
						}
						m_digitalWidget.Digital_S = largedigitalstruct;
						break;
					case SmallDisplayDoubleWidget.SmallDisplayDoubleWidgetconfig:

						SmallDisplayDoubleWidget.Digital_Struct digitalStruct = m_smalldoubleWidget.Digital_S;
						digitalStruct.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = digitalStruct.HAlarmSP.ToString();
							lAlarmSPtextBox.Text = digitalStruct.LAlarmSP.ToString();
						}
						m_smalldoubleWidget.Digital_S = digitalStruct;
						break;
					case LargeDisplayDoubleWidget.LargeDisplayDoubleWidgetconfig:

						LargeDisplayDoubleWidget.Digital_Struct digitalStruct1 = m_doubleWidget.Digital_S;
						digitalStruct1.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = digitalStruct1.HAlarmSP.ToString();
							lAlarmSPtextBox.Text = digitalStruct1.LAlarmSP.ToString();
						}
						m_doubleWidget.Digital_S = digitalStruct1;
						break;
					// Bar widgets keep no setpoint fields in their struct here. The values shown
					// come from the second colour section of the linear gauge instead: its Stop
					// becomes the high setpoint and its Start the low one.
					case SmallBarWidget.BarWidgetConfig:

						SmallBarWidget.Bar_struct barstructsm = m_smallbarWidget.Bar_S;
						barstructsm.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							// This indexes ColorSections[1]. With fewer than two sections it
							// throws before Bar_S is written back, so useInternalAlarm stays at
							// its old value for the bar widget.
							hAlarmSPtextBox.Text = m_smallbarWidget.gaugeLinear.ColorSections[1].Stop.ToString();
							lAlarmSPtextBox.Text = m_smallbarWidget.gaugeLinear.ColorSections[1].Start.ToString();
						}
						m_smallbarWidget.Bar_S = barstructsm;
						break;
					case LargeBarWiget.BarWidgetConfig:

						LargeBarWiget.Bar_struct barstructlg = m_barWidget.Bar_S;
						barstructlg.useInternalAlarm = internalAlarmcheckBox.Checked;
						if (internalAlarmcheckBox.Checked == false)
						{
							hAlarmSPtextBox.Text = m_barWidget.gaugeLinear.ColorSections[1].Stop.ToString();
							lAlarmSPtextBox.Text = m_barWidget.gaugeLinear.ColorSections[1].Start.ToString();
						}
						m_barWidget.Bar_S = barstructlg;
						break;
				}

			}
			catch { }
		}
		#endregion internal alarm

		#region Language
		private void TrendSetupLanguageChange()
		{
			try
			{
				// The file is opened a second time by the StreamReader below, so both handles are
				// closed once the loop ends.
				FileStream fstream = new FileStream(m_apppath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);

				// Encoding.Default decodes the file with the system's ANSI code page rather than
				// UTF-8. A translation file saved in another encoding will show wrong characters.
				StreamReader sr = new StreamReader(m_apppath + "\\LANGUAGE.csv", System.Text.Encoding.Default);

				string rawdataline;
				string[] rawdataarray;
				string Text = "";
				// The line counter starts at 1 and is compared with the case numbers below, so
				// each case number is the physical line of the file, counted from 1.
				int linecount = 1;

				while ((rawdataline = sr.ReadLine()) != null)
				{
					// Lines before 27 are not parsed. Text stays "" for them, and since no case
					// matches those numbers nothing is assigned.
					if (linecount >= 27)
					{
						// A blank line still advances the counter, so blank rows keep their place
						// in the numbering. The continue also skips the stop check for that line
						// only.
						if (rawdataline == "")
						{
							linecount++;
							continue;
						}
						// This is a plain comma split with no quoting. A translation containing a
						// comma therefore shifts every later column on that line by one.
						rawdataarray = rawdataline.Split(',');
						// For example, with m_LanguageSelected = 1 the line "A,B,C" yields "B". A
						// line with fewer columns throws IndexOutOfRangeException, which ends the
						// whole pass and leaves all later captions untranslated.
						Text = rawdataarray[m_LanguageSelected];
					}
					switch (linecount)
					{
						case 27:
							m_trendTabCtl.alarmtabPage.Text = Text;
							break;
						case 102:
							m_trendTabCtl.deleteChanBtn.Text = Text;
							m_trendTabCtl.labeldeleteBtn.Text = Text;
							break;
						case 126:
							m_trendTabCtl.markerTypelabel.Text = Text;
							break;
						case 127:
							m_trendTabCtl.markerSizelabel.Text = Text;
							break;
						case 128:
							m_trendTabCtl.lineTypelabel1.Text = Text;
							break;
						case 129:
							m_trendTabCtl.lineSizelabel.Text = Text;
							break;
						case 141:
							m_trendTabCtl.updateRatelabel.Text = Text;
							break;
						case 164:
							m_trendTabCtl.labelstabPage.Text = Text;
							break;
						case 167:
							m_trendTabCtl.labelnameLabel.Text = Text;
							break;
						case 168:
							m_trendTabCtl.labelTextlabel.Text = Text;
							break;
						case 169:
							m_trendTabCtl.label1NameLabel.Text = Text;
							m_trendTabCtl.traceIdLabel.Text = Text;
							break;
						case 170:
							m_trendTabCtl.clearLableIDBtn.Text = Text;
							m_trendTabCtl.clearChanIDBtn.Text = Text;
							m_trendTabCtl.clearMinBtn.Text = Text;
							m_trendTabCtl.clearMaxBtn.Text = Text;
							break;
						case 171:
							m_trendTabCtl.label1ColorLabel.Text = Text;
							m_trendTabCtl.traceColorLabel.Text = Text;
							m_trendTabCtl.alarmColorlabel.Text = Text;
							break;
						case 172:
							m_trendTabCtl.fontLabel.Text = Text;
							break;
						case 173:
							m_trendTabCtl.labelsPrecisionLabel.Text = Text;
							break;
						case 178:
							m_trendTabCtl.minmaxgroupBox.Text = Text;
							break;
						case 179:
							m_trendTabCtl.minmaxcheckBox.Text = Text;
							break;
						case 180:
							m_trendTabCtl.traceMinLabel.Text = Text;
							break;
						case 181:
							m_trendTabCtl.traceMaxLabel.Text = Text;
							break;
						case 188:
							m_trendTabCtl.halarmsplabel.Text = Text;
							break;
						case 189:
							m_trendTabCtl.lalarmsplabel.Text = Text;
							break;
						case 190:
							m_trendTabCtl.internalAlarmcheckBox.Text = Text;
							break;
						case 191:
							m_trendTabCtl.labelOverrangeLabel.Text = Text;
							break;
						case 194:
							m_trendTabCtl.channelstabPage.Text = Text;
							break;
						case 195:
							m_trendTabCtl.displaytabPage.Text = Text;
							break;
						case 196:
							m_trendTabCtl.addChanBtn.Text = Text;
							break;
						case 197:
							m_trendTabCtl.tracetabPage.Text = Text;
							break;
						case 198:
							m_trendTabCtl.enabletabPage.Text = Text;
							break;
						case 199:
							m_trendTabCtl.channelEnablecheckBox.Text = Text;
							break;
						case 200:
							m_trendTabCtl.displayNamelabel.Text = Text;
							break;
						case 201:
							m_trendTabCtl.displayStylelabel.Text = Text;
							break;
						case 202:
							m_trendTabCtl.yaxesScalegroupBox.Text = Text;
							break;
						case 203:
							m_trendTabCtl.useChannelRadioButton.Text = Text;
							break;
						case 204:
							m_trendTabCtl.rotateYRadioButton.Text = Text;
							break;
						case 205:
							m_trendTabCtl.seclabel.Text = Text;
							break;
						case 206:
							m_trendTabCtl.updateratetabpage.Text = Text;
							break;
						case 207:
							m_trendTabCtl.labelcreateBtn.Text = Text;
							break;
					}
					// The counter is advanced only after the switch, so the text just parsed is
					// applied to the line it came from.
					linecount++;
					if (linecount >= 208)
					{
						break;
					}
				}
				// The streams are closed only on the normal path. When an exception is caught
				// above, these lines are never reached.
				if (fstream != null)
					fstream.Close();
				if (sr != null)
					sr.Close();
			}
			catch 
			{
			}
		}
		private void WidgetConfigLanguageChange()
		{
			try
			{
				FileStream fstream = new FileStream(m_apppath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);

				StreamReader sr = new StreamReader(m_apppath + "\\LANGUAGE.csv", System.Text.Encoding.Default);

				string rawdataline;
				string[] rawdataarray;
				string Text = "";
				int linecount = 1;

				while ((rawdataline = sr.ReadLine()) != null)
				{

					if (linecount >= 20)
					{
						if (rawdataline == "")
						{
							linecount++;
							continue;
						}
						rawdataarray = rawdataline.Split(',');
						Text = rawdataarray[m_LanguageSelected];
					}
					switch (linecount)
					{
						case 20:
							saveBtn.Text = Text;
							break;
						case 94:
							scaletabPage.Text = Text;
							break;
						case 102:
							labeldeleteBtn.Text = Text;
							break;
						case 133:
							cancelBtn.Text = Text;
							break;
						case 143:
							okBtn.Text = Text;
							break;
						case 162:
							// Text is the local string declared above, which hides Form.Text. Here
							// this.Text sets the window caption to the parsed translation.
							this.Text = Text;
							break;
						case 163:
							opcListLabel.Text = Text;
							break;
						case 164:
							labeltabPage.Text = Text;
							break;
						case 166:
							alarmstabPage.Text = Text;
							break;
						case 167:
							labelnameLabel.Text = Text;
							break;
						case 168:
							labelTextLabel.Text = Text;
							break;
						case 169:
							label1NameLabel.Text = Text;
							scaleIDlabel.Text = Text;
							break;
						case 170:
							clearLableIDBtn.Text = Text;
							clearMinBtn.Text = Text;
							clearMaxBtn.Text = Text;
							clearScaleIDBtn.Text = Text;
							break;
						case 171:
							label1ColorLabel.Text = Text;
							break;
						case 172:
							fontLabel.Text = Text;
							scaleFontLabel.Text = Text;
							break;
						case 173:
							labelsPrecisionLabel.Text = Text;
							precisionlabel.Text = Text;
							break;
						case 174:
							activatecheckBox.Text = Text;
							break;
						case 175:
							deleteBtn.Text = Text;
							break;
						case 176:
							cfgedWidgetLabel.Text = Text;
							break;
						case 177:
							// This line's translation is used as the tooltip of deleteConfigBtn
							// rather than as a caption.
							toolTip1.SetToolTip(deleteConfigBtn, Text);
							break;
						case 178:
							minMaxgroupBox.Text = Text;
							break;
						case 179:
							minmaxcheckBox.Text = Text;
							break;
						case 180:
							minlabel.Text = Text;
							break;
						case 181:
							maxLabel.Text = Text;
							break;
						case 182:
							tickMajorlabel.Text = Text;
							break;
						case 183:
							tickmajorforecolorlabel.Text = Text;
							break;
						case 184:
							tickMinorColorLabel.Text = Text;
							break;
						case 185:
							valueColorlabel.Text = Text;
							break;
						case 186:
							autoprecisioncheckBox.Text = Text;
							break;
						case 187:
							alarmSPgroupBox.Text = Text;
							break;
						case 188:
							hAlarmSPlabel.Text = Text;
							break;
						case 189:
							lAlarmSPlabel.Text = Text;
							break;
						case 190:
							internalAlarmcheckBox.Text = Text;
							break;
						case 191:
							overangeLabel.Text = Text;
							labelOverrangeLabel.Text = Text;
							break;
						case 192:
							m_TextString[0] = Text;
							break;
						case 193:
							m_TextString[1] = Text;
							break;
						case 207:
							labelcreateBtn.Text = Text;
							break;
					}
					linecount++;
					if (linecount >= 208)
					{
						break;
					}
				}
				if (fstream != null)
					fstream.Close();
				if (sr != null)
					sr.Close();
			}
			catch { }
		}
		#endregion

		/// <summary>
		/// Creates a new labelControl in the label slot chosen in labelscomboBox, fills it from the
		/// label editor, and adds it to the widget's panel. It then turns the editor on for that
		/// label and swaps which of the create and delete buttons is usable.
		/// </summary>
		private void labelcreateBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// Combo entry 0 means no label is selected, and entry n maps to Labels[n - 1]. For
				// example, SelectedIndex 3 refers to Labels[2].
				int i = labelscomboBox.SelectedIndex;
				if (i == 0)
				{
					return;
				}
				// A SelectedIndex of -1, meaning nothing selected, becomes -2 here. The array
				// access then throws, and the empty catch swallows it.
				i = i - 1;
				switch (WidgetType)
				{
					case SmallThermometerWgt.SmallThermometerWgtconfig:
						// A fresh control is assigned to the slot. Whatever the slot held before
						// is replaced without being taken off the panel.
						m_smallthermoWidget.Labels[i] = new labelControl();
						m_smallthermoWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						// m_Index records the label's own array slot. labeldeleteBtn_Click sets it
						// to -1 when the label is removed.
						m_smallthermoWidget.Labels[i].m_Index = i;
						m_smallthermoWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						// NumericUpDown.Value is a decimal, so the cast truncates it to a whole
						// number of decimal places.
						m_smallthermoWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_smallthermoWidget.Labels[i].overangeMsg = "OverRange";
						// The starting position depends on the widget family: (0, 18) for
						// thermometers, (50, 0) for digital and double displays, and (0, 0) for
						// bars.
						m_smallthermoWidget.Labels[i].Location = new Point(0, 18);
						m_smallthermoWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						// Gives the label a reference back to this dialog for later use.
						m_smallthermoWidget.Labels[i].m_wgtCfgDlg = this;
						// A label becomes visible only once it is added to the widget's panel.
						// Each widget type has its own panel field, so the panel name differs from
						// case to case.
						m_smallthermoWidget.thermometerpanel.Controls.Add(m_smallthermoWidget.Labels[i]);
						break;
					case LargeThermometerWidget.LargeThermometerWgtConfig:
						m_thermoWidget.Labels[i] = new labelControl();
						m_thermoWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_thermoWidget.Labels[i].m_Index = i;
						m_thermoWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_thermoWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_thermoWidget.Labels[i].overangeMsg = "OverRange";
						m_thermoWidget.Labels[i].Location = new Point(0, 18);
						m_thermoWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_thermoWidget.Labels[i].m_wgtCfgDlg = this;
						m_thermoWidget.thermopanel.Controls.Add(m_thermoWidget.Labels[i]);
						break;
					case SmallDigitalWidget.DigitalWidgetConfig:
						m_smalldigitalWidget.Labels[i] = new labelControl();
						m_smalldigitalWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_smalldigitalWidget.Labels[i].m_Index = i;
						m_smalldigitalWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_smalldigitalWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_smalldigitalWidget.Labels[i].overangeMsg = "OverRange";
						m_smalldigitalWidget.Labels[i].Location = new Point(50, 0);
						m_smalldigitalWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_smalldigitalWidget.Labels[i].m_wgtCfgDlg = this;
						m_smalldigitalWidget.digitalpanel.Controls.Add(m_smalldigitalWidget.Labels[i]);
						break;
					case LargeDigitalWidget.DigitalWidgetConfig:
						m_digitalWidget.Labels[i] = new labelControl();
						m_digitalWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_digitalWidget.Labels[i].m_Index = i;
						m_digitalWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_digitalWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_digitalWidget.Labels[i].overangeMsg = "OverRange";
						m_digitalWidget.Labels[i].Location = new Point(50, 0);
						m_digitalWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_digitalWidget.Labels[i].m_wgtCfgDlg = this;
						m_digitalWidget.panelDigital.Controls.Add(m_digitalWidget.Labels[i]);
						break;
					case SmallDisplayDoubleWidget.SmallDisplayDoubleWidgetconfig:
						m_smalldoubleWidget.Labels[i] = new labelControl();
						m_smalldoubleWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_smalldoubleWidget.Labels[i].m_Index = i;
						m_smalldoubleWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_smalldoubleWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_smalldoubleWidget.Labels[i].overangeMsg = "OverRange";
						m_smalldoubleWidget.Labels[i].Location = new Point(50, 0);
						m_smalldoubleWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_smalldoubleWidget.Labels[i].m_wgtCfgDlg = this;
						m_smalldoubleWidget.panelDisplay.Controls.Add(m_smalldoubleWidget.Labels[i]);
						break;
					case LargeDisplayDoubleWidget.LargeDisplayDoubleWidgetconfig:
						m_doubleWidget.Labels[i] = new labelControl();
						m_doubleWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_doubleWidget.Labels[i].m_Index = i;
						m_doubleWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_doubleWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_doubleWidget.Labels[i].overangeMsg = "OverRange";
						m_doubleWidget.Labels[i].Location = new Point(50, 0);
						m_doubleWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_doubleWidget.Labels[i].m_wgtCfgDlg = this;
						m_doubleWidget.panelDisplay.Controls.Add(m_doubleWidget.Labels[i]);
						break;
					case SmallBarWidget.BarWidgetConfig:
						m_smallbarWidget.Labels[i] = new labelControl();
						m_smallbarWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_smallbarWidget.Labels[i].m_Index = i;
						m_smallbarWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_smallbarWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_smallbarWidget.Labels[i].overangeMsg = "OverRange";
						m_smallbarWidget.Labels[i].Location = new Point(0, 0);
						m_smallbarWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_smallbarWidget.Labels[i].m_wgtCfgDlg = this;
						m_smallbarWidget.panelBar.Controls.Add(m_smallbarWidget.Labels[i]);
						break;
					case LargeBarWiget.BarWidgetConfig:
						m_barWidget.Labels[i] = new labelControl();
						m_barWidget.Labels[i].label.Text = labeltextBox.Text.Trim();
						m_barWidget.Labels[i].m_Index = i;
						m_barWidget.Labels[i].m_Name = labelNametextBox.Text.Trim();
						m_barWidget.Labels[i].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						// Set Overange string here because it may be a new config.
						m_barWidget.Labels[i].overangeMsg = "OverRange";
						m_barWidget.Labels[i].Location = new Point(0, 0);
						m_barWidget.Labels[i].Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
						m_barWidget.Labels[i].m_wgtCfgDlg = this;
						m_barWidget.panelBar.Controls.Add(m_barWidget.Labels[i]);
						break;
				}
				// The over-range box shows "OverRange" to match the default just given to the new
				// label.
				labelOverrangetextBox.Text = "OverRange";
				label1NameLabel.Enabled = true;
				labelNametextBox.Enabled = true;
				labelTextLabel.Enabled = true;
				labeltextBox.Enabled = true;
				clearLableIDBtn.Enabled = true;
				label1ColorLabel.Enabled = true;
				labelcolorPicker.Enabled = true;
				fontLabel.Enabled = true;
				fonttextBox.Enabled = true;
				fontBtn.Enabled = true;
				labelsPrecisionLabel.Enabled = true;
				labelsPrecisionnumericUpDown.Enabled = true;
				// The create button is disabled and the delete button enabled, so a slot that now
				// holds a label cannot be recreated until it is deleted.
				labelcreateBtn.Enabled = false;
				labeldeleteBtn.Enabled = true;
			}
			catch { }
		}

		/// <summary>
		/// Deletes the label in the selected slot: it resets the label's fields, removes it from
		/// its widget panel, disposes it and sets the slot to null. It then returns labelscomboBox
		/// to entry 0.
		/// </summary>
		private void labeldeleteBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// The index mapping is the same as in labelcreateBtn_Click: combo entry n refers
				// to Labels[n - 1], and entry 0 does nothing.
				int i = labelscomboBox.SelectedIndex;
				if (i == 0)
				{
					return;
				}
				i = i - 1;

				switch (WidgetType)
				{
					case SmallThermometerWgt.SmallThermometerWgtconfig:
						// If the slot is already null, this first access throws. The catch ends
						// the handler before the combo is reset and before labelOverrangetextBox
						// is cleared.
						m_smallthermoWidget.Labels[i].label.Text = "";
						// m_Index = -1 marks the control as no longer tied to any slot, for any
						// code still holding a reference to it.
						m_smallthermoWidget.Labels[i].m_Index = -1;
						m_smallthermoWidget.Labels[i].m_Name = "";
						m_smallthermoWidget.Labels[i].m_Precision = 0;
						m_smallthermoWidget.Labels[i].overangeMsg = "OverRange";
						// The control is removed from the panel before it is disposed, so it
						// disappears from the widget before its handle is released.
						m_smallthermoWidget.thermometerpanel.Controls.Remove(m_smallthermoWidget.Labels[i]);
						m_smallthermoWidget.Labels[i].Dispose();
						// Setting the slot to null lets labelcreateBtn_Click fill it again later.
						m_smallthermoWidget.Labels[i] = null;
						// Resetting the selection to 0 leaves the combo pointing at no label once
						// its slot has been emptied.
						labelscomboBox.SelectedIndex = 0;

						break;
					case LargeThermometerWidget.LargeThermometerWgtConfig:
						m_thermoWidget.Labels[i].label.Text = "";
						m_thermoWidget.Labels[i].m_Index = -1;
						m_thermoWidget.Labels[i].m_Name = "";
						m_thermoWidget.Labels[i].m_Precision = 0;
						m_thermoWidget.Labels[i].overangeMsg = "OverRange";
						m_thermoWidget.thermopanel.Controls.Remove(m_thermoWidget.Labels[i]);
						m_thermoWidget.Labels[i].Dispose();
						m_thermoWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;

						break;
					case SmallDigitalWidget.DigitalWidgetConfig:

						m_smalldigitalWidget.Labels[i].label.Text = "";
						m_smalldigitalWidget.Labels[i].m_Index = -1;
						m_smalldigitalWidget.Labels[i].m_Name = "";
						m_smalldigitalWidget.Labels[i].m_Precision = 0;
						m_smalldigitalWidget.Labels[i].overangeMsg = "OverRange";
						m_smalldigitalWidget.digitalpanel.Controls.Remove(m_smalldigitalWidget.Labels[i]);
						m_smalldigitalWidget.Labels[i].Dispose();
						m_smalldigitalWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;

						break;
					case LargeDigitalWidget.DigitalWidgetConfig:
						m_digitalWidget.Labels[i].label.Text = "";
						m_digitalWidget.Labels[i].m_Index = -1;
						m_digitalWidget.Labels[i].m_Name = "";
						m_digitalWidget.Labels[i].m_Precision = 0;
						m_digitalWidget.Labels[i].overangeMsg = "OverRange";
						m_digitalWidget.panelDigital.Controls.Remove(m_digitalWidget.Labels[i]);
						m_digitalWidget.Labels[i].Dispose();
						m_digitalWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;

						break;
					case SmallDisplayDoubleWidget.SmallDisplayDoubleWidgetconfig:
						m_smalldoubleWidget.Labels[i].label.Text = "";
						m_smalldoubleWidget.Labels[i].m_Index = -1;
						m_smalldoubleWidget.Labels[i].m_Name = "";
						m_smalldoubleWidget.Labels[i].m_Precision = 0;
						m_smalldoubleWidget.Labels[i].overangeMsg = "OverRange";
						m_smalldoubleWidget.panelDisplay.Controls.Remove(m_smalldoubleWidget.Labels[i]);
						m_smalldoubleWidget.Labels[i].Dispose();
						m_smalldoubleWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;
						break;
					case LargeDisplayDoubleWidget.LargeDisplayDoubleWidgetconfig:
						m_doubleWidget.Labels[i].label.Text = "";
						m_doubleWidget.Labels[i].m_Index = -1;
						m_doubleWidget.Labels[i].m_Name = "";
						m_doubleWidget.Labels[i].m_Precision = 0;
						m_doubleWidget.Labels[i].overangeMsg = "OverRange";
						m_doubleWidget.panelDisplay.Controls.Remove(m_doubleWidget.Labels[i]);
						m_doubleWidget.Labels[i].Dispose();
						m_doubleWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;
						break;
					case SmallBarWidget.BarWidgetConfig:

						m_smallbarWidget.Labels[i].label.Text = "";
						m_smallbarWidget.Labels[i].m_Index = -1;
						m_smallbarWidget.Labels[i].m_Name = "";
						m_smallbarWidget.Labels[i].m_Precision = 0;
						m_smallbarWidget.Labels[i].overangeMsg = "OverRange";
						m_smallbarWidget.panelBar.Controls.Remove(m_smallbarWidget.Labels[i]);
						m_smallbarWidget.Labels[i].Dispose();
						m_smallbarWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;
						break;
					case LargeBarWiget.BarWidgetConfig:
						m_barWidget.Labels[i].label.Text = "";
						m_barWidget.Labels[i].m_Index = -1;
						m_barWidget.Labels[i].m_Name = "";
						m_barWidget.Labels[i].m_Precision = 0;
						m_barWidget.Labels[i].overangeMsg = "OverRange";
						m_barWidget.panelBar.Controls.Remove(m_barWidget.Labels[i]);
						m_barWidget.Labels[i].Dispose();
						m_barWidget.Labels[i] = null;
						labelscomboBox.SelectedIndex = 0;
						break;

				}
				// The over-range box is cleared only after a widget case has run without throwing.
				labelOverrangetextBox.Text = "";
			}
			catch { }
		}

		//This functions tracks which textbox was more recently clicked
		private void scaleIDtextBox_Click(object sender, EventArgs e)
		{
			// Remembers which text box was clicked last. The cast throws InvalidCastException if
			// this handler is attached to a control that is not a TextBox.
			ClickedTextBox = (TextBox)sender;
		}
	}
}
