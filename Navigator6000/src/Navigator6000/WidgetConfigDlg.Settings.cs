/*
 * Handles the widget configuration dialog's control events by writing each edit straight into the
 * widget object that matches WidgetType, so the widget changes while the dialog is still open.
 * Nearly every handler switches on WidgetType and repeats one step for each widget kind; a kind
 * with no matching case is left unchanged. Label handlers first turn the selected labelscomboBox
 * item into a zero-based index into that widget's Labels. Text and font edits then call
 * GetResonableSize so the label's Size follows its content. Many handlers wrap their work in an
 * empty catch, so a failed parse or a missing entry leaves the earlier value in place.
 */
namespace Navigator6000
{
	using System.Windows.Forms;


	public partial class WidgetConfigDlg : System.Windows.Forms.Form {

		/// <summary>
		/// Asks for confirmation with Yes as the default button. Only Yes goes on; any other answer
		/// returns with the dialog open and the widget untouched.
		/// </summary>
		private void deleteBtn_Click(object sender, System.EventArgs e) {
			DialogResult result;        
			result = MessageBox.Show("The widget is going to be deleted. Are you sure?",
				"Warning",
				MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1);
			if (result != DialogResult.Yes)
				return;        
			// Setting the form's DialogResult closes a modally shown dialog and hands Abort back
			// to the caller of ShowDialog. That is how the delete request leaves this form,
			// because nothing is deleted in this handler.
			DialogResult = DialogResult.Abort;    
		}

		/// <summary>
		/// Deletes the saved widget file chosen in widgetscomboBox from the m_apppath folder and
		/// removes that entry from the combo. With no selection the joined path ends in the
		/// separator and names the folder itself, File.Exists is false for a folder, and nothing
		/// happens. Any exception from the file system is absorbed by the empty catch.
		/// </summary>
		private void deleteConfigBtn_Click(object sender, System.EventArgs e) {
			try {
				string[] wgtFiles = System.IO.Directory.GetFiles(m_apppath, "*.wgt");
				for (int i=0; i<wgtFiles.Length; i++) {
					wgtFiles[i] = wgtFiles[i].Substring(wgtFiles[i].LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
				}

				// SelectedItem is cast to string, so the combo entries are bare file names that
				// are joined to m_apppath with a backslash.
				string fileName = (string)widgetscomboBox.SelectedItem;
				string path = m_apppath + @"\" + fileName;
				// The entry is removed from the combo only after the file is found and deleted. An
				// entry whose file is already gone therefore stays listed.
				if (System.IO.File.Exists(path)) {
					System.IO.File.Delete(path);
					widgetscomboBox.Items.Remove(fileName);
				}
			} catch {
			}
		}

		/// <summary>
		/// Returns a whole-pixel size big enough for text drawn in font. The string is measured on
		/// this form's Graphics inside a 30000 by 30000 layout box, so it wraps only at its own
		/// line breaks or past that width. Adding 0.99 before truncating rounds up: a measured
		/// width of 40.3 becomes 41.29 and truncates to 41, while an exact 40.0 stays 40.
		/// </summary>
		private System.Drawing.Size GetResonableSize(string text, System.Drawing.Font font) {
			System.Drawing.Size rt;

			if (text == null || text == string.Empty) {
				// Null or empty text is not measured; it gets a fixed 52 by 16 size so the label
				// keeps a nonzero area.
				rt = new System.Drawing.Size(52, 16);
			} else {
				//    Setup the graphics object that we will use to measure the label.				 
				using (System.Drawing.Graphics g = this.CreateGraphics()) {
        
					//    Measure the text.
					System.Drawing.SizeF fsize = g.MeasureString(text, font, new System.Drawing.SizeF(30000, 30000));
 
					//Creates a rectangle that is big enough to contain 
					//the text. The size is rounded up because rounding 
					//down makes the rectangle to small.
					rt = new System.Drawing.Size(
						(int)(fsize.Width + 0.99F), 
						(int)(fsize.Height + 0.99F));
					g.Dispose();
				}
			}

			// Callers assign this straight to a label entry's Size after each text or font change.
			return rt;
		}

		/// <summary>
		/// Lets the user pick a font for the label selected in labelscomboBox. The dialog opens
		/// with that label's current font. On OK the choice is copied to the label, shown in
		/// fonttextBox, and the label is resized to fit. Cancel disposes the dialog and changes
		/// nothing.
		/// </summary>
		private void fontBtn_Click(object sender, System.EventArgs e) {
			System.Windows.Forms.FontDialog f = new System.Windows.Forms.FontDialog();
			f.ShowEffects = false;

			// The combo holds strings, and its first entry is the placeholder compared below.
			string strIndex = (string)labelscomboBox.SelectedItem;
			// The placeholder has no label behind it, so the handler stops here before it tries to
			// parse a number from that text.
			if (strIndex == "(Select A Label)") {
				System.Windows.Forms.MessageBox.Show("Please select a label first.");
				return;
			}

			// The text after the first five characters is the label's 1-based number. For an item
			// whose remaining text is "3", index becomes 2.
			strIndex = strIndex.Substring(5);
			int index = System.UInt16.Parse(strIndex)-1;

			// Trend, and any kind without a case, leave the dialog on its default font.
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
					f.Font = m_smallthermoWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
					f.Font = m_thermoWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDigital:
					f.Font = m_smalldigitalWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDigital:
					f.Font = m_digitalWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					f.Font = m_smalldoubleWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					f.Font = m_doubleWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.SmallBar:
					f.Font = m_smallbarWidget.Labels[index].label.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeBar:
					f.Font = m_barWidget.Labels[index].label.Font;
					break;
			}
			if (f.ShowDialog() == DialogResult.Cancel) {
				f.Dispose();
				return;
			}
			// Formats the choice as name, size in points and style, for example "Arial, 9pt,
			// Bold".
			fonttextBox.Text = f.Font.Name + ", " + f.Font.Size + "pt, " + f.Font.Style;

			// A new Font is built from the chosen name, size and style, so the label holds its own
			// instance and not the dialog's Font object. Its size is then measured again with the
			// same metrics.
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
					m_smallthermoWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_smallthermoWidget.Labels[index].Size = GetResonableSize(m_smallthermoWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
					m_thermoWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_thermoWidget.Labels[index].Size = GetResonableSize(m_thermoWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.SmallDigital:
					m_smalldigitalWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_smalldigitalWidget.Labels[index].Size = GetResonableSize(m_smalldigitalWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.LargeDigital:
					m_digitalWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_digitalWidget.Labels[index].Size = GetResonableSize(m_digitalWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					m_smalldoubleWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_smalldoubleWidget.Labels[index].Size = GetResonableSize(m_smalldoubleWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					m_doubleWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_doubleWidget.Labels[index].Size = GetResonableSize(m_doubleWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.SmallBar:
					m_smallbarWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_smallbarWidget.Labels[index].Size = GetResonableSize(m_smallbarWidget.Labels[index].label.Text, f.Font);
					break;
				case (int)WidgetConfigDlg.Widget.LargeBar:
					m_barWidget.Labels[index].label.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					m_barWidget.Labels[index].Size = GetResonableSize(m_barWidget.Labels[index].label.Text, f.Font);
					break;
			}
			f.Dispose();
		}

		/// <summary>
		/// Picks the font for the widget's scale or value display: the thermometer control, the
		/// double display or the linear gauge. Digital widgets have no case in either switch. For
		/// them the dialog opens on its default font, and a confirmed choice only changes
		/// scaleFonttextBox.
		/// </summary>
		private void scaleFontBtn_Click(object sender, System.EventArgs e) {
			System.Windows.Forms.FontDialog f = new System.Windows.Forms.FontDialog();
			f.ShowEffects = false;
			
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
					f.Font = m_smallthermoWidget.chanthermometer.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
					f.Font = m_thermoWidget.chanthermometer.Font;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					f.Font = m_smalldoubleWidget.displayDoubleCtl.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					f.Font = m_doubleWidget.displayDoubleCtl.Font;
					break;
				case (int)WidgetConfigDlg.Widget.SmallBar:
					f.Font = m_smallbarWidget.gaugeLinear.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeBar:
					f.Font = m_barWidget.gaugeLinear.Font;
					break;
			}
			// Cancel disposes the dialog and returns before either text box or widget is touched.
			if (f.ShowDialog() == DialogResult.Cancel) {
				f.Dispose();
				return;
			}
			scaleFonttextBox.Text = f.Font.Name + ", " + f.Font.Size + "pt, " + f.Font.Style;

			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
					m_smallthermoWidget.chanthermometer.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					break;
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
					m_thermoWidget.chanthermometer.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					m_smalldoubleWidget.displayDoubleCtl.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					// The overrange label is given the same Font object as the display control, so
					// both show in the one chosen font.
					m_smalldoubleWidget.overrangeLabel.Font = m_smalldoubleWidget.displayDoubleCtl.Font;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					m_doubleWidget.displayDoubleCtl.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					// Same pairing as the small double display: the overrange label follows the
					// display control's new font.
					m_doubleWidget.overrangeLabel.Font = m_doubleWidget.displayDoubleCtl.Font;
					break;
				case (int)WidgetConfigDlg.Widget.SmallBar:
					m_smallbarWidget.gaugeLinear.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					break;
				case (int)WidgetConfigDlg.Widget.LargeBar:
					m_barWidget.gaugeLinear.Font = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
					break;
			}
			f.Dispose();
		}
	
		/// <summary>
		/// Lets only numeric characters and backspace (character code 8) into the update-rate box.
		/// Setting Handled drops every other key press.
		/// </summary>
		private void updateratetextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(!char.IsNumber(e.KeyChar) && e.KeyChar!=8) {
				e.Handled = true;
			}  
		}

		/// <summary>
		/// Copies the activation checkbox onto the current widget's IsActivated. This is the only
		/// handler here with a Trend case, and it reaches that widget through m_trendTabCtl.
		/// </summary>
		private void activatecheckBox_CheckStateChanged(object sender, System.EventArgs e) {
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
					m_smallthermoWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
					m_thermoWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDigital:
					m_smalldigitalWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDigital:
					m_digitalWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					m_smalldoubleWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					m_doubleWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.SmallBar:
					m_smallbarWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.LargeBar:
					m_barWidget.IsActivated = activatecheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.Trend:
					m_trendTabCtl.m_trendWidget.IsActivated = activatecheckBox.Checked;
					break;
			}
		}

		/// <summary>
		/// Hides the manual precision label and spinner while automatic precision is on, whatever
		/// the widget kind. The flag itself is stored only on digital and double-display widgets.
		/// </summary>
		private void autoprecisioncheckBox_CheckedChanged(object sender, System.EventArgs e) {
			precisionlabel.Visible = !autoprecisioncheckBox.Checked;
			precisionnumericUpDown.Visible = !autoprecisioncheckBox.Checked;
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallDigital:
					m_smalldigitalWidget.AutoPrecision = autoprecisioncheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDigital:
					m_digitalWidget.AutoPrecision = autoprecisioncheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					m_smalldoubleWidget.AutoPrecision = autoprecisioncheckBox.Checked;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					m_doubleWidget.AutoPrecision = autoprecisioncheckBox.Checked;
					break;
			}	
		}
		
		/// <summary>
		/// Writes the spinner value to the digital control's Precision or to the double display's
		/// TextFormatting.Precision. The int cast truncates the decimal toward zero. Thermometer
		/// and bar widgets ignore this value.
		/// </summary>
		private void precisionnumericUpDown_ValueChanged(object sender, System.EventArgs e) {
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallDigital:
					m_smalldigitalWidget.digitalAnalogWgt.Precision = (int)((NumericUpDown)sender).Value;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDigital:
					m_digitalWidget.digitalAnalogWgt.Precision = (int)((NumericUpDown)sender).Value;
					break;
				case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
					m_smalldoubleWidget.displayDoubleCtl.TextFormatting.Precision = (int)((NumericUpDown)sender).Value;
					break;
				case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
					m_doubleWidget.displayDoubleCtl.TextFormatting.Precision = (int)((NumericUpDown)sender).Value;
					break;
			}	
		}

		/// <summary>
		/// Filters keys for a signed decimal number, judging by the whole current text. A dot is
		/// refused once the text has one: "12.5" splits into two parts, so a second dot is dropped.
		/// A minus is accepted only while the trimmed text has at most one character. Any other
		/// character that is not a digit or backspace is refused.
		/// </summary>
		private void hAlarmSPtextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				if (e.KeyChar == '.') {
					string str = ((TextBox)sender).Text.Trim();
					string[] arr = str.Split('.');
					if (arr.Length >= 2) {
						e.Handled = true;
						return;
					}
				}else {
					if (e.KeyChar == '-') {
						string str = ((TextBox)sender).Text.Trim();
						if (str.Length>1) {
							e.Handled = true;
							return;
						}
					}else if (!char.IsNumber(e.KeyChar) && e.KeyChar!=8) {
						e.Handled = true;
						return;
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Parses the high alarm setpoint with double.Parse, which uses the current culture's
		/// number format, and stores it on the current widget. Text that fails to parse, such as an
		/// empty box or a lone "-", throws inside the try and is ignored, so the earlier setpoint
		/// stays.
		/// </summary>
		private void hAlarmSPtextBox_TextChanged(object sender, System.EventArgs e) {
			try {
				string str = hAlarmSPtextBox.Text.Trim();
				double val = double.Parse(str);
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						// The settings are copied to a local, changed and assigned back through
						// the property. The widget's setter then receives the updated settings as
						// a whole.
						var temp_S = m_smallthermoWidget.Thermometer_S;
						temp_S.HAlarmSP = val;
						m_smallthermoWidget.Thermometer_S = temp_S;
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						var temp_S1 = m_thermoWidget.Thermometer_S;
						temp_S1.HAlarmSP = val;
						m_thermoWidget.Thermometer_S = temp_S1;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						var temp_S2 = m_smalldigitalWidget.Digital_S;
						temp_S2.HAlarmSP = val;
						m_smalldigitalWidget.Digital_S = temp_S2;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						var temp_S3 = m_digitalWidget.Digital_S;
						temp_S3.HAlarmSP = val;
						m_digitalWidget.Digital_S = temp_S3;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						var temp_S4 = m_smalldoubleWidget.Digital_S;
						temp_S4.HAlarmSP = val;
						m_smalldoubleWidget.Digital_S = temp_S4;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						var temp_S5 = m_doubleWidget.Digital_S;
						temp_S5.HAlarmSP = val;
						m_doubleWidget.Digital_S = temp_S5;
						break;
					// For bars the high setpoint is the border between color sections 1 and 2:
					// section 2 starts there and section 1 ends there.
					case (int)WidgetConfigDlg.Widget.SmallBar:
						m_smallbarWidget.gaugeLinear.ColorSections[2].Start = val;
						m_smallbarWidget.gaugeLinear.ColorSections[1].Stop = val;
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						m_barWidget.gaugeLinear.ColorSections[2].Start = val;
						m_barWidget.gaugeLinear.ColorSections[1].Stop = val;
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Same flow as the high-setpoint handler, for the low alarm setpoint. Unparsable text is
		/// again ignored.
		/// </summary>
		private void lAlarmSPtextBox_TextChanged(object sender, System.EventArgs e) {
			try {
				string str = lAlarmSPtextBox.Text.Trim();
				double val = double.Parse(str);
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						var temp_S = m_smallthermoWidget.Thermometer_S;
						temp_S.LAlarmSP = val;
						m_smallthermoWidget.Thermometer_S = temp_S;
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						var temp_S1 = m_thermoWidget.Thermometer_S;
						temp_S1.LAlarmSP = val;
						m_thermoWidget.Thermometer_S = temp_S1;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						var temp_S2 = m_smalldigitalWidget.Digital_S;
						temp_S2.LAlarmSP = val;
						m_smalldigitalWidget.Digital_S = temp_S2;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						var temp_S3 = m_digitalWidget.Digital_S;
						temp_S3.LAlarmSP = val;
						m_digitalWidget.Digital_S = temp_S3;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						var temp_S4 = m_smalldoubleWidget.Digital_S;
						temp_S4.LAlarmSP = val;
						m_smalldoubleWidget.Digital_S = temp_S4;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						var temp_S5 = m_doubleWidget.Digital_S;
						temp_S5.LAlarmSP = val;
						m_doubleWidget.Digital_S = temp_S5;
						break;
					// Section 0 is anchored at the scale minimum and runs up to the low setpoint,
					// where section 1 begins. With a scale from 0, a low setpoint of 20 and a high
					// setpoint of 80, the sections run 0 to 20, 20 to 80, and from 80 on.
					case (int)WidgetConfigDlg.Widget.SmallBar:
						m_smallbarWidget.gaugeLinear.ColorSections[0].Start = m_smallbarWidget.gaugeLinear.ScaleRange.Min;
						m_smallbarWidget.gaugeLinear.ColorSections[0].Stop = val;
						m_smallbarWidget.gaugeLinear.ColorSections[1].Start = val;
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						m_barWidget.gaugeLinear.ColorSections[0].Start = m_barWidget.gaugeLinear.ScaleRange.Min;
						m_barWidget.gaugeLinear.ColorSections[0].Stop = val;
						m_barWidget.gaugeLinear.ColorSections[1].Start = val;
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Loads the color picker with the color of the section chosen in valueColorcomboBox. The
		/// combo order is the reverse of the section order: entry 0 maps to section 2, entry 1 to
		/// section 1, and any other index, including -1 for no selection, to section 0.
		/// </summary>
		private void valueColorcomboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			try {
				int index = ((ComboBox)sender).SelectedIndex;
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallBar:
						if (index == 0) {
							colorSectioncolorPicker.SelectedColor = m_smallbarWidget.gaugeLinear.ColorSections[2].Color;
						}else if (index == 1) {
							colorSectioncolorPicker.SelectedColor = m_smallbarWidget.gaugeLinear.ColorSections[1].Color;
						}else {
							colorSectioncolorPicker.SelectedColor = m_smallbarWidget.gaugeLinear.ColorSections[0].Color;
						}
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						if (index == 0) {
							colorSectioncolorPicker.SelectedColor = m_barWidget.gaugeLinear.ColorSections[2].Color;
						}else if (index == 1) {
							colorSectioncolorPicker.SelectedColor = m_barWidget.gaugeLinear.ColorSections[1].Color;
						}else {
							colorSectioncolorPicker.SelectedColor = m_barWidget.gaugeLinear.ColorSections[0].Color;
						}
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Stores the picked color in the section chosen in valueColorcomboBox, using the same
		/// reversed mapping as valueColorcomboBox_SelectedIndexChanged. The two handlers must
		/// change together or the picker will show one section and edit another.
		/// </summary>
		private void colorSectioncolorPicker_SelectedColorChanged(object sender, System.EventArgs e) {
			try {
				int index = valueColorcomboBox.SelectedIndex;
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallBar:
						if (index == 0) {
							m_smallbarWidget.gaugeLinear.ColorSections[2].Color = colorSectioncolorPicker.SelectedColor;
						}else if (index == 1) {
							m_smallbarWidget.gaugeLinear.ColorSections[1].Color = colorSectioncolorPicker.SelectedColor;
						}else {
							m_smallbarWidget.gaugeLinear.ColorSections[0].Color = colorSectioncolorPicker.SelectedColor;
						}
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						if (index == 0) {
							m_barWidget.gaugeLinear.ColorSections[2].Color = colorSectioncolorPicker.SelectedColor;
						}else if (index == 1) {
							m_barWidget.gaugeLinear.ColorSections[1].Color = colorSectioncolorPicker.SelectedColor;
						}else {
							m_barWidget.gaugeLinear.ColorSections[0].Color = colorSectioncolorPicker.SelectedColor;
						}
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Stores the label-precision spinner value on the selected label. When nothing is selected
		/// the item is null, Substring throws, and the catch ends the handler.
		/// </summary>
		private void labelsPrecisionnumericUpDown_ValueChanged(object sender, System.EventArgs e) {
			try {
				//Get Labels Item
				if (labelscomboBox.SelectedIndex == 0) {
					return;
				}
				string strIndex = (string)labelscomboBox.SelectedItem;
				strIndex = strIndex.Substring(5);
				// Same index rule as in fontBtn_Click: the text after five characters, taken as a
				// 1-based number.
				int index = System.UInt16.Parse(strIndex)-1;
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						m_smallthermoWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						m_thermoWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						m_smalldigitalWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						m_digitalWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						m_smalldoubleWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						m_doubleWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.SmallBar:
						m_smallbarWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						m_barWidget.Labels[index].m_Precision = (int)labelsPrecisionnumericUpDown.Value;
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Clears the name text box and the selected label's m_Id and m_Name, then moves focus back
		/// to the name box. The index is parsed as in the other label handlers, here with
		/// int.Parse.
		/// </summary>
		private void clearLableIDBtn_Click(object sender, System.EventArgs e) {
			try {
				//Get Labels Item
				if (labelscomboBox.SelectedIndex == 0) {
					return;
				}
				string strIndex = (string)labelscomboBox.SelectedItem;
				int index = int.Parse(strIndex.Substring(5)) - 1;
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						labelNametextBox.Text = "";
						m_smallthermoWidget.Labels[index].m_Id = "";
						m_smallthermoWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						labelNametextBox.Text = "";
						m_thermoWidget.Labels[index].m_Id = "";
						m_thermoWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						labelNametextBox.Text = "";
						m_smalldigitalWidget.Labels[index].m_Id = "";
						m_smalldigitalWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						labelNametextBox.Text = "";
						m_digitalWidget.Labels[index].m_Id = "";
						m_digitalWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						labelNametextBox.Text = "";
						m_smalldoubleWidget.Labels[index].m_Id = "";
						m_smalldoubleWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						labelNametextBox.Text = "";
						m_doubleWidget.Labels[index].m_Id = "";
						m_doubleWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.SmallBar:
						labelNametextBox.Text = "";
						m_smallbarWidget.Labels[index].m_Id = "";
						m_smallbarWidget.Labels[index].m_Name = "";
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						labelNametextBox.Text = "";
						m_barWidget.Labels[index].m_Id = "";
						m_barWidget.Labels[index].m_Name = "";
						break;
				}
				// Focus is set after the switch, and this line is also reached for widget kinds
				// that had no case.
				labelNametextBox.Focus();
			} catch {
			}
		}

		/// <summary>
		/// Clears the scale ID box and the id and name in the current widget's settings. It uses
		/// Thermometer_S, Digital_S or Bar_S depending on the kind, and each is copied, changed and
		/// assigned back so the change reaches the widget.
		/// </summary>
		private void clearScaleIDBtn_Click(object sender, System.EventArgs e) {
			try {
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						var temp_S = m_smallthermoWidget.Thermometer_S;
						scaleIDtextBox.Text = "";
						temp_S.id = "";
						temp_S.name = "";
						m_smallthermoWidget.Thermometer_S = temp_S;
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						scaleIDtextBox.Text = "";
						var temp_S1 = m_thermoWidget.Thermometer_S;
						temp_S1.id = "";
						temp_S1.name = "";
						m_thermoWidget.Thermometer_S = temp_S1;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						scaleIDtextBox.Text = "";
						var temp_S2 = m_smalldigitalWidget.Digital_S;
						temp_S2.id = "";
						temp_S2.name = "";
						m_smalldigitalWidget.Digital_S = temp_S2;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						scaleIDtextBox.Text = "";
						var temp_S3 = m_digitalWidget.Digital_S;
						temp_S3.id = "";
						temp_S3.name = "";
						m_digitalWidget.Digital_S = temp_S3;
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						scaleIDtextBox.Text = "";
						var temp_S4 = m_smalldoubleWidget.Digital_S;
						temp_S4.id = "";
						temp_S4.name = "";
						m_smalldoubleWidget.Digital_S = temp_S4;
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						scaleIDtextBox.Text = "";
						var temp_S5 = m_doubleWidget.Digital_S;
						temp_S5.id = "";
						temp_S5.name = "";
						m_doubleWidget.Digital_S = temp_S5;
						break;
					case (int)WidgetConfigDlg.Widget.SmallBar:
						scaleIDtextBox.Text = "";
						var temp_S6 = m_smallbarWidget.Bar_S;
						temp_S6.id = "";
						temp_S6.name = "";
						m_smallbarWidget.Bar_S = temp_S6;
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						scaleIDtextBox.Text = "";
						var temp_S7 = m_barWidget.Bar_S;
						temp_S7.id = "";
						temp_S7.name = "";
						m_barWidget.Bar_S = temp_S7;
						break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Copies labeltextBox's text into the selected label and resizes the label with its
		/// current font. An index past the end of Labels throws and is absorbed by the catch.
		/// </summary>
		private void labeltextBox_TextChanged(object sender, System.EventArgs e) {
			try {
				//Get Labels Item
				if (labelscomboBox.SelectedIndex == 0) {
					return;
				}

				string strIndex = (string)labelscomboBox.SelectedItem;
				int index = int.Parse(strIndex.Substring(5)) - 1;

				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						// A null slot in Labels is skipped, so typing does nothing for a label
						// that does not exist.
						if (m_smallthermoWidget.Labels[index] != null) {
							m_smallthermoWidget.Labels[index].label.Text = labeltextBox.Text;
							m_smallthermoWidget.Labels[index].Size = GetResonableSize(m_smallthermoWidget.Labels[index].label.Text, m_smallthermoWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						if (m_thermoWidget.Labels[index] != null) {
							m_thermoWidget.Labels[index].label.Text = labeltextBox.Text;
							m_thermoWidget.Labels[index].Size = GetResonableSize(m_thermoWidget.Labels[index].label.Text, m_thermoWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.SmallDigital:
						if (m_smalldigitalWidget.Labels[index] != null) {
							m_smalldigitalWidget.Labels[index].label.Text = labeltextBox.Text;
							m_smalldigitalWidget.Labels[index].Size = GetResonableSize(m_smalldigitalWidget.Labels[index].label.Text, m_smalldigitalWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.LargeDigital:
						if (m_digitalWidget.Labels[index] != null) {
							m_digitalWidget.Labels[index].label.Text = labeltextBox.Text;
							m_digitalWidget.Labels[index].Size = GetResonableSize(m_digitalWidget.Labels[index].label.Text, m_digitalWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
						if (m_smalldoubleWidget.Labels[index] != null) {
							m_smalldoubleWidget.Labels[index].label.Text = labeltextBox.Text;
							m_smalldoubleWidget.Labels[index].Size = GetResonableSize(m_smalldoubleWidget.Labels[index].label.Text, m_smalldoubleWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
						if (m_doubleWidget.Labels[index] != null) {
							m_doubleWidget.Labels[index].label.Text = labeltextBox.Text;
							m_doubleWidget.Labels[index].Size = GetResonableSize(m_doubleWidget.Labels[index].label.Text, m_doubleWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.SmallBar:
						if (m_smallbarWidget.Labels[index] != null) {
							m_smallbarWidget.Labels[index].label.Text = labeltextBox.Text;
							m_smallbarWidget.Labels[index].Size = GetResonableSize(m_smallbarWidget.Labels[index].label.Text, m_smallbarWidget.Labels[index].label.Font);
						}
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						if (m_barWidget.Labels[index] != null) {
							m_barWidget.Labels[index].label.Text = labeltextBox.Text;
							m_barWidget.Labels[index].Size = GetResonableSize(m_barWidget.Labels[index].label.Text, m_barWidget.Labels[index].label.Font);
						}
						break;
				}	
			} catch {
			}
		}

		/// <summary>
		/// Stores the min/max option as useOPCItem on thermometer and bar settings. Digital and
		/// double widgets store nothing, but the read-only and text changes below still apply to
		/// them.
		/// </summary>
		private void minmaxcheckBox_CheckedChanged(object sender, System.EventArgs e) {
			switch (WidgetType) {
				case (int)WidgetConfigDlg.Widget.SmallThermometer:
					var temp_S = m_smallthermoWidget.Thermometer_S;
					temp_S.useOPCItem = minmaxcheckBox.Checked;
					m_smallthermoWidget.Thermometer_S = temp_S;
					break;
				case (int)WidgetConfigDlg.Widget.LargeThermometer:
					var temp_S1 = m_thermoWidget.Thermometer_S;
					temp_S1.useOPCItem = minmaxcheckBox.Checked;
					m_thermoWidget.Thermometer_S = temp_S1;
					break;
				case (int)WidgetConfigDlg.Widget.SmallBar:
					var temp_S6 = m_smallbarWidget.Bar_S;
					temp_S6.useOPCItem = minmaxcheckBox.Checked;
					m_smallbarWidget.Bar_S = temp_S6;
					break;
				case (int)WidgetConfigDlg.Widget.LargeBar:
					var temp_S7 = m_barWidget.Bar_S;
					temp_S7.useOPCItem = minmaxcheckBox.Checked;
					m_barWidget.Bar_S = temp_S7;
					break;
			}
			// The min and max boxes are read-only exactly while the option is checked.
			mintextBox.ReadOnly = minmaxcheckBox.Checked;
			maxtextBox.ReadOnly = minmaxcheckBox.Checked;

			// When checked, the boxes show the stored minName and maxName. Digital and double
			// widgets have no case there, so their boxes keep their text. Unchecking replaces the
			// contents with the defaults "0" and "100".
			if (minmaxcheckBox.Checked) {
				switch (WidgetType) {
					case (int)WidgetConfigDlg.Widget.SmallThermometer:
						var temp_S = m_smallthermoWidget.Thermometer_S;
						mintextBox.Text = temp_S.minName;
						maxtextBox.Text = temp_S.maxName;
						break;
					case (int)WidgetConfigDlg.Widget.LargeThermometer:
						var temp_S1 = m_thermoWidget.Thermometer_S;
						mintextBox.Text = temp_S1.minName;
						maxtextBox.Text = temp_S1.maxName;
						break;
					case (int)WidgetConfigDlg.Widget.SmallBar:
						var temp_S6 = m_smallbarWidget.Bar_S;
						mintextBox.Text = temp_S6.minName;
						maxtextBox.Text = temp_S6.maxName;
						break;
					case (int)WidgetConfigDlg.Widget.LargeBar:
						var temp_S7 = m_barWidget.Bar_S;
						mintextBox.Text = temp_S7.minName;
						maxtextBox.Text = temp_S7.maxName;
						break;
				}
			} else {
				mintextBox.Text = "0";
				maxtextBox.Text = "100";
			}
		}
	}
}
