/*
 * Copies edits made on the settings tabs of the main form into the shared DataChart model, and
 * loads stored values back into the controls. Most handlers first read an index from a selector
 * combo box and do nothing while it is -1, then write one field of the selected channel, alarm or
 * user. Alarms sit in one flat array with five entries per channel, so each alarm handler computes
 * chan * 5 + number. Several handlers serve more than one control and branch on the sender's Name.
 * In many handlers, parse and index errors are caught and ignored, which leaves the stored value
 * as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Management;


namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region BTU Form Controls

        /// <summary>
        /// Stores which channel index supplies the flow reading for the BTU settings of the channel
        /// selected in chancomboBox.
        /// </summary>
        private void btuflowcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                // With no channel selected (-1), nothing is checked or stored.
                if (ChanIndex > -1)
                {
                    // The flow input must be a channel other than the supply temperature, the
                    // return temperature and the channel being edited. Example: when editing index
                    // 2 with supply 0 and return 1, a choice of 0, 1 or 2 is refused and a choice
                    // of 3 is stored.
                    if (btuflowcomboBox.SelectedIndex == btusupplytempcomboBox.SelectedIndex || btuflowcomboBox.SelectedIndex == btureturntempcomboBox.SelectedIndex || btuflowcomboBox.SelectedIndex == ChanIndex)
                    {
                        MessageBox.Show("Must select separate chan for flow");
                        // Restores the last accepted index so the box and the stored FlowChan stay
                        // in step; m_BTUFlowPreIndex moves only after a successful store below.
                        btuflowcomboBox.SelectedIndex = m_BTUFlowPreIndex;
                        return;
                    }
                    else
                    {
                        DataChart.Channels.Channel[ChanIndex].Point.BTU.FlowChan = btuflowcomboBox.SelectedIndex;
                        m_BTUFlowPreIndex = btuflowcomboBox.SelectedIndex;
                    }
                }
            }
            catch
            {}
        }

        
        /// <summary>
        /// Stores the supply temperature channel for the selected channel's BTU settings. A choice
        /// equal to the return channel or to the edited channel itself is refused, and the box
        /// reverts to m_BTUSupplyPreIndex.
        /// </summary>
        private void btusupplytempcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    // The comparison is index to index, so two boxes that both have no selection
                    // (-1) also count as equal and are refused.
                    if (btusupplytempcomboBox.SelectedIndex == btureturntempcomboBox.SelectedIndex)
                    {
                        MessageBox.Show("Must select separate channels for supply and return");
                        btusupplytempcomboBox.SelectedIndex = m_BTUSupplyPreIndex;
                        return;
                    }
                    if (btusupplytempcomboBox.SelectedIndex == ChanIndex)
                    {
                        MessageBox.Show("Must select other channel for supply");
                        btusupplytempcomboBox.SelectedIndex = m_BTUSupplyPreIndex;
                        return;
                    }
                    else
                    {
                        // Only a choice that passed both checks reaches InputTempChan, and the
                        // remembered index moves with it so that a later refusal can revert to it.
                        DataChart.Channels.Channel[ChanIndex].Point.BTU.InputTempChan = btusupplytempcomboBox.SelectedIndex;
                        m_BTUSupplyPreIndex = btusupplytempcomboBox.SelectedIndex;
                    }
                }
            }
            catch
            { }
        }

        
        /// <summary>
        /// Stores the return temperature channel. This handler compares the choice only with the
        /// edited channel; it does not compare it with the supply box.
        /// </summary>
        private void btureturntempcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    if (btureturntempcomboBox.SelectedIndex == ChanIndex)
                    {
                        MessageBox.Show("Must select other channel for return");
                        btureturntempcomboBox.SelectedIndex = m_BTUReturnPreIndex;
                        return;
                    }
                    else
                    {
                        DataChart.Channels.Channel[ChanIndex].Point.BTU.OutputTempChan = btureturntempcomboBox.SelectedIndex;
                        m_BTUReturnPreIndex = btureturntempcomboBox.SelectedIndex;
                    }
                }
            }
            catch
            { }
        }

        
        /// <summary>
        /// Filters keystrokes for a numeric text box. Digits and backspace pass, a decimal point
        /// passes only if the text has none yet, and a minus sign passes only while the trimmed
        /// text is at most one character long. Setting e.Handled drops the key before it reaches
        /// the box.
        /// </summary>
        private void btudensitytextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            string name;

            try
            {
                if (e.KeyChar == '.')
                {
                    str = ((TextBox)sender).Text.Trim();
                    // Splitting on '.' gives two or more parts exactly when the text already holds
                    // a point. Example: "1.5" gives two parts, so a second point is dropped, while
                    // "15" gives one part and the early return accepts the key.
                    String[] s = str.Split('.');
                    if (s.Length >= 2)
                        e.Handled = true;
                    else
                        return;
                }
                name = ((TextBox)sender).Name;
                if (e.KeyChar == '-')
                {
                    str = ((TextBox)sender).Text.Trim();
                    // Example: empty text or a single character lets '-' through, while "12" has
                    // length 2 and the minus is dropped. The test is on length only, not on where
                    // the cursor is.
                    if (str.Length > 1)
                        e.Handled = true;
                    else
                        return;
                }
                else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
                    e.Handled = true;
            }
            catch
            { }
        }

        
        /// <summary>
        /// Parses the density text on every change. Text that is not a whole number, such as an
        /// empty box or a lone "-" while typing, throws in float.Parse, and the stored Density
        /// keeps its previous value.
        /// </summary>
        private void btudensitytextBox_TextChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    DataChart.Channels.Channel[ChanIndex].Point.BTU.Density = float.Parse(btudensitytextBox.Text);
                }
            }
            catch
            { }
        }

        
        /// <summary>
        /// Reference pressure and reference temperature are kept in the model as raw text, with any
        /// content accepted; they are parsed only when the calibration button computes a density.
        /// </summary>
        private void btupressuretextBox_TextChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    DataChart.Channels.Channel[ChanIndex].Point.BTU.RefPressure = btupressuretextBox.Text;
                }
            }
            catch
            { }
        }

        
        private void btureftemptextBox_TextChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    DataChart.Channels.Channel[ChanIndex].Point.BTU.RefTemp = btureftemptextBox.Text;
                }
            }
            catch
            { }
        }

        
        /// <summary>
        /// Index 1 clears degFcheckBox, and every other index sets it, including -1 for no
        /// selection. The calibration reads that check box to decide whether the reference
        /// temperature is converted from Fahrenheit.
        /// </summary>
        private void btudegcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (btudegcomboBox.SelectedIndex == 1)
                degFcheckBox.Checked = false;
            else
                degFcheckBox.Checked = true;
        }

        
        /// <summary>
        /// Stores the unit's display text, not its index. With no selection, Items[-1] throws and
        /// the catch leaves Units unchanged.
        /// </summary>
        private void btuenergyunitcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    DataChart.Channels.Channel[ChanIndex].Point.BTU.Units = btuenergyunitcomboBox.Items[btuenergyunitcomboBox.SelectedIndex].ToString();
                }
            }
            catch
            { }
        }

        
        /// <summary>
        /// The density unit is not stored here. btucalbtn_Click reads btudunitcomboBox when it
        /// computes a density, so changing the unit does not rescale a density already in the box.
        /// </summary>
        private void btudunitcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        
        /// <summary>
        /// As with the energy unit, the flow unit is stored as the text of the chosen entry.
        /// </summary>
        private void btuflowunitcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ChanIndex;

            try
            {
                ChanIndex = chancomboBox.SelectedIndex;
                if (ChanIndex > -1)
                {
                    DataChart.Channels.Channel[ChanIndex].Point.BTU.FlowUnits = btuflowunitcomboBox.Items[btuflowunitcomboBox.SelectedIndex].ToString();
                }
            }
            catch
            { }
        }

        
        /// <summary>
        /// Computes a density for the BTU settings from the reference temperature and pressure
        /// boxes and writes it into the density box to three decimals. Temperature is brought to
        /// degrees Celsius and pressure to psi first. Each failure shows a message and leaves the
        /// density box untouched.
        /// </summary>
        private void btucalbtn_Click(object sender, EventArgs e)
        {
            float temp;
            float pressure;
            string unit;

            temp = 0;
            pressure = 0;
            if (btureftemptextBox.Text == "")
            {
                MessageBox.Show("Must Enter a Temperature");
                return;
            }
            try
            {
                temp = float.Parse(btureftemptextBox.Text);
                // Example: 68 with Fahrenheit checked becomes (68 - 32) * 5 / 9 = 20.
                if (degFcheckBox.Checked)
                    temp = (float)((temp - 32) * 5 / 9);
            }
            catch
            {
                MessageBox.Show("Bad Temperature Value");
                return;
            }
            if (btupressuretextBox.Text == "")
            {
                MessageBox.Show("Must Enter a Pressure");
                return;
            }
            try
            {
                pressure = float.Parse(btupressuretextBox.Text);

            }
            catch
            {
                MessageBox.Show("Bad Pressure Value");
                return;
            }
            // Converts to psi. Example: 1 bar gives 14.50377 psi, and 101.325 kPa gives about
            // 14.696 psi. With psi checked, or with no box checked, the value is taken as psi. The
            // check box handlers below uncheck the other two whenever one is checked, so only one
            // conversion applies.
            if (btubarcheckBox.Checked)
                pressure = (float)(pressure * 14.50377f);
            if (btukpacheckBox.Checked)
                pressure = (float)(pressure / 6.89475f);
            // Pressures below 1 psi, including zero and negatives, are refused before the density
            // formula runs.
            if (pressure < 1)
            {
                MessageBox.Show("Ref Pressure too low");
                return;
            }
            try
            {
                double cal;
                float press;
                double ddum;

                ddum = temp;
                // Water density in kg/m³ as a function of temperature in °C, from a widely used
                // empirical fit. Example at 20: (20 - 3.9863)² ≈ 256.44 and (20 + 288.9414) /
                // (508929.2 * 88.12963) ≈ 6.888e-6, so cal ≈ 1000 * (1 - 0.0017664) ≈ 998.23.
                cal = 1000 * (1 - (ddum + 288.9414) / (508929.2 * (ddum + 68.12963)) * Math.Pow(ddum - 3.9863, 2));
                // Adds a linear correction of 0.000193 per psi above 14.7 psi. At 14.7 psi it adds
                // nothing; at 114.7 psi it adds 0.0193.
                press = (pressure - 14.7f) * 0.000193f;
                cal = cal + press;

                // With no density unit selected, Items[-1] throws and the catch below reports bad
                // values. Any unit text other than the three listed leaves the kg/m³ figure as it
                // is. Example from 998.23: lb/ft3 gives about 62.31, g/cm3 gives 0.998, and lb/gal
                // gives about 8.285.
                unit = btudunitcomboBox.Items[btudunitcomboBox.SelectedIndex].ToString();
                if (unit == "lb/ft3")
                    cal = cal * 0.06242;
                else if (unit == "g/cm3")
                    cal = cal / 1000;
                else if (unit == "lb/gal")
                    cal = cal * 0.00830;

                // The density reaches the model only through this box's text, which
                // btudensitytextBox_TextChanged parses into Density.
                btudensitytextBox.Text = cal.ToString("f3");
            }
            catch
            {
                MessageBox.Show("Bad Temp/Pressure Values");
                return;
            }
        }

        
        /// <summary>
        /// Checking one of psi, bar or kPa unchecks the other two. Unchecking does nothing, so all
        /// three can end up clear, and the calibration then treats the pressure as psi.
        /// </summary>
        private void btupsicheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (btupsicheckBox.Checked)
            {
                btubarcheckBox.Checked = false;
                btukpacheckBox.Checked = false;
            }
        }

        
        private void btubarcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (btubarcheckBox.Checked)
            {
                btupsicheckBox.Checked = false;
                btukpacheckBox.Checked = false;
            }
        }

        
        private void btukpacheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (btukpacheckBox.Checked)
            {
                btupsicheckBox.Checked = false;
                btubarcheckBox.Checked = false;
            }
        }
        #endregion

        #region Network Tab Events

        
        /// <summary>
        /// Each network handler copies its control's value into DataChart.Network on every change,
        /// with no format check. An address, account, password or server is stored exactly as
        /// typed, even while it is only partly typed.
        /// </summary>
        private void emailfromtextBox_TextChanged(object sender, EventArgs e)
        {
            DataChart.Network.EmailFrom = emailfromtextBox.Text;
        }

        
        private void emailtotextBox_TextChanged(object sender, EventArgs e)
        {
            DataChart.Network.EmailTo = emailtotextBox.Text;
        }

        
        private void smtpiptextBox_TextChanged(object sender, EventArgs e)
        {
            DataChart.Network.SMTPip = smtpiptextBox.Text;
        }

        
        private void smtpidtextBox_TextChanged(object sender, EventArgs e)
        {
            DataChart.Network.SMTPid = smtpidtextBox.Text;
        }

        
        private void smtppwtextBox_TextChanged(object sender, EventArgs e)
        {
            DataChart.Network.SMTPpw = smtppwtextBox.Text;
        }

        
        private void ntpiptextBox_TextChanged(object sender, EventArgs e)
        {
            DataChart.Network.NTPip = ntpiptextBox.Text;
        }

        
        private void ntpenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DataChart.Network.NtpEnable = ntpenablecheckBox.Checked;
        }
        #endregion

        #region Alarm Tab Events

        
        /// <summary>
        /// Loads the alarm chosen by alarmcomboBox (0 to 4) on the channel chosen by
        /// alarmchancomboBox into the detail controls.
        /// </summary>
        private void alarmcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Num;
            int chan;
            int index;

            try
            {
                Num = alarmcomboBox.SelectedIndex;
                // Nothing loads until both an alarm number and a channel are chosen; the other
                // per-alarm handlers below make the same check.
                if (Num == -1)
                    return;
                chan = alarmchancomboBox.SelectedIndex;
                if (chan == -1)
                    return;
                // The type list is rebuilt from six entries of the DC6000LangCVT table before the
                // stored type is looked up, so the lookup matches the list's current text.
                alarmtypecomboBox.Items.Clear();
                alarmtypecomboBox.Items.Add(DC6000LangCVT[81]);

                alarmtypecomboBox.Items.Add(DC6000LangCVT[19]);
                alarmtypecomboBox.Items.Add(DC6000LangCVT[20]);
                alarmtypecomboBox.Items.Add(DC6000LangCVT[21]);
                alarmtypecomboBox.Items.Add(DC6000LangCVT[22]);
                alarmtypecomboBox.Items.Add(DC6000LangCVT[23]);

                // Five alarms per channel sit in one flat array. Example: channel index 2 and
                // alarm index 3 give 2 * 5 + 3 = 13.
                index = (chan * 5) + Num;
                alarmenablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
                alarmnotifycheckBox.Checked = DataChart.Alarms.Alarm[index].Notify;
                alarmrecordcheckBox.Checked = DataChart.Alarms.Alarm[index].StartRecord;
                changeratetextBox.Text = DataChart.Alarms.Alarm[index].RateOfChange.ToString("f1");
                // The stored Type is text matched against the rebuilt list. A type not found there
                // (IndexOf returns -1) falls back to the first entry.
                alarmtypecomboBox.SelectedIndex = alarmtypecomboBox.Items.IndexOf(DataChart.Alarms.Alarm[index].Type);
                if (alarmtypecomboBox.SelectedIndex == -1)
                    alarmtypecomboBox.SelectedIndex = 0;
                setpttextBox.Text = DataChart.Alarms.Alarm[index].SetPoint.ToString();
                deadbandtextBox.Text = DataChart.Alarms.Alarm[index].DeadBand.ToString();
                delaytextBox.Text = DataChart.Alarms.Alarm[index].Delay.ToString();
                eventenablecheckBox.Checked = DataChart.Alarms.Alarm[index].EventMsg.Enable;
                eventmsgtextBox.Text = DataChart.Alarms.Alarm[index].EventMsg.Message;
                // Contact is stored as a number and shown as a list position. An index beyond the
                // list makes the SelectedIndex setter throw, and the catch then skips the
                // remaining lines, including the Channel and Number writes below.
                contactcomboBox.SelectedIndex = (int)DataChart.Alarms.Alarm[index].Contact;
                if (contactcomboBox.SelectedIndex == -1)
                    contactcomboBox.SelectedIndex = 0;

                // Stamps the alarm with its 1-based channel and alarm number. Example: channel
                // index 2 and alarm index 3 become Channel 3 and Number 4.
                DataChart.Alarms.Alarm[index].Channel = (byte)(alarmchancomboBox.SelectedIndex + 1);
                DataChart.Alarms.Alarm[index].Number = (byte)(alarmcomboBox.SelectedIndex + 1);
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// Shared by the alarm detail text boxes. It branches on the sender's Name and parses the
        /// trimmed text into the matching field of the current alarm. Text that does not parse,
        /// such as an empty box, throws and the field keeps its old value. Delay is parsed as an
        /// unsigned integer, so a negative or fractional delay is ignored in the same way.
        /// </summary>
        private void changeratetextBox_TextChanged(object sender, EventArgs e)
        {
            int Num;
            int chan;
            int index;
            string name;

            try
            {
                Num = alarmcomboBox.SelectedIndex;
                if (Num == -1)
                    return;
                chan = alarmchancomboBox.SelectedIndex;
                if (chan == -1)
                    return;
                index = (chan*5) + Num;
                name = ((TextBox)sender).Name;

                if (name == "changeratetextBox")
                    DataChart.Alarms.Alarm[index].RateOfChange = float.Parse(((TextBox)sender).Text.Trim());
                else if (name == "setpttextBox")
                {
                    DataChart.Alarms.Alarm[index].SetPoint = float.Parse(((TextBox)sender).Text.Trim());
                    // A new set point is also shown on the summary label for the same alarm
                    // position, so that row updates without a call to FillAlarmSummary.
                    switch (Num)
                    {
                        case 0:
                            alm1setptlabel.Text = ((TextBox)sender).Text.Trim();
                            break;
                        case 1:
                            alm2setpointlabel.Text = ((TextBox)sender).Text.Trim();
                            break;
                        case 2:
                            alm3setpointlabel.Text = ((TextBox)sender).Text.Trim();
                            break;
                        case 3:
                            alm4setpointlabel.Text = ((TextBox)sender).Text.Trim();
                            break;
                        case 4:
                            alm5etpointlabel.Text = ((TextBox)sender).Text.Trim();
                            break;
                    }
                }
                else if (name == "deadbandtextBox")
                    DataChart.Alarms.Alarm[index].DeadBand = float.Parse(((TextBox)sender).Text.Trim());
                else if (name == "delaytextBox")
                    DataChart.Alarms.Alarm[index].Delay = uint.Parse(((TextBox)sender).Text.Trim());
                else if (name == "eventmsgtextBox")
                    DataChart.Alarms.Alarm[index].EventMsg.Message = ((TextBox)sender).Text.Trim();
            }
            catch
            { }
        }

        
        /// <summary>
        /// The master enable, mute and notify switches are held on DataChart.Alarms itself rather
        /// than on any single alarm, and they are stored as soon as they are toggled.
        /// </summary>
        private void masterEnablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DataChart.Alarms.MasterEnable = masterEnablecheckBox.Checked;
        }

        
        private void alarmMutecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DataChart.Alarms.AlarmMute = alarmMutecheckBox.Checked;
        }

        
        private void almnotifycheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DataChart.Alarms.NotifyEnable = almnotifycheckBox.Checked;
        }

        
        /// <summary>
        /// Shared by the alarm detail check boxes in the same way as the text box handler: the
        /// sender's Name picks which field of alarm chan * 5 + Num receives the check state.
        /// </summary>
        private void alarmenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int Num;
            int chan;
            int index;
            string name;

            try
            {
                Num = alarmcomboBox.SelectedIndex;
                if (Num == -1)
                    return;
                chan = alarmchancomboBox.SelectedIndex;
                if (chan == -1)
                    return;
                index = (chan * 5) + Num;
                name = ((CheckBox)sender).Name;

                if (name == "alarmenablecheckBox")
                {
                    DataChart.Alarms.Alarm[index].Enable = ((CheckBox)sender).Checked;
                    // Mirrors the new enable state onto the summary check box for the same alarm
                    // position.
                    switch (Num)
                    {
                        case 0:
                            alm1enablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
                            break;
                        case 1:
                            alm2enablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
                            break;
                        case 2:
                            alm3enablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
                            break;
                        case 3:
                            alm4enablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
                            break;
                        case 4:
                            alm5enablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
                            break;
                    }
                }
                else if (name == "alarmnotifycheckBox")
                    DataChart.Alarms.Alarm[index].Notify = ((CheckBox)sender).Checked;
                else if (name == "alarmrecordcheckBox")
                    DataChart.Alarms.Alarm[index].StartRecord = ((CheckBox)sender).Checked;
                else if (name == "eventenablecheckBox")
                    DataChart.Alarms.Alarm[index].EventMsg.Enable = ((CheckBox)sender).Checked;
            }
            catch
            { }
        }

        
        /// <summary>
        /// The contact list position is stored directly as the Contact number;
        /// alarmcomboBox_SelectedIndexChanged casts it back when the alarm is loaded.
        /// </summary>
        private void contactcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Num;
            int chan;
            int index;

            try
            {
                Num = alarmcomboBox.SelectedIndex;
                if (Num == -1)
                    return;
                chan = alarmchancomboBox.SelectedIndex;
                if (chan == -1)
                    return;
                index = (chan * 5) + Num;
                DataChart.Alarms.Alarm[index].Contact = (uint)contactcomboBox.SelectedIndex;
            }
            catch
            { }
        }
        #endregion

        #region Language Events

        
        /// <summary>
        /// Rebuilds the language list each time it opens, skipping empty names. It then reselects
        /// the previously selected name if that name is still present; otherwise the list opens
        /// with nothing selected.
        /// </summary>
        private void languagecomboBox_DropDown(object sender, EventArgs e)
        {
            string oldname;
            int num;

            try
            {
                oldname = (string)languagecomboBox.SelectedItem;
                languagecomboBox.Items.Clear();
                num = 0;
                while (num < DC6000LangNames.Length)
                {
                    if (DC6000LangNames[num] != "")
                        languagecomboBox.Items.Add(DC6000LangNames[num]);
                    num++;
                }
                num = 0;
                while (num < DC6000LangNames.Length)
                {
                    if (DC6000LangNames[num] == oldname)
                    {
                        languagecomboBox.SelectedIndex = languagecomboBox.Items.IndexOf(oldname);
                        break;
                    }
                    num++;
                }
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// The chosen language is kept in slot 0 of DataChart.Languages. The box's display text is
        /// stored, not its index.
        /// </summary>
        private void languagecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataChart.Languages.Language[0].Name = languagecomboBox.Text;
            }
            catch
            { }
        }
        #endregion

        #region Unit Events

        /// <summary>
        /// Each step down the list adds 30000 to a base of 60000. Index 0 stores 60000, index 1
        /// stores 90000, and index 4 stores 180000. With no selection the value is left unchanged.
        /// </summary>
        private void menutimeoutcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(menutimeoutcomboBox.SelectedIndex > -1)
             DataChart.System.WinTimout = (menutimeoutcomboBox.SelectedIndex * 30000) + 60000;
        }
        #endregion

        #region Password Events

        
        /// <summary>
        /// Finds the user whose UserId equals the selected list entry and copies that entry into
        /// the edit fields. The Name field holds the password text, which is why it fills
        /// userpwtextBox. The old-password box is cleared afterwards, so an update that changes the
        /// password needs it typed again.
        /// </summary>
        private void userlistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;
            int num;

            num = DataChart.MaxLimits.maxPasswords;
            try
            {
                for (i = 0; i < num; i++)
                {
                    if (DataChart.Passwords.Password[i].UserId == userlistBox.Items[userlistBox.SelectedIndex].ToString())
                    {
                        userpwtextBox.Text = DataChart.Passwords.Password[i].Name;
                        useractivecheckBox.Checked = DataChart.Passwords.Password[i].Enable;
                        // Level and AutoLogoutIndex are used directly as list positions. A value
                        // past the end of either list throws, and the catch leaves the later
                        // fields and the old-password box unchanged.
                        userlevelcomboBox.SelectedIndex = (int)DataChart.Passwords.Password[i].Level;
                        userexpiredateTimePicker.Value = DataChart.Passwords.Password[i].ExpDate;
                        useridtextBox.Text = DataChart.Passwords.Password[i].UserId;
                        userautologoutcomboBox.SelectedIndex = DataChart.Passwords.Password[i].AutoLogoutIndex;
                        break;
                    }
                }
                useroldpwtextBox.Text = "";
            }
            catch 
            { }
        }

        
        /// <summary>
        /// Adds a new user after several checks: the list must not be full; password, id, level and
        /// auto-logout must be set; the password must have at least five characters; and the expiry
        /// must lie in the future. An id that already exists is instead handed to
        /// userupdatebtn_Click after a Yes/No prompt.
        /// </summary>
        private void useraddbtn_Click(object sender, EventArgs e)
        {
            int i;
            int num;
            bool updateit;
            int index;

            updateit = false;
            index = -1;
            num = DataChart.MaxLimits.maxPasswords;
            // Example: with maxPasswords 10 and ten names already listed, 11 > 10 and the add is
            // refused.
            if ((userlistBox.Items.Count + 1) > num)
            {
                MessageBox.Show("Too many users");
                return;
            }
            if (userpwtextBox.Text == "")
            {
                MessageBox.Show("Must enter a Valid Password");
                return;
            }
            if (useridtextBox.Text == "")
            {
                MessageBox.Show("Must enter a Valid UserId");
                return;
            }
            if (userpwtextBox.Text.Length < 5)
            {
                MessageBox.Show("Id must be min 5 digits");
                
                return;
            }
            if (userlevelcomboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please choose a valid user level");
                return;
            }
            if (userautologoutcomboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please choose a valide auto logout");
                return;
            }
            for (i = 0; i < num; i++)
            {
                if (DataChart.Passwords.Password[i].UserId == useridtextBox.Text)
                {
                    updateit = true;
                    index = i;
                    if (MessageBox.Show("User Exists. Update?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        return;
                    userupdatebtn_Click(sender, e);
                    return;
                }
            }
            // The picker's value, time included, must be later than midnight today; any date
            // before today is refused.
            if (userexpiredateTimePicker.Value <= DateTime.Today)
            {
                MessageBox.Show("passw expired today");
                return;
            }
          

            // The new password must be typed a second time in ConfirPasswordDlg. The dialog is
            // disposed whether or not the two entries match.
            ConfirPasswordDlg confirPassword = new ConfirPasswordDlg();
            confirPassword.confirPasstextBox.Text = "";
            confirPassword.ShowDialog();
            if (userpwtextBox.Text != confirPassword.confirPasstextBox.Text)
            {
                MessageBox.Show("Password does not match");
                confirPassword.Dispose();
                confirPassword = null;
                return;
            }
            confirPassword.Dispose();
            confirPassword = null;


            // The new user takes the first slot whose UserId is empty, and the list box entry is
            // added only when such a slot exists. If every slot is in use, nothing is stored and
            // the fields are not cleared.
            for (i = 0; i < num; i++)
            {
                if (DataChart.Passwords.Password[i].UserId == "")
                {
                    if (!updateit)
                        userlistBox.Items.Add(useridtextBox.Text);
                    else
                        i = index;
                    DataChart.Passwords.Password[i].Name = userpwtextBox.Text;
                    DataChart.Passwords.Password[i].UserId = useridtextBox.Text;
                    if (useractivecheckBox.Checked)
                        DataChart.Passwords.Password[i].Enable = true;
                    else
                        DataChart.Passwords.Password[i].Enable = false;
                    DataChart.Passwords.Password[i].Level = (byte)userlevelcomboBox.SelectedIndex;
                    DataChart.Passwords.Password[i].ExpDate = userexpiredateTimePicker.Value;
                    DataChart.Passwords.Password[i].AutoLogoutIndex = userautologoutcomboBox.SelectedIndex;
                    userpwtextBox.Text = "";
                    useridtextBox.Text = "";
                    useroldpwtextBox.Text = "";
                    useractivecheckBox.Checked = false;
                    break;
                }
            }
        }

             
        /// <summary>
        /// Changes an existing user found by UserId. A changed password needs the old password and
        /// a second entry in the confirm dialog. When the password is unchanged, the other fields
        /// are updated without those steps.
        /// </summary>
        private void userupdatebtn_Click(object sender, EventArgs e)
        {
            int i;
            int num;
            int index;

            index = -1;
            num = DataChart.MaxLimits.maxPasswords;
            if (userpwtextBox.Text == "")
            {
                MessageBox.Show("Must enter a Valid Password");
                return;
            }
            if (useridtextBox.Text == "")
            {
                MessageBox.Show("Must enter a Valid UserId");
                return;
            }
            if (userpwtextBox.Text.Length < 5)
            {
                MessageBox.Show("pw must be min 5 digits");
                return;
            }
            if (userlevelcomboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please choose a valid user level");
                return;
            }
            if (userautologoutcomboBox.SelectedIndex < 0)
            {
                MessageBox.Show("Please choose a valid user auto logout");
                return;
            }

            for (i = 0; i < num; i++)
            {
                if (DataChart.Passwords.Password[i].UserId == useridtextBox.Text)
                {
                    index = i;
                    break;
                }
            }
            if (index < 0)
            {
                MessageBox.Show("Could not find Name");
                return;
            }
            if (userexpiredateTimePicker.Value <= DateTime.Today)
            {
                MessageBox.Show("passw expired today");
                return;
            }
            // The order of steps matters. First the old-password box must be filled, then the
            // dialog entry must match, and only then is the old password compared with the stored
            // one. Failing any step returns before anything is written.
            if (userpwtextBox.Text != DataChart.Passwords.Password[index].Name)
            {
                if (useroldpwtextBox.Text == "")
                {
                    MessageBox.Show("Old Password is required");
                    return;
                }
                ConfirPasswordDlg confirPassword = new ConfirPasswordDlg();
                confirPassword.confirPasstextBox.Text = "";
                confirPassword.ShowDialog();
                if (userpwtextBox.Text != confirPassword.confirPasstextBox.Text)
                {
                    MessageBox.Show("Password does not match");
                    confirPassword.Dispose();
                    confirPassword = null;
                    return;
                }
                confirPassword.Dispose();
                confirPassword = null;

                if (DataChart.Passwords.Password[index].Name != useroldpwtextBox.Text)
                {
                    MessageBox.Show("Old Password does not match");
                    return;
                }
            }
            i = index;
            DataChart.Passwords.Password[i].Name = userpwtextBox.Text;
            DataChart.Passwords.Password[i].UserId = useridtextBox.Text;
            // The entry in slot 0 keeps its enable flag, level, expiry, retry counter and
            // auto-logout; only its password text and UserId are written.
            if (index != 0)         //Upadtes after the first password
            {
    
                if (useractivecheckBox.Checked)
                    DataChart.Passwords.Password[i].Enable = true;
                else
                    DataChart.Passwords.Password[i].Enable = false;
                // An entry with UserId "Admin" keeps its stored level, and the combo box is set
                // back to show that level.
                if (useridtextBox.Text != "Admin")
                    DataChart.Passwords.Password[i].Level = (byte)userlevelcomboBox.SelectedIndex;
                else
                    userlevelcomboBox.SelectedIndex = (int)DataChart.Passwords.Password[i].Level;
                DataChart.Passwords.Password[i].ExpDate = userexpiredateTimePicker.Value;
                // A successful update resets RetryIndex to 0.
                DataChart.Passwords.Password[i].RetryIndex = 0;
                DataChart.Passwords.Password[i].AutoLogoutIndex = userautologoutcomboBox.SelectedIndex;
            }
            userpwtextBox.Text = "";
            useridtextBox.Text = "";
            useroldpwtextBox.Text = "";
            useractivecheckBox.Checked = false;
        }

        
        /// <summary>
        /// Clears the slot of the user selected in the list and removes that user from the list. A
        /// slot whose UserId is "Admin" is left as it is. The loop stops at the first match in
        /// either case.
        /// </summary>
        private void userdelete_Click(object sender, EventArgs e)
        {
            int i;
            int num;

            num = DataChart.MaxLimits.maxPasswords;
            // Both an id in the edit box and a list selection are required, although the slot is
            // looked up by the list selection alone.
            if (useridtextBox.Text == "" || userlistBox.SelectedIndex < 0)
                return;
            for (i = 0; i < num; i++)
            {
                if (DataChart.Passwords.Password[i].UserId == userlistBox.Items[userlistBox.SelectedIndex].ToString())
                {
                    if (DataChart.Passwords.Password[i].UserId != "Admin")
                    {
                        DataChart.Passwords.Password[i].UserId = "";
                        DataChart.Passwords.Password[i].Name = "";
                        DataChart.Passwords.Password[i].Enable = false;
                        DataChart.Passwords.Password[i].Level = 0;
                        userpwtextBox.Text = "";
                        useridtextBox.Text = "";
                        useractivecheckBox.Checked = false;
                        // The list entry is removed by its position after the slot is cleared, so
                        // the list and the password array keep the same set of users.
                        userlistBox.Items.RemoveAt(userlistBox.SelectedIndex);
                    }
                    break;
                }
            }
            // With no users left, the password-enable check box is unchecked and disabled.
            if (userlistBox.Items.Count == 0)
            {
                pwenablecheckBox.Enabled = false;
                pwenablecheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Stored immediately. userdelete_Click unchecks this box when the last user is removed.
        /// </summary>
        private void pwenablecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DataChart.Passwords.MasterEnable.Enable = pwenablecheckBox.Checked;
        }


        /// <summary>
        /// Stored as the list position, so -1 is stored when nothing is selected.
        /// </summary>
        private void pwretriescomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataChart.Passwords.Retries = pwretriescomboBox.SelectedIndex;
        }
        #endregion

        #region Alarm Setup Events

        
        /// <summary>
        /// Moves the top panel left by the scroll bar value. Example: a Value of 120 puts the panel
        /// at X = -120.
        /// </summary>
        private void contactsetuphScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            contactsetuptoppanel.Location = new Point(-contactsetuphScrollBar.Value, contactsetuptoppanel.Location.Y); 
        }
       
        /// <summary>
        /// Refreshes the five alarm summary rows from alarms 5 * chan through 5 * chan + 4 of the
        /// channel picked in almchannelcomboBox. Example: channel index 1 reads alarms 5 to 9. With
        /// no channel selected, it returns at once.
        /// </summary>
        private void FillAlarmSummary()
        {
            int chan;
            int index;
            chan = almchannelcomboBox.SelectedIndex;
            if (chan < 0)
                return;
            index = 5 * chan;
            alm1typelabel.Text = DataChart.Alarms.Alarm[index].Type;
            alm2typelabel.Text = DataChart.Alarms.Alarm[index + 1].Type;
            alm3typelabel.Text = DataChart.Alarms.Alarm[index + 2].Type;
            alm4typelabel.Text = DataChart.Alarms.Alarm[index + 3].Type;
            alm5typelabel.Text = DataChart.Alarms.Alarm[index + 4].Type;
            alm1setptlabel.Text = DataChart.Alarms.Alarm[index].SetPoint.ToString();
            alm2setpointlabel.Text = DataChart.Alarms.Alarm[index + 1].SetPoint.ToString();
            alm3setpointlabel.Text = DataChart.Alarms.Alarm[index + 2].SetPoint.ToString();
            alm4setpointlabel.Text = DataChart.Alarms.Alarm[index + 3].SetPoint.ToString();
            alm5etpointlabel.Text = DataChart.Alarms.Alarm[index + 4].SetPoint.ToString();
            alm1enablecheckBox.Checked = DataChart.Alarms.Alarm[index].Enable;
            alm2enablecheckBox.Checked = DataChart.Alarms.Alarm[index + 1].Enable;
            alm3enablecheckBox.Checked = DataChart.Alarms.Alarm[index + 2].Enable;
            alm4enablecheckBox.Checked = DataChart.Alarms.Alarm[index + 3].Enable;
            alm5enablecheckBox.Checked = DataChart.Alarms.Alarm[index + 4].Enable;
            // The channel-wide alarm enable comes from the channel record, not from the alarm
            // array.
            almchannelenablecheckBox.Checked = DataChart.Channels.Channel[chan].AlarmEnable;
        }

        
        /// <summary>
        /// Refreshes the summary for the newly selected channel. If the detail panel is open, it
        /// also reloads that panel for the same alarm number on the new channel. Errors here are
        /// shown in a message box rather than ignored.
        /// </summary>
        private void almchannelcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillAlarmSummary();
                // Lets queued window messages run so the refreshed summary is painted before the
                // detail form is filled.
                Application.DoEvents();
                if (configalarmpanel.Visible == true)
                {
                    contactsetupbottompanel.Visible = false;
                    contactsetuphScrollBar.Visible = false;
                    FillDetailAlarmForm(almchannelcomboBox.SelectedIndex, alarmcomboBox.SelectedIndex);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        
        /// <summary>
        /// Opens the detail form for alarm 1 (index 0) of the chosen channel. The button is
        /// disabled and the panel hidden while FillDetailAlarmForm runs, and both are restored
        /// afterwards, so the button cannot be pressed again in the middle of a fill.
        /// </summary>
        private void alm1setupbtn_Click(object sender, EventArgs e)
        {
            try
            {
                alm1setupbtn.Enabled = false;
                configalarmpanel.Visible = false;
                contactsetupbottompanel.Visible = false;
                contactsetuphScrollBar.Visible = false;
                FillDetailAlarmForm(almchannelcomboBox.SelectedIndex, 0);
                configalarmpanel.Visible = true;
                alm1setupbtn.Enabled = true;
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// Same steps as the first setup button, but for alarm index 1; the other setup buttons
        /// differ only in the index they pass.
        /// </summary>
        private void alm2setupbtn_Click(object sender, EventArgs e)
        {
            try
            {
                alm2setupbtn.Enabled = false;
                configalarmpanel.Visible = false;
                contactsetupbottompanel.Visible = false;
                contactsetuphScrollBar.Visible = false;
                FillDetailAlarmForm(almchannelcomboBox.SelectedIndex, 1);
                configalarmpanel.Visible = true;
                alm2setupbtn.Enabled = true;
            }
            catch
            {
            }
        }

        
        private void alm3setupbtn_Click(object sender, EventArgs e)
        {
            try
            {
                alm3setupbtn.Enabled = false;
                configalarmpanel.Visible = false;
                contactsetupbottompanel.Visible = false;
                contactsetuphScrollBar.Visible = false;
                FillDetailAlarmForm(almchannelcomboBox.SelectedIndex, 2);
                configalarmpanel.Visible = true;
                alm3setupbtn.Enabled = true;
            }
            catch
            {
            }
        }

        
        private void alm4setupbtn_Click(object sender, EventArgs e)
        {
            try
            {
                alm4setupbtn.Enabled = false;
                configalarmpanel.Visible = false;
                contactsetupbottompanel.Visible = false;
                contactsetuphScrollBar.Visible = false;
                FillDetailAlarmForm(almchannelcomboBox.SelectedIndex, 3);
                configalarmpanel.Visible = true;
                alm4setupbtn.Enabled = true;
            }
            catch
            {
            }
        }

        
        /// <summary>
        /// Alarm index 4 is the last of the five per channel, matching index + 4 in
        /// FillAlarmSummary.
        /// </summary>
        private void alm5setupbtn_Click(object sender, EventArgs e)
        {
            try
            {
                alm5setupbtn.Enabled = false;
                configalarmpanel.Visible = false;
                contactsetupbottompanel.Visible = false;
                contactsetuphScrollBar.Visible = false;
                FillDetailAlarmForm(almchannelcomboBox.SelectedIndex, 4);
                configalarmpanel.Visible = true;
                alm5setupbtn.Enabled = true;
            }
            catch
            {
            }
        }
        #endregion

    }
}
