/*
 * These two constructors open the widget configuration dialog on a new copy of an existing bar
 * widget, one for SmallBarWidget and one for LargeBarWiget. Both follow the same steps. They wire
 * the text-box click handler, take the application path and language from the source, and mark the
 * widget type. They then copy the gauge settings, bar struct fields, labels, and flags into a
 * freshly constructed widget. Last, they rebuild the source's server tree, as plain text nodes
 * three levels deep, in serverTreeView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Navigator6000
{
    public partial class WidgetConfigDlg : Form
    {
        /// <summary>
        /// Fills m_smallbarWidget from the given small bar widget, so the dialog's controls work on
        /// a separate instance rather than on sourceWidget itself.
        /// </summary>
        public WidgetConfigDlg(SmallBarWidget sourceWidget)
        {
            InitializeComponent();
            // The handlers can only be attached after InitializeComponent creates the text boxes.
            // All three boxes share scaleIDtextBox_Click, so a click on any of them runs the same
            // code.
            scaleIDtextBox.Click += new System.EventHandler(scaleIDtextBox_Click);
            mintextBox.Click += new System.EventHandler(scaleIDtextBox_Click);
            maxtextBox.Click += new System.EventHandler(scaleIDtextBox_Click);
            m_apppath = sourceWidget.m_apppath;
            m_LanguageSelected = sourceWidget.m_LanguageSelected;
            ShowDeleteBtn = true;
            // WidgetType records which widget field, m_smallbarWidget or m_barWidget, this dialog
            // instance filled.
            WidgetType = (int)WidgetConfigDlg.Widget.SmallBar;
            m_smallbarWidget = new SmallBarWidget();

            int i, j, k;
            // destBarStr is edited as a local and then assigned back to Bar_S. If Bar_struct is a
            // value type, leaving out that assignment would leave the new widget's Bar_S
            // unchanged.
            SmallBarWidget.Bar_struct sourceBarStr = sourceWidget.Bar_S;
            SmallBarWidget.Bar_struct destBarStr = m_smallbarWidget.Bar_S;

            // Indexing Pointers[0] and ColorSections[0] to [2] needs both gauges to hold at least
            // one pointer and three colour sections; otherwise the indexer throws. Only the
            // properties listed here are carried over.
            m_smallbarWidget.gaugeLinear.ScaleRange.Span = sourceWidget.gaugeLinear.ScaleRange.Span;
            m_smallbarWidget.gaugeLinear.ScaleRange.Min = sourceWidget.gaugeLinear.ScaleRange.Min;
            m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMajor.Color = sourceWidget.gaugeLinear.ScaleDisplay.TickMajor.Color;
            // The value comes from the source widget's own ForeColor, not from its
            // gaugeLinear.ForeColor.
            m_smallbarWidget.gaugeLinear.ForeColor = sourceWidget.ForeColor; // scale number colour
            m_smallbarWidget.gaugeLinear.ScaleDisplay.TickMinor.Color = sourceWidget.gaugeLinear.ScaleDisplay.TickMinor.Color;
            m_smallbarWidget.gaugeLinear.Pointers[0].Color = sourceWidget.gaugeLinear.Pointers[0].Color;
            m_smallbarWidget.gaugeLinear.Pointers[0].Value = sourceWidget.gaugeLinear.Pointers[0].Value;
            m_smallbarWidget.gaugeLinear.ColorSections[0].Color = sourceWidget.gaugeLinear.ColorSections[0].Color;
            m_smallbarWidget.gaugeLinear.ColorSections[0].Start = sourceWidget.gaugeLinear.ColorSections[0].Start;
            m_smallbarWidget.gaugeLinear.ColorSections[0].Stop = sourceWidget.gaugeLinear.ColorSections[0].Stop;
            m_smallbarWidget.gaugeLinear.ColorSections[1].Color = sourceWidget.gaugeLinear.ColorSections[1].Color;
            m_smallbarWidget.gaugeLinear.ColorSections[1].Start = sourceWidget.gaugeLinear.ColorSections[1].Start;
            m_smallbarWidget.gaugeLinear.ColorSections[1].Stop = sourceWidget.gaugeLinear.ColorSections[1].Stop;
            m_smallbarWidget.gaugeLinear.ColorSections[2].Color = sourceWidget.gaugeLinear.ColorSections[2].Color;
            m_smallbarWidget.gaugeLinear.ColorSections[2].Start = sourceWidget.gaugeLinear.ColorSections[2].Start;
            m_smallbarWidget.gaugeLinear.ColorSections[2].Stop = sourceWidget.gaugeLinear.ColorSections[2].Stop;
            m_smallbarWidget.gaugeLinear.Font = sourceWidget.gaugeLinear.Font;


            // Copies the item id and name plus the separate min and max ids and names, together
            // with the two flags.
            destBarStr.useOPCItem = sourceBarStr.useOPCItem;
            destBarStr.id = sourceBarStr.id;
            destBarStr.name = sourceBarStr.name;

            destBarStr.minId = sourceBarStr.minId;
            destBarStr.minName = sourceBarStr.minName;
            destBarStr.maxId = sourceBarStr.maxId;
            destBarStr.maxName = sourceBarStr.maxName;
            destBarStr.useInternalAlarm = sourceBarStr.useInternalAlarm;

            m_smallbarWidget.Bar_S = destBarStr;


            // Each source slot is copied into the same index of the new widget's Labels, so that
            // array must be at least as long as the source's. Null source slots are skipped. A
            // null destination slot gets a new labelControl before its fields are set.
            for (i = 0; i < sourceWidget.Labels.Length; i++)
            {
                if (sourceWidget.Labels[i] != null)
                {
                    if (m_smallbarWidget.Labels[i] == null)
                    {
                        m_smallbarWidget.Labels[i] = new labelControl();
                    }
                    m_smallbarWidget.Labels[i].m_Index = sourceWidget.Labels[i].m_Index;
                    m_smallbarWidget.Labels[i].m_Id = sourceWidget.Labels[i].m_Id;
                    m_smallbarWidget.Labels[i].m_Name = sourceWidget.Labels[i].m_Name;
                    m_smallbarWidget.Labels[i].m_Precision = sourceWidget.Labels[i].m_Precision;
                    m_smallbarWidget.Labels[i].overangeMsg = sourceWidget.Labels[i].overangeMsg;
                    m_smallbarWidget.Labels[i].Location = sourceWidget.Labels[i].Location;
                    m_smallbarWidget.Labels[i].label.Font = sourceWidget.Labels[i].label.Font;
                    m_smallbarWidget.Labels[i].label.Text = sourceWidget.Labels[i].label.Text;
                    m_smallbarWidget.Labels[i].label.ForeColor = sourceWidget.Labels[i].label.ForeColor;
                    m_smallbarWidget.Labels[i].Size = sourceWidget.Labels[i].Size;
                    // After setting m_wgtCfgDlg, the label is added to panelBar so it appears
                    // among the new widget's controls.
                    m_smallbarWidget.Labels[i].m_wgtCfgDlg = this; //subscribe to labelControl changes
                    m_smallbarWidget.panelBar.Controls.Add(m_smallbarWidget.Labels[i]);
                }
            }
            // IsActivated and IsDeleted are copied as they stand, so a widget already flagged
            // deleted stays flagged in the copy.
            m_smallbarWidget.IsActivated = sourceWidget.IsActivated;
            m_smallbarWidget.IsDeleted = sourceWidget.IsDeleted;

            // Copies node text only, to three levels: tags, images and any deeper nodes are
            // dropped. The code looks up serverTreeView.Nodes[i] by the loop index, so it assumes
            // the tree starts empty. For example, if it already held one node, source root 0 would
            // become index 1, and the children would be added under the wrong root.
            for (i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
            {
                serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
                for (j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
                {
                    serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
                    for (k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as the small bar constructor, but it fills m_barWidget and marks the type
        /// as LargeBar.
        /// </summary>
        public WidgetConfigDlg(LargeBarWiget sourceWidget)
        {
            InitializeComponent();
            // As above, the three text boxes share one click handler, attached after
            // InitializeComponent.
            scaleIDtextBox.Click += new System.EventHandler(scaleIDtextBox_Click);
            mintextBox.Click += new System.EventHandler(scaleIDtextBox_Click);
            maxtextBox.Click += new System.EventHandler(scaleIDtextBox_Click);
            m_apppath = sourceWidget.m_apppath;
            m_LanguageSelected = sourceWidget.m_LanguageSelected;
            ShowDeleteBtn = true;
            WidgetType = (int)WidgetConfigDlg.Widget.LargeBar;
            // m_barWidget is created empty here and receives all of its settings from sourceWidget
            // in the steps below.
            m_barWidget = new LargeBarWiget();

            int i, j, k;
            // destBarStr is written back to m_barWidget.Bar_S after its fields are set, for the
            // same value-type reason as in the other constructor.
            LargeBarWiget.Bar_struct sourceBarStr = sourceWidget.Bar_S;
            LargeBarWiget.Bar_struct destBarStr = m_barWidget.Bar_S;

            // This needs at least one pointer and three colour sections on both gauges, or the
            // indexing throws.
            m_barWidget.gaugeLinear.ScaleRange.Span = sourceWidget.gaugeLinear.ScaleRange.Span;
            m_barWidget.gaugeLinear.ScaleRange.Min = sourceWidget.gaugeLinear.ScaleRange.Min;
            m_barWidget.gaugeLinear.ScaleDisplay.TickMajor.Color = sourceWidget.gaugeLinear.ScaleDisplay.TickMajor.Color;
            m_barWidget.gaugeLinear.ForeColor = sourceWidget.ForeColor; // scale number colour
            m_barWidget.gaugeLinear.ScaleDisplay.TickMinor.Color = sourceWidget.gaugeLinear.ScaleDisplay.TickMinor.Color;
            m_barWidget.gaugeLinear.Pointers[0].Color = sourceWidget.gaugeLinear.Pointers[0].Color;
            m_barWidget.gaugeLinear.Pointers[0].Value = sourceWidget.gaugeLinear.Pointers[0].Value;
            m_barWidget.gaugeLinear.ColorSections[0].Color = sourceWidget.gaugeLinear.ColorSections[0].Color;
            m_barWidget.gaugeLinear.ColorSections[0].Start = sourceWidget.gaugeLinear.ColorSections[0].Start;
            m_barWidget.gaugeLinear.ColorSections[0].Stop = sourceWidget.gaugeLinear.ColorSections[0].Stop;
            m_barWidget.gaugeLinear.ColorSections[1].Color = sourceWidget.gaugeLinear.ColorSections[1].Color;
            m_barWidget.gaugeLinear.ColorSections[1].Start = sourceWidget.gaugeLinear.ColorSections[1].Start;
            m_barWidget.gaugeLinear.ColorSections[1].Stop = sourceWidget.gaugeLinear.ColorSections[1].Stop;
            m_barWidget.gaugeLinear.ColorSections[2].Color = sourceWidget.gaugeLinear.ColorSections[2].Color;
            m_barWidget.gaugeLinear.ColorSections[2].Start = sourceWidget.gaugeLinear.ColorSections[2].Start;
            m_barWidget.gaugeLinear.ColorSections[2].Stop = sourceWidget.gaugeLinear.ColorSections[2].Stop;
            m_barWidget.gaugeLinear.Font = sourceWidget.gaugeLinear.Font;


            // Copies the item id, the min and max ids and names, and the alarm flag into the local
            // struct.
            destBarStr.useOPCItem = sourceBarStr.useOPCItem;
            destBarStr.id = sourceBarStr.id;
            destBarStr.name = sourceBarStr.name;

            destBarStr.minId = sourceBarStr.minId;
            destBarStr.minName = sourceBarStr.minName;
            destBarStr.maxId = sourceBarStr.maxId;
            destBarStr.maxName = sourceBarStr.maxName;
            destBarStr.useInternalAlarm = sourceBarStr.useInternalAlarm;

            m_barWidget.Bar_S = destBarStr;


            // Same rule as before: null source labels are skipped, missing destination labels are
            // created, and each copied label is added to panelBar.
            for (i = 0; i < sourceWidget.Labels.Length; i++)
            {
                if (sourceWidget.Labels[i] != null)
                {
                    if (m_barWidget.Labels[i] == null)
                    {
                        m_barWidget.Labels[i] = new labelControl();
                    }
                    m_barWidget.Labels[i].m_Index = sourceWidget.Labels[i].m_Index;
                    m_barWidget.Labels[i].m_Id = sourceWidget.Labels[i].m_Id;
                    m_barWidget.Labels[i].m_Name = sourceWidget.Labels[i].m_Name;
                    m_barWidget.Labels[i].m_Precision = sourceWidget.Labels[i].m_Precision;
                    m_barWidget.Labels[i].overangeMsg = sourceWidget.Labels[i].overangeMsg;
                    m_barWidget.Labels[i].Location = sourceWidget.Labels[i].Location;
                    m_barWidget.Labels[i].label.Font = sourceWidget.Labels[i].label.Font;
                    m_barWidget.Labels[i].label.Text = sourceWidget.Labels[i].label.Text;
                    m_barWidget.Labels[i].label.ForeColor = sourceWidget.Labels[i].label.ForeColor;
                    m_barWidget.Labels[i].Size = sourceWidget.Labels[i].Size;
                    // Giving the label a reference to the dialog lets it reach this dialog, which
                    // the existing note describes as subscribing to its changes.
                    m_barWidget.Labels[i].m_wgtCfgDlg = this; //subscribe to labelControl changes
                    m_barWidget.panelBar.Controls.Add(m_barWidget.Labels[i]);
                }
            }
            // The activation and deleted flags are copied after the labels, unchanged.
            m_barWidget.IsActivated = sourceWidget.IsActivated;
            m_barWidget.IsDeleted = sourceWidget.IsDeleted;

            // The server tree is rebuilt as text at three levels. As in the small bar case, it
            // relies on serverTreeView starting empty so that the new node's index matches i.
            for (i = 0; i < sourceWidget.m_serverTV.Nodes.Count; i++)
            {
                serverTreeView.Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Text);
                for (j = 0; j < sourceWidget.m_serverTV.Nodes[i].Nodes.Count; j++)
                {
                    serverTreeView.Nodes[i].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Text);
                    for (k = 0; k < sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes.Count; k++)
                    {
                        serverTreeView.Nodes[i].Nodes[j].Nodes.Add(sourceWidget.m_serverTV.Nodes[i].Nodes[j].Nodes[k].Text);
                    }
                }
            }



        }
    }
}
