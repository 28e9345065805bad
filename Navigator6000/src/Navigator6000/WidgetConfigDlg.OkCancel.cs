/*
 * Validates and closes the widget configuration dialog, and copies the tag that is clicked in
 * serverTreeView into the widget setting being edited. OK checks the alarm setpoints of a large
 * bar or trend widget and closes with DialogResult.OK only if they pass, while Cancel closes with
 * DialogResult.Cancel and no checks. A mouse-up on a leaf tag turns the node's position into a
 * dotted index id (root index, then child indexes) and its text path into a name. It then stores
 * both in a label, scale, min, max or trend channel setting, chosen by WidgetType, the selected
 * setup tab and the text box last clicked (ClickedTextBox). The settings are read from and
 * assigned back to the widget objects' properties, so those objects carry the edits from tree
 * clicks to the validation done by OK.
 */
using System;
using System.Windows.Forms;

namespace Navigator6000
{
    public partial class WidgetConfigDlg : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Any failed check shows an error box and returns, leaving the dialog open. Widget types
        /// other than LargeBar and Trend have no checks and close at once.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            const string errorTitle = "Error";
            MessageBoxButtons messageboxButtons = MessageBoxButtons.OK;
            switch (WidgetType)
            {
                case (int)WidgetConfigDlg.Widget.LargeBar: // bar widget               
                    // Color section 0 must stop no later than section 2 starts, and equal values
                    // pass. For example, a Stop of 80 with a Start of 60 is rejected, while 60 and
                    // 60 is accepted.
                    if (m_barWidget.gaugeLinear.ColorSections[0].Stop > m_barWidget.gaugeLinear.ColorSections[2].Start)
                    {
                        MessageBox.Show("The high alarm setpoint must be higher than the low alarm setpoint.\r\n\r\nPlease check the setpoint.",
                            errorTitle, messageboxButtons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // Returning before DialogResult is set keeps the dialog open so the
                        // setpoint can be corrected.
                        return;
                    }
                    break;
                case (int)WidgetConfigDlg.Widget.Trend: // trend widget
                    // The trend settings come from the widget held by the trend tab control, and
                    // each entry of Channel_S must be cast to Channel_Struct.
                    TrendWidget.Trend_Struct m_trendStruct = m_trendTabCtl.m_trendWidget.Trend_S;
                    for (int i = 0; i < m_trendStruct.Channel_S.Count; i++)
                    {
                        // Stops at the first channel whose low alarm setpoint is above its high
                        // one. Equal setpoints pass, and an empty channel list passes with no
                        // check.
                        if (((TrendWidget.Channel_Struct)m_trendStruct.Channel_S[i]).LAlarmSP > ((TrendWidget.Channel_Struct)m_trendStruct.Channel_S[i]).HAlarmSP)
                        {
                            MessageBox.Show("The high alarm setpoint must be higher than the low alarm setpoint.\r\n\r\nPlease check the alarm setpoint for all channels.");
                            return;
                        }
                    }
                    break;
            }
            // Reached only when every check passed or the widget type has none.
            DialogResult = DialogResult.OK;
            this.Close(); 
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Only the result and the close happen here; values already written into the widget
            // objects by tree clicks are left as they are.
            DialogResult = DialogResult.Cancel;
            this.Close();  
        }

        /// <summary>
        /// Assigns the tag under the mouse to the setting currently being edited. Only leaf nodes
        /// that have a parent count as tags, so a click on a root or on a node with children
        /// changes nothing but the tree selection. Any exception thrown in the body ends the
        /// handler silently through the empty catch.
        /// </summary>
        private void serverTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // i will hold the index of the tag's root node, and j the dotted child index below
                // that root. Together they form ids such as "2.3" or "2.3.1".
                int i = 0;
                string j = "";
                int i1;
                int i2;
                string tagName = "";
                string labelText = "";
                // numLabel is a zero-based index into a widget's Labels array. It stays 0 unless a
                // label is chosen on the labels tab.
                int numLabel = 0;

                // Trend widgets have their own label combo box, so their label index is parsed
                // later inside the Trend case.
                if (this.WidgetType != (int)WidgetConfigDlg.Widget.Trend)
                {
                    if (this.setuptabControl.SelectedIndex == 1)  
                    {
                        // Item 0 of the combo box or a disabled name box means no label can take a
                        // tag. The click is then ignored before the tree selection changes.
                        if ((this.labelscomboBox.SelectedIndex == 0) || (this.labelNametextBox.Enabled == false))
                            return;
                        labelText = (string)(this.labelscomboBox.SelectedItem);
                        // Drops the first five characters and parses the rest as a one-based
                        // number. For example, a remainder of "3" gives numLabel 2. A remainder
                        // that is not a number throws, and the catch ends the handler.
                        labelText = labelText.Substring(5);
                        numLabel = UInt16.Parse(labelText) - 1;
                    }
                }                
                // Selects the node under the cursor for whichever button was released. If no node
                // lies at that point, SelectedNode becomes null and reading its Text throws into
                // the catch with nothing changed.
                this.serverTreeView.SelectedNode = this.serverTreeView.GetNodeAt(e.X, e.Y);
                string nodeText = this.serverTreeView.SelectedNode.Text;
                string dataNodePath = "";
                string parentText = "";

                // A tag must sit below a root and have no children of its own.
                if ((this.serverTreeView.SelectedNode.Parent != null) && (this.serverTreeView.SelectedNode.Nodes.Count == 0))
                {
                    string path = serverTreeView.SelectedNode.FullPath;
                    // FullPath joins the node texts with the tree's PathSeparator, a backslash by
                    // default, so the part count gives the depth. The count is 2 for a tag
                    // directly under a root and 3 or more for deeper tags.
                    string[] arr = path.Split('\\');
                    if (arr.Length == 2)
                    {
                        parentText = serverTreeView.SelectedNode.Parent.Text;
                        // For a two-level path "A\B", parentText is "A" and dataNodePath is "A\B".
                        dataNodePath = parentText + "\\" + nodeText;
                    }
                    else
                    {
                        // For deeper tags the grandparent is taken as the root. For "A\B\C",
                        // parentText is "A" and dataNodePath is "A\B\C".
                        parentText = serverTreeView.SelectedNode.Parent.Parent.Text;
                        dataNodePath = parentText + "\\" + serverTreeView.SelectedNode.Parent.Text + "\\" + nodeText;
                    }
                    // Finds the index of the root whose text equals parentText, and the first
                    // match wins when texts repeat. If none matches, i1 ends equal to Nodes.Count
                    // and the indexing below throws into the catch.
                    for (i1 = 0; i1 < this.serverTreeView.Nodes.Count; i1++)
                    {
                        if (this.serverTreeView.Nodes[i1].Text == parentText)
                        {
                            i = i1;
                            break;
                        }
                    }
                    // After the search, i1 equals i, so both name the same root node. The loop
                    // below builds j by matching node texts under that root, and the first equal
                    // text wins.
                    for (i2 = 0; i2 < this.serverTreeView.Nodes[i1].Nodes.Count; i2++)
                    {
                        // For a two-level tag, j is the index of the child whose text equals the
                        // tag's text.
                        if (arr.Length == 2)
                        {
                            if (this.serverTreeView.Nodes[i1].Nodes[i2].Text == nodeText)
                            {
                                j = i2.ToString();
                                break;
                            }
                            // continue skips the three-level matching, which does not apply to a
                            // tag directly under the root.
                            continue;
                        }
                        // For a deeper tag, j starts with the index of the tag's parent under the
                        // root, followed by a dot.
                        if (this.serverTreeView.Nodes[i1].Nodes[i2].Text == this.serverTreeView.SelectedNode.Parent.Text) 
                        {
                            j = i2.ToString();
                            j += ".";
                            // Appends the tag's index within that parent. For example, with the
                            // parent at 3 and the tag at 1, j is "3.1", and with the root at 2 the
                            // final id is "2.3.1".
                            for (int i3 = 0; i3 < this.serverTreeView.Nodes[i1].Nodes[i2].Nodes.Count; i3++)
                            {
                                if (this.serverTreeView.Nodes[i1].Nodes[i2].Nodes[i3].Text == nodeText)
                                {
                                    j += i3.ToString();
                                    break;
                                }
                            }
                        }                      
                    }
                    // Stores the id (i, a dot, then j) and the backslash path in the current
                    // widget. Tab 1 writes into the selected label, and tab 0 writes into the
                    // widget's own source settings.
                    switch (WidgetType)
                    {
                        case (int)WidgetConfigDlg.Widget.SmallThermometer: // small thermometer
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                // For a two-level tag under root 0 at child index 4, the label id
                                // becomes "0.4". A numLabel past the end of Labels throws into the
                                // catch after the name box has already been filled.
                                m_smallthermoWidget.Labels[numLabel].m_Id = i.ToString()+ "." + j;
                                m_smallthermoWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Edits go into a local thermometer settings value, which is
                                // stored by reassigning Thermometer_S at the end, whether or not a
                                // field changed.
                                SmallThermometerWgt.Thermometer_struct thermostruct = m_smallthermoWidget.Thermometer_S;
                                // ClickedTextBox names the field the user clicked last. Without
                                // one, the tree click assigns nothing on this tab.
                                if (this.ClickedTextBox != null)
                                {
                                    if (this.ClickedTextBox.Name == "scaleIDtextBox")
                                    {
                                        this.ClickedTextBox.Text = dataNodePath;
                                        thermostruct.id = i.ToString() + "." + j;
                                        thermostruct.name = dataNodePath;
                                    }
                                    else if (this.ClickedTextBox.Name == "mintextBox")
                                    {
                                        // Min and max sources take a tag only while the min/max
                                        // check box is checked. Otherwise the click is used up
                                        // without a change.
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            thermostruct.minId = i.ToString() + "." + j;
                                            thermostruct.minName = dataNodePath;
                                        }
                                    }
                                    else if (this.ClickedTextBox.Name == "maxtextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            thermostruct.maxId = i.ToString() + "." + j;
                                            thermostruct.maxName = dataNodePath;
                                        }
                                    }
                                    // Clearing ClickedTextBox means each click into a text box
                                    // accepts at most one tag. Another tree click needs a new text
                                    // box click first.
                                    this.ClickedTextBox = null;
                                }
                                m_smallthermoWidget.Thermometer_S = thermostruct;
                            }
                            break;
                        case (int)WidgetConfigDlg.Widget.LargeThermometer: // large thermometer
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_thermoWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_thermoWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Same flow as the small thermometer, applied to m_thermoWidget
                                // and its own settings type.
                                LargeThermometerWidget.Thermometer_struct thermostruct = m_thermoWidget.Thermometer_S;
                                if (this.ClickedTextBox != null)
                                {
                                    if (this.ClickedTextBox.Name == "scaleIDtextBox")
                                    {
                                        this.ClickedTextBox.Text = dataNodePath;
                                        thermostruct.id = i.ToString() + "." + j;
                                        thermostruct.name = dataNodePath;
                                    }
                                    else if (this.ClickedTextBox.Name == "mintextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            thermostruct.minId = i.ToString() + "." + j;
                                            thermostruct.minName = dataNodePath;
                                        }
                                    }
                                    else if (this.ClickedTextBox.Name == "maxtextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            thermostruct.maxId = i.ToString() + "." + j;
                                            thermostruct.maxName = dataNodePath;
                                        }
                                    }
                                    this.ClickedTextBox = null;
                                }
                                m_thermoWidget.Thermometer_S = thermostruct;
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.SmallDigital: // small digital
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_smalldigitalWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_smalldigitalWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Digital widgets have a single source, so scaleIDtextBox is
                                // filled directly, with no check of ClickedTextBox or the min/max
                                // check box.
                                SmallDigitalWidget.Digital_Struct digitalstruct = m_smalldigitalWidget.Digital_S;
                                this.scaleIDtextBox.Text = dataNodePath;
                                digitalstruct.id = i.ToString() + "." + j;
                                digitalstruct.name = dataNodePath;
                                m_smalldigitalWidget.Digital_S = digitalstruct;
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.LargeDigital: // large digital
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_digitalWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_digitalWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Same single-source handling as the small digital case, for
                                // m_digitalWidget.
                                LargeDigitalWidget.Digital_Struct digitalstruct = m_digitalWidget.Digital_S;
                                this.scaleIDtextBox.Text = dataNodePath;
                                digitalstruct.id = i.ToString() + "." + j;
                                digitalstruct.name = dataNodePath;
                                m_digitalWidget.Digital_S = digitalstruct;
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.SmallDisplayDouble: // small double
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_smalldoubleWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_smalldoubleWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Same single-source handling for the small double display; the
                                // settings are written back through Digital_S.
                                SmallDisplayDoubleWidget.Digital_Struct digitalstruct = m_smalldoubleWidget.Digital_S;
                                this.scaleIDtextBox.Text = dataNodePath;
                                digitalstruct.id = i.ToString() + "." + j;
                                digitalstruct.name = dataNodePath;
                                m_smalldoubleWidget.Digital_S = digitalstruct; 
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.LargeDisplayDouble: // large double
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_doubleWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_doubleWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Same single-source handling for the large double display.
                                LargeDisplayDoubleWidget.Digital_Struct digitalstruct = m_doubleWidget.Digital_S;
                                this.scaleIDtextBox.Text = dataNodePath;
                                digitalstruct.id = i.ToString() + "." + j;
                                digitalstruct.name = dataNodePath;
                                m_doubleWidget.Digital_S = digitalstruct;
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.SmallBar: // small bar
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_smallbarWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_smallbarWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Bar widgets follow the thermometer flow: ClickedTextBox picks
                                // the scale, min or max source, and the check box gates min and
                                // max.
                                SmallBarWidget.Bar_struct barstruct = m_smallbarWidget.Bar_S;
                                if (this.ClickedTextBox != null)
                                {
                                    if (this.ClickedTextBox.Name == "scaleIDtextBox")
                                    {
                                        this.ClickedTextBox.Text = dataNodePath;
                                        barstruct.id = i.ToString() + "." + j;
                                        barstruct.name = dataNodePath;
                                    }
                                    else if (this.ClickedTextBox.Name == "mintextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            barstruct.minId = i.ToString() + "." + j;
                                            barstruct.minName = dataNodePath;
                                        }
                                    }
                                    else if (this.ClickedTextBox.Name == "maxtextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            barstruct.maxId = i.ToString() + "." + j;
                                            barstruct.maxName = dataNodePath;
                                        } 
                                    }
                                    this.ClickedTextBox = null;
                                }
                                m_smallbarWidget.Bar_S = barstruct;                            
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.LargeBar: // large bar
                            if (this.setuptabControl.SelectedIndex == 1)
                            {
                                labelNametextBox.Text = dataNodePath;
                                m_barWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                m_barWidget.Labels[numLabel].m_Name = dataNodePath;
                            }
                            else if (this.setuptabControl.SelectedIndex == 0)
                            {
                                // Same as the small bar case, for m_barWidget and its Bar_struct.
                                LargeBarWiget.Bar_struct barstruct = m_barWidget.Bar_S;
                                if (this.ClickedTextBox != null)
                                {
                                    if (this.ClickedTextBox.Name == "scaleIDtextBox")
                                    {
                                        this.ClickedTextBox.Text = dataNodePath;
                                        barstruct.id = i.ToString() + "." + j;
                                        barstruct.name = dataNodePath;
                                    }
                                    else if (this.ClickedTextBox.Name == "mintextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            barstruct.minId = i.ToString() + "." + j;
                                            barstruct.minName = dataNodePath;
                                        }
                                    }
                                    else if (this.ClickedTextBox.Name == "maxtextBox")
                                    {
                                        if (this.minmaxcheckBox.Checked == true)
                                        {
                                            this.ClickedTextBox.Text = dataNodePath;
                                            barstruct.maxId = i.ToString() + "." + j;
                                            barstruct.maxName = dataNodePath;
                                        }
                                    }
                                    this.ClickedTextBox = null;
                                }
                                m_barWidget.Bar_S = barstruct;
                            }
	                        break;

                        case (int)WidgetConfigDlg.Widget.Trend: // trend
                            // Trend controls live on m_trendTabCtl, and its tab index picks labels
                            // (0) or channels (1) in place of setuptabControl.
                            int tabindex = this.m_trendTabCtl.trendTabControl.SelectedIndex;
                            switch (tabindex)
                            {
                                case 0:  // label
                                    // Label parsing matches the non-trend path but uses the trend
                                    // tab's combo box. Item 0 means no label and ends the handler.
                                    if (this.m_trendTabCtl.labelscomboBox.SelectedIndex == 0)
                                        return;
                                    labelText = (string)(this.m_trendTabCtl.labelscomboBox.SelectedItem);
                                    labelText = labelText.Substring(5);
                                    numLabel = UInt16.Parse(labelText) - 1;
                                    this.m_trendTabCtl.labelNametextBox.Text = dataNodePath;
                                    this.m_trendTabCtl.m_trendWidget.Labels[numLabel].m_Id = i.ToString() + "." + j;
                                    this.m_trendTabCtl.m_trendWidget.Labels[numLabel].m_Name = dataNodePath;
                                    break;
                                case 1: // Channels
                                    // The selected list entry indexes Channel_S, and -1 means no
                                    // channel is chosen yet.
                                    int index = this.m_trendTabCtl.ChanneklistBox.SelectedIndex;
                                    if (index < 0)
                                    {
                                        MessageBox.Show("Please choose a channel before select a tag.");
                                        return;
                                    }
                                    if (m_trendTabCtl.ClickedTextBox != null)
                                    {
                                        // Each edit reads the channel entry, casts it, changes it
                                        // and stores it back at the same index. The whole trend
                                        // settings value is then reassigned to Trend_S.
                                        TrendWidget.Trend_Struct trendStruct = m_trendTabCtl.m_trendWidget.Trend_S;
                                        if (this.m_trendTabCtl.ClickedTextBox.Name == "traceNametextBox")
                                        {
                                            this.m_trendTabCtl.ClickedTextBox.Text = dataNodePath;
                                            TrendWidget.Channel_Struct channelstruct = (TrendWidget.Channel_Struct)trendStruct.Channel_S[index];
                                            channelstruct.id = i.ToString() + "." + j;
                                            channelstruct.name = dataNodePath;
                                            trendStruct.Channel_S[index] = channelstruct;
                                        }
                                        else if (this.m_trendTabCtl.ClickedTextBox.Name == "traceMintextBox")
                                        {
                                            // As with the other widgets, min and max take a tag
                                            // only while the trend tab's min/max check box is
                                            // checked.
                                            if (this.m_trendTabCtl.minmaxcheckBox.Checked == true)
                                            {
                                                this.m_trendTabCtl.ClickedTextBox.Text = dataNodePath;
                                                TrendWidget.Channel_Struct channelstruct = (TrendWidget.Channel_Struct)trendStruct.Channel_S[index];
                                                channelstruct.minId = i.ToString() + "." + j;
                                                channelstruct.minName = dataNodePath;
                                                trendStruct.Channel_S[index] = channelstruct;
                                            }
                                        }
                                        else if (this.m_trendTabCtl.ClickedTextBox.Name == "traceMaxtextBox")
                                        {
                                            if (this.m_trendTabCtl.minmaxcheckBox.Checked == true)
                                            {
                                                this.m_trendTabCtl.ClickedTextBox.Text = dataNodePath;
                                                TrendWidget.Channel_Struct channelstruct = (TrendWidget.Channel_Struct)trendStruct.Channel_S[index];
                                                channelstruct.maxId = i.ToString() + "." + j;
                                                channelstruct.maxName = dataNodePath;
                                                trendStruct.Channel_S[index] = channelstruct;                                            
                                            }
                                        }
                                        // Cleared as in the other widgets, so each text box click
                                        // accepts at most one tag before another click is needed.
                                        this.m_trendTabCtl.ClickedTextBox = null;
                                        m_trendTabCtl.m_trendWidget.Trend_S = trendStruct;
                                    }
                                    break;

                                // Other trend tabs ignore tree clicks.
                                default:  
	                                break;
                            }
	                        break;

                        // Widget types with no case here ignore tree clicks.
                        default:  
	                        break;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
