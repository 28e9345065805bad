/*
 * Copies edits made in the settings controls into the DataChart model. Per-channel values go to
 * DataChart.Channels.Channel[chan], where chan is read from chancomboBox.SelectedIndex on each
 * event, and recorder-wide values go to DataChart.System. Most handlers skip the write when no
 * channel is selected (-1) and swallow parse or cast exceptions, so half-typed input leaves the
 * stored value as it was. The input-type handler maps the chosen type to a case, sets the input
 * and output range ends, optionally converts them to °F and writes them back into the range text
 * boxes. A shared key filter limits numeric entry, and the moving-average handlers turn days,
 * hours and minutes into a sample interval shown on the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;									// This namespace is needed to use colors

namespace Navigator6000
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Works out which list typecomboBox currently holds by comparing its first item's text,
		/// then adds a per-list base to SelectedIndex. The same SelectedIndex therefore means a
		/// different input type in each list, and adx is one numbering that covers all of them.
		/// </summary>
		private void typecomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            int adx;																// Array index for case statement
            int chan = chancomboBox.SelectedIndex;

            //  J, 100ω, 10cu, plate only applies to type of input -- not the engineering units //

            if (typecomboBox.Items[0].ToString() == "J")							// For thermocouple types
            {
                // Thermocouple list: index 0 becomes case 12 and index 6 becomes case 18, which
                // covers the seven thermocouple cases.
                adx = typecomboBox.SelectedIndex + 12;
                degcheckBox.Visible = true;
            }
            else if (typecomboBox.Items[0].ToString() == "100  ohm")				// For RTD type - 100 ohm, 10cu
            {
                // Resistance list: index 0 becomes case 28 (100 Ohm), 1 becomes 29 and 2 becomes
                // 30.
                adx = typecomboBox.SelectedIndex + 28;
                degcheckBox.Visible = false;                                        // Don't display degcheckBox control
                // Forcing the box to checked keeps the °F conversion block below from running, so
                // resistance ranges stay in their own units.
                degcheckBox.Checked = true;											// Make sure C
                DataChart.Channels.Channel[chan].Point.ExcCurrent = true;           // Exc ON for RTD types
            }
            else if (typecomboBox.Items[0].ToString() == "10cu")
            {
                // Copper and platinum/nickel list: index 0 becomes case 19 (10cu) and index 7
                // becomes case 26 (120 Ni); °F stays selectable because degcheckBox is shown.
                adx = typecomboBox.SelectedIndex + 19;
                degcheckBox.Visible = true;
                DataChart.Channels.Channel[chan].Point.ExcCurrent = true;           // Exc ON for RTD types
            }
            else if (typecomboBox.Items[0].ToString() == DC6000LangCVT[11])			// For plate type
            {
                // Plate list: index 0 becomes case 27, the 10K thermistor range.
                adx = typecomboBox.SelectedIndex + 27;
                degcheckBox.Visible = false;                                        // Don't display degcheckBox control
                DataChart.Channels.Channel[chan].Point.ExcCurrent = false;			// Exc OFF for plate type
            }
            else
            {
                // Voltage and current list: the index is used as is, giving cases 0 to 10. With no
                // selection (-1), no case matches and the switch changes nothing.
                adx = typecomboBox.SelectedIndex;					// Normal condition - input type is either 100uV, 1mV, 10mV, etc
                degcheckBox.Visible = false;                        // Don't display degcheckBox control
            }

			// Every case writes the input and output fields with the same numbers, so a newly
			// chosen type starts with identical input and output ranges.
			switch (adx)
			{
				// Output [MilliVolt] //

				case 0:														//  100uV type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 0.125f;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 0.125f;
					break;

				case 1:														// 1mV type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 0.25f;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 0.25f;
					break;

				case 2:														// 10mV type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 0.5f;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 0.5f;
					break;

				case 3:														// 100mV type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1;
					break;

				case 4:														// 300mV type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 3;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 3;
					break;

				case 5:														// 600mV type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 6;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 6;
					break;

				case 6:														// 1.5V type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 12;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 12;
					break;

				case 7:														// 3V type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 24;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 24;
					break;

                // Output [Ma] //

				case 8:                                                     // 4-20 [MA] type
					// Scale holds the top of the range and Offset the bottom, as the end of this
					// method shows them in the high and low boxes. For example, 4-20 mA is stored
					// as low 4 and high 20, not as a span of 16.
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 20;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 20;
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 4;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 4;
					break;

				case 9:                                                     // 0-20 [MA] type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 20;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 20;
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 0;
					break;

				case 10:                                                    // 10-50 [MA] type
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 50;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 50;
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 10;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 10;
					break;

				// Output [°C] //

				case 12:                                                    // J-type
					// J-type range is -210 to 1200 °C. These values are in °C until the conversion
					// block after the switch runs.
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -210;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -210;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1200;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1200;
					break;

				case 13:                                                    // E-type
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1372;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1372;
					break;

				case 14:                                                    // T-type
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 400;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 400;
					break;

				case 15:                                                    // S-type
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -50;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -50;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1768;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1768;
					break;

				case 16:                                                    // K-type
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1000;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1000;
					break;

				case 17:                                                    // R-type
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -270;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1300;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1300;
					break;

				case 18:                                                    // B-type
					// Don't allow below 0C.
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 1820;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 1820;
					break;

				case 19:                                                    //  10cu
					// Range of -70 to 170, in °C unless converted below.
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -70;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -70;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 170;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 170;
					break;

				case 20:                                                    // 100 Pt, DIN     
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -220;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -220;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 850;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 850;
					break;

				case 21:                                                    // 100 Pt, JIS
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -180;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -180;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 820;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 820;
					break;

				case 22:                                                    // 200 Pt, DIN	
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -220;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -220;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 400;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 400;
					break;

				case 23:                                                    // 200 Pt, JIS
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -180;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -180;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 400;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 400;
					break;

				case 24:                                                    // 500 Pt, DIN		
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -70;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -70;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 300;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 300;
					break;

				case 25:                                                    // 100 Ni,		
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -60;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -60;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 208;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 208;
					break;

				case 26:                                                    // 120 Ni,	
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = -60;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = -60;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 209;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 209;
					break;

				// Output in [ohms] //

				case 27:                                                    // 10K Thermistor plate
					// Plate range is 0 to 10000; the plate branch above hides degcheckBox, so
					// these values are never shown in °F by that box.
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 10000;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 10000;
					break;

				case 28:                                                    // 100 Ohm
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 100;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 100;
					break;

				case 29:                                                    // 500 Ohm
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 500;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 500;
					break;

				case 30:                                                    // 5K Ohm
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = 0;
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = 5000;
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = 5000;
					break;
			}

            // An unchecked box means °F. The conversion applies only when the channel's own Type
            // matches DC6000LangCVT[3] or [4], and it maps both ends with F = C × 1.8 + 32. For
            // example, J-type 1200 becomes 2192 and -210 becomes -346.
            if (degcheckBox.Checked == false)										// Normally OFF [°C to °F conversion]
            {
                if (DataChart.Channels.Channel[chan].Type == DC6000LangCVT[3] || 	// if RTD channel - curve is °C
                     DataChart.Channels.Channel[chan].Type == DC6000LangCVT[4])     // if TC channel - curve is °C
                {
                    DataChart.Channels.Channel[chan].Point.Scale.InputScale = (DataChart.Channels.Channel[chan].Point.Scale.InputScale * 1.8f) + 32;
                    DataChart.Channels.Channel[chan].Point.Scale.InputOffset = (DataChart.Channels.Channel[chan].Point.Scale.InputOffset * 1.8f) + 32;
                    DataChart.Channels.Channel[chan].Point.Scale.OutputScale = (DataChart.Channels.Channel[chan].Point.Scale.OutputScale * 1.8f) + 32;
                    DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = (DataChart.Channels.Channel[chan].Point.Scale.OutputOffset * 1.8f) + 32;
                    // Setting this text raises the box's TextChanged, and
                    // engunitstextBox_TextChanged below copies it into the channel's EngUnits when
                    // that handler is attached.
                    engunitstextBox.Text = "°F";
                }
            }
            // A checked box means °C: the values stay as the switch left them and only the units
            // label changes.
            if (degcheckBox.Checked == true)                                        // [°C, no conversion]
            {
                if (DataChart.Channels.Channel[chan].Type == DC6000LangCVT[3] ||	// if RTD or TC type
                    DataChart.Channels.Channel[chan].Type == DC6000LangCVT[4])      // temperature
                {
                    engunitstextBox.Text = "°C";
                }
            }

			// Make sure a type was selected //

			if (typecomboBox.SelectedIndex > -1)
			{
				// The item text is stored as the point's type name. With no selection, Point.Type
				// keeps its earlier value.
				DataChart.Channels.Channel[chan].Point.Type = typecomboBox.Items[typecomboBox.SelectedIndex].ToString();
			}

			// Indicate scaling parameters // 

			inputhightextBox.Text = DataChart.Channels.Channel[chan].Point.Scale.InputScale.ToString();
			// Offsets go to the low boxes and scales to the high boxes. ToString uses the current
			// culture, the same one float.Parse uses when the TextChanged handlers below read
			// these boxes back.
			inputlowtextBox.Text = DataChart.Channels.Channel[chan].Point.Scale.InputOffset.ToString();
			outputhightextBox.Text = DataChart.Channels.Channel[chan].Point.Scale.OutputScale.ToString();
			outputlowtextBox.Text = DataChart.Channels.Channel[chan].Point.Scale.OutputOffset.ToString();

		}										// end: typecomboBox_SelectedIndexChanged


        /// <summary>
        /// Does nothing; a change here leaves every setting as it is.
        /// </summary>
        private void tcompcheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            // just stick this here to keep from crashing due to missing events
        }

		private void netedgetrigcheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			int chan = chancomboBox.SelectedIndex;
			if (chan > -1)
			{
				// Stores the check state as the channel's negative-edge trigger flag; with no
				// channel selected, the change is not stored.
				DataChart.Channels.Channel[chan].NegEdgeTrig = netedgetrigcheckBox.Checked;
			}
		}

		#region Methods to allow only valid numbers typed in to text boxes

		/// <summary>
		/// Setting e.Handled to true drops the key before it reaches the box. A key passes if it is
		/// a second-free '.', a '-' typed into an empty box, backspace (character 8) or a character
		/// that char.IsNumber accepts. Every other key is dropped.
		/// </summary>
		private void lowtextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Disallow more than one decimal point //

				if (e.KeyChar == '.')
				{
					string strcurrvalue = ((TextBox)sender).Text.Trim();
					// Splitting on '.' gives two or more parts once a point is present, for
					// example "12.5" gives {"12","5"}, so a second point is refused.
					string[] strarray = strcurrvalue.Split('.');
					if (strarray.Length >= 2)
						e.Handled = true;
				}

                // Verify sign //

                else if (e.KeyChar == '-')
                {
                    string strvalue = ((TextBox)sender).Text.Trim();
                    // Trimmed text that is not empty means the minus is refused, so '-' can only
                    // be typed as the first character of an empty box.
                    if (strvalue.Length > 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }

				// make sure a digit was typed in //

				else if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
					e.Handled = true;
			}
			catch { }

		}									// end: lowtextBox_KeyPress

		#endregion

		#region These events trigger when the associated text box contents change

		/// <summary>
		/// Each TextChanged handler in this region follows the same path: read the selected
		/// channel, parse the trimmed text and store it. An empty box, a lone '-' or '.' makes
		/// float.Parse throw, the catch swallows it, and the stored value stays as it was until the
		/// text parses.
		/// </summary>
		private void lowtextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the channel's Low value.
					DataChart.Channels.Channel[chan].Low = float.Parse(lowtextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void midtextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					DataChart.Channels.Channel[chan].Mid = float.Parse(midtextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void hightextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					DataChart.Channels.Channel[chan].Hi = float.Parse(hightextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void inputlowtextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Writes the bottom of the input range, the same field the type handler fills
					// and shows in this box.
					DataChart.Channels.Channel[chan].Point.Scale.InputOffset = float.Parse(inputlowtextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void inputhightextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Writes the top of the input range.
					DataChart.Channels.Channel[chan].Point.Scale.InputScale = float.Parse(inputhightextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void outputlowtextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Writes the bottom of the output range.
					DataChart.Channels.Channel[chan].Point.Scale.OutputOffset = float.Parse(outputlowtextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void outputhightextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Writes the top of the output range.
					DataChart.Channels.Channel[chan].Point.Scale.OutputScale = float.Parse(outputhightextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void spantextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Writes the span value; the type handler does not change it.
					DataChart.Channels.Channel[chan].Point.Span.Value = float.Parse(spantextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void offsettextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Writes the offset value; the type handler does not change it.
					DataChart.Channels.Channel[chan].Point.Offset.Value = float.Parse(offsettextBox.Text.Trim());
				}
			}
			catch { }
		}
		private void filteravgtextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				// The parsed filter value is stored as typed; this handler does not check it
				// against a range.
				if (chan > -1)
				{
					// This value is 0-0.99 //

					DataChart.Channels.Channel[chan].Point.Filter.Value = float.Parse(filteravgtextBox.Text.Trim());   // New Entry

				}
			}
			catch { }
		}

		# endregion

		#region These events trigger when the associated check box is enabled

		private void filterenablecheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Turns the channel's filter on or off, independently of the stored filter
					// value.
					DataChart.Channels.Channel[chan].Point.Filter.Enable = filterenablecheckBox.Checked;    // new entry

				}
			}
			catch { }
		}
		private void chanenablecheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the channel enable flag.
					DataChart.Channels.Channel[chan].Enable = chanenablecheckBox.Checked;
				}
			}
			catch { }
		}
		private void chanalarmenablecheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the channel alarm enable flag.
					DataChart.Channels.Channel[chan].AlarmEnable = chanalarmenablecheckBox.Checked;
				}
			}
			catch { }
		}
		#endregion

		#region More Events that trigger when the respective text or control changes

		private void pttagtextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Trimming means leading and trailing spaces are never stored in the tag.
					DataChart.Channels.Channel[chan].Tag = pttagtextBox.Text.Trim();   // New Entry

				}
			}
			catch { }
		}
		private void engunitstextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Also receives "°F" or "°C" when the type handler sets this box's text.
					DataChart.Channels.Channel[chan].EngUnits = engunitstextBox.Text.Trim();
				}
			}
			catch { }
		}

        // This is the channel that was setup for display, alarm and anything else

		private void decpointcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// The decimal-point combo's index is stored directly as the field size byte,
					// so list order decides the stored number.
					DataChart.Channels.Channel[chan].Point.FieldSize = (byte)decpointcomboBox.SelectedIndex;
				}
			}
			catch { }
		}

        // ************************************************
        // Action occur when pencolor select button clicked
        // ************************************************

		private void pencolorpictureBox_Click(object sender, EventArgs e)
		{
            // Display windows color dialog control //

			ColorDialog cd = new ColorDialog();
			// Full-open lets the user define custom colors; the help button is shown on the
			// dialog.
			cd.AllowFullOpen = true;
			cd.ShowHelp = true;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                int chan = chancomboBox.SelectedIndex;
                // The channel is checked only after the dialog closes, so a color picked while no
                // channel is selected is discarded and the panel is not changed either.
                if (chan > -1)
                {
                    DataChart.Channels.Channel[chan].PenColor = cd.Color;
                    // The preview panel is updated only together with the model, which keeps the
                    // two in step.
                    pencolorpanel.BackColor = cd.Color;
                }
            }

            // Cleanup //

            cd.Dispose();
            cd = null;

        }                                               // end: pencolorpictureBox_Click


        // **************************************************
        // Action occur when backcolor select button clicked
        // **************************************************

		private void backcolorpictureBox_Click(object sender, EventArgs e)
		{
			// Display windows color dialog control //

			ColorDialog cd = new ColorDialog();
			cd.AllowFullOpen = true;
			cd.ShowHelp = true;
			
            // Same flow as the pen color: only OK with a selected channel stores the color and
            // repaints the preview.
            if (cd.ShowDialog() == DialogResult.OK)
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					DataChart.Channels.Channel[chan].BackColor = cd.Color;
                    backcolorpanel.BackColor = cd.Color;
				}
			}

			// Cleanup //

			cd.Dispose();
			cd = null;
		}										// end: backcolorpictureBox_Click

		#endregion

        // *****************************************************
        // Action occur when Unit Tag text is edited and changed
        // *****************************************************

		private void unittagtextBox_TextChanged(object sender, EventArgs e)
		{
			// Recorder-wide setting: it needs no channel selection and has no try/catch, and only
			// the trimmed text is stored.
			DataChart.System.RecorderUnitTag = unittagtextBox.Text.Trim();
		}

		private void dateformatcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (dateformatcomboBox.SelectedIndex > -1)
				{
					// Stores both the index and the item's text; the text is kept as the date
					// format string.
					DataChart.System.DateFormatIndex = dateformatcomboBox.SelectedIndex;
					DataChart.System.DateFMT = dateformatcomboBox.Items[dateformatcomboBox.SelectedIndex].ToString();
				}
			}
			catch { }
		}

		private void hrformatcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// In .NET format strings HH is the 24-hour clock and hh the 12-hour clock; the leading
			// space is part of each stored format.
			DataChart.System.Hr24FMT = hrformatcheckBox.Checked;
			if (hrformatcheckBox.Checked)
				DataChart.System.TimeFMT = " HH:mm:ss";				// 24hr message
			else
				DataChart.System.TimeFMT = " hh:mm:ss";				// 12hr message
		}                               // end: hrformatcheckBox

		private void hzrejectcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Recorder-wide flag taken straight from the check box.
			DataChart.System._50_60HzReject = hzrejectcheckBox.Checked;
		}

		private void mouseptenablecheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Recorder-wide flag taken straight from the check box.
			DataChart.System.UseMousePoint = mouseptenablecheckBox.Checked;
		}

		private void amboffsetcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (amboffsetcomboBox.SelectedIndex > -1)
				{
					// The index is saved before the switch, so it is stored even for indexes that
					// fall to the default case.
					DataChart.System.AmbTempCompIndex = amboffsetcomboBox.SelectedIndex;
				
                    // Index i stands for (6 - i) × 0.9 °F, from +5.4 at 0 to -5.4 at 12. With
                    // degcheckBox unchecked, F is that value and C is F / 1.8; for example, index
                    // 1 gives F 4.5 and C 2.5. With degcheckBox checked, both are divided by 1.8
                    // again, giving 2.5 and 1.389. The result depends on degcheckBox at the moment
                    // the index changes and is not recomputed when that box changes later.
                    switch (amboffsetcomboBox.SelectedIndex)
					{
						case 0:																			// 5.4°F
							// Checked branch: 5.4 / 1.8 gives 3.0, and 3.0 / 1.8 gives about
							// 1.6667, stored as 1.6668.
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = 3.0f;
								DataChart.System.AmbientTempCorrectionC = 1.6668f;			
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = 5.4f;
								DataChart.System.AmbientTempCorrectionC = 3.0f;			
							}
							break;

						case 1:																			// 4.5°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = 2.5f;
								DataChart.System.AmbientTempCorrectionC = 1.389f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = 4.5f;
								DataChart.System.AmbientTempCorrectionC = 2.5f;
							}
							break;

						case 2:																			// 3.6°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = 2;
								DataChart.System.AmbientTempCorrectionC = 1.1112f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = 3.6f;
								DataChart.System.AmbientTempCorrectionC = 2.0f;
							}
							break;

						case 3:																			// 2.7°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = 1.5f;
								DataChart.System.AmbientTempCorrectionC = 0.8334f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = 2.7f;
								DataChart.System.AmbientTempCorrectionC = 1.5f;
							}
							break;

						case 4:																			// 1.8°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = 1;
								DataChart.System.AmbientTempCorrectionC = 0.5556f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = 1.8f;
								DataChart.System.AmbientTempCorrectionC = 1.0f;
							}
							break;

						case 5:																			// 0.9°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = 0.5f;
								DataChart.System.AmbientTempCorrectionC = 0.2778f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = 0.9f;
								DataChart.System.AmbientTempCorrectionC = 0.5f;
							}
							break;

						case 6:																			// 0°F
							// Zero correction is the same in either unit, so this case does not
							// read degcheckBox.
							DataChart.System.AmbientTempCorrectionF = 0f;
							DataChart.System.AmbientTempCorrectionC = 0f;
							break;

						case 7:																			// - 0.9°F	
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = -0.5f;
								DataChart.System.AmbientTempCorrectionC = -0.2778f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = -0.9f;
								DataChart.System.AmbientTempCorrectionC = -0.5f;
							}
							break;

						case 8:																			// - 1.8°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = -1;
								DataChart.System.AmbientTempCorrectionC = -0.5556f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = -1.8f;
								DataChart.System.AmbientTempCorrectionC = -1;
							}
							break;

						case 9:																			// - 2.7°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = -1.5f;
								DataChart.System.AmbientTempCorrectionC = -0.8334f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = -2.7f;
								DataChart.System.AmbientTempCorrectionC = -1.5f;
							}
							break;

						case 10:																			// - 3.6°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = -2;
								DataChart.System.AmbientTempCorrectionC = -1.1112f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = -3.6f;
								DataChart.System.AmbientTempCorrectionC = -2.0f;
							}
							break;

						case 11:																			// - 4.5°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = -2.5f;
								DataChart.System.AmbientTempCorrectionC = -1.389f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = -4.5f;
								DataChart.System.AmbientTempCorrectionC = -2.5f;
							}
							break;

						case 12:																			// - 5.4°F
							if (degcheckBox.Checked)
							{
								DataChart.System.AmbientTempCorrectionF = -3.0f;
								DataChart.System.AmbientTempCorrectionC = -1.6668f;
							}
							else
							{
								DataChart.System.AmbientTempCorrectionF = -5.4f;
								DataChart.System.AmbientTempCorrectionC = -3.0f;
							}
							break;

						// Any index above 12 also gives zero correction.
						default:																		// default - 0°F
							DataChart.System.AmbientTempCorrectionF = 0f;
							DataChart.System.AmbientTempCorrectionC = 0f;
							break;

					}
				}
			}
			catch { }
		}

		private void ambdegcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Stores whether the ambient temperature is given in °F.
			DataChart.System.AmbientTempInF = ambdegcheckBox.Checked;
		}

		private void bklightenablecheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Stores the backlight enable flag.
			DataChart.System.BackLightEnable = bklightenablecheckBox.Checked;
		}

		private void bklighttimeoutcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (bklighttimeoutcomboBox.SelectedIndex > -1)
				{
					// Only the timeout's list index is stored, not a time value.
					DataChart.System.BackLightTimeoutIndex = bklighttimeoutcomboBox.SelectedIndex;
				}
			}
			catch { }
		}

		private void mainbkcolorpictureBox_Click(object sender, EventArgs e)
		{
			// Display windows color dialog control //

			ColorDialog cd = new ColorDialog();
			cd.AllowFullOpen = true;
			cd.ShowHelp = true;
			
			if (cd.ShowDialog() == DialogResult.OK)
			{
				// Recorder-wide color: unlike the channel colors, no channel selection is needed.
				DataChart.System.MainBackground = cd.Color;
                mainbkcolorpanel.BackColor = cd.Color;
			}

			// Cleanup //

			cd.Dispose();
			cd = null;
		}

		private void bklightleveltrackBar_Scroll(object sender, EventArgs e)
		{
			// Scroll is raised by mouse or keyboard movement of the slider, not when Value is set
			// in code, so code that sets the slider must also set this field.
			DataChart.System.BackLightLevel = bklightleveltrackBar.Value;
		}

		private void displayleveltrackBar_Scroll(object sender, EventArgs e)
		{
			// Same as the backlight slider: only user movement updates the stored level.
			DataChart.System.DisplayLightLevel = displayleveltrackBar.Value;
		}

		#region Moving Average Parameter Changes

		/// <summary>
		/// Converts the days, hours and minutes controls to total minutes, divides by 1440 and
		/// shows the result with no decimals, with a floor of 1. For example, 3 days 18 hours is
		/// 5400 minutes, which gives 3.75 and shows "4". Ninety minutes gives 0.0625, which is
		/// raised to 1.
		/// </summary>
		private void CalcInterval()
		{
			// Days part is (1440 minutes * number of Days) 
			// Hours portion is 60 * number of hours
			// Then add Minutes //

			float samples = (((float)daysrollingnumericUpDown.Value * 1440.0f) + ((float)hourrollingnumericUpDown.Value * 60.0f) +
									(float)minuterollingnumericUpDown.Value);

			// Compute the number of channel samples occuring //

			samples /= 1440.0f;

			// Ensure the sample interval is at least 1 //

			if (samples < 1.0f)
				samples = 1.0f;

			// "F0" rounds to a whole number; the text box is the only output, and no channel field
			// is set here.
			movsampleintvltextBox.Text = samples.ToString("F0");
		}

		/// <summary>
		/// Shared by the days, hours and minutes controls and told apart by the sender's Name.
		/// CalcInterval runs first and outside the channel check, so the interval text updates even
		/// with no channel selected.
		/// </summary>
		private void minuterollingnumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// User is requesting moving average intervals be changed //

			CalcInterval();

			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// A sender that is not a NumericUpDown makes this cast throw, and the catch
					// drops the update.
					NumericUpDown nb = (NumericUpDown)sender;
                    string strname = nb.Name;

					// Determined if Adjust Days, Hours or Minutes //

                    if (strname == "daysrollingnumericUpDown")
					{
                        // Days and RollAvgDays get the same value. Converting a decimal above 255
                        // to byte throws, and the catch then leaves both fields unchanged.
                        DataChart.Channels.Channel[chan].Point.MovingAvg.Days =
										(byte)daysrollingnumericUpDown.Value;
                        DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgDays =
                                        (byte)daysrollingnumericUpDown.Value;
					}
					
                    else if (strname == "hourrollingnumericUpDown")
					{
                        DataChart.Channels.Channel[chan].Point.MovingAvg.Hours =
								(byte)hourrollingnumericUpDown.Value ;
                        DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgHours =
                                (byte)hourrollingnumericUpDown.Value;
					}
					else
					{
                        // Any sender not named as the days or hours control lands here and writes
                        // the minute values.
                        DataChart.Channels.Channel[chan].Point.MovingAvg.Minutes =
								    (byte)minuterollingnumericUpDown.Value ;
                        DataChart.Channels.Channel[chan].Point.MovingAvg.RollAvgMinutes =
                                (byte)minuterollingnumericUpDown.Value;
					}
				}
			}
			catch { }
		}

		private void extresetcheckBox_CheckStateChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the external reset flag for the moving average.
					DataChart.Channels.Channel[chan].Point.MovingAvg.ExtReset = extresetcheckBox.Checked;
				}
			}
			catch { }
		}

		private void resetpointcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the reset point as the combo's list index.
					DataChart.Channels.Channel[chan].Point.MovingAvg.ResetPointIndex = resetpointcomboBox.SelectedIndex;
				}
			}
			catch { }
		}

		private void movresetsyncdateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the full picker value as the reset start time.
					DataChart.Channels.Channel[chan].Point.MovingAvg.ResetStart = movresetsyncdateTimePicker.Value ;
				}
			}
			catch { }
		}

		private void movbaseptcomboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the base point as the combo's index cast to a byte.
					DataChart.Channels.Channel[chan].Point.MovingAvg.BasePoint = (byte)movbaseptcomboBox.SelectedIndex;
				}
			}
			catch { }
		}

		private void movsynenablecheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the flag that turns the reset start time on.
					DataChart.Channels.Channel[chan].Point.MovingAvg.ResetStartEnable  = movsynenablecheckBox.Checked;
				}
			}
			catch { }
		}

		private void movresetprintcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the print-on-reset flag.
					DataChart.Channels.Channel[chan].Point.MovingAvg.ResetPrint = movresetprintcheckBox.Checked;
				}
			}
			catch { }
		}

		private void movpowerupcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				int chan = chancomboBox.SelectedIndex;
				if (chan > -1)
				{
					// Stores the reset-on-power-up flag.
					DataChart.Channels.Channel[chan].Point.MovingAvg.PwrUpReset = movpowerupcheckBox.Checked;
				}
			}
			catch { }
		}

		#endregion

        #region Series of Methods and data that perform user entry error and synchronization

        // ***********************************
        // User entered a BTU Per Gallon value
        // ***********************************

        private void btudensitytextBox_Leave(object sender, EventArgs e)
        {
            // Only a truly empty string is caught; text of spaces or a non-number passes. Focus
            // sends the user back to the box after the message.
            if (btudensitytextBox.Text == "")                                       // Density can't be empty
            {
                MessageBox.Show("Must Ender Density");
                btudensitytextBox.Focus();
            }
        }

        #endregion
    }			// end: public partial class MainForm : Form
}				// end: namespace Navigator6000
