/*
 * Rebuilds the widget combo box list from the .wgt files in the application folder, keeping only
 * files whose stored widget type equals the dialog's current WidgetType. Each file is loaded as
 * XML to read /Widget/WidgetType as an integer. The item text is the file name without its folder,
 * and a placeholder entry always comes first. Any exception ends the scan and leaves the entries
 * added so far.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
namespace Navigator6000
{
    public partial class WidgetConfigDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The list is cleared and refilled on each call, so files added to or removed from the
        /// folder appear the next time it runs.
        /// </summary>
        private void widgetscomboBox_DropDown(object sender, EventArgs e)
        {
            try
            {
                // One XmlDocument is reused for all files; each Load replaces the previous file's
                // content.
                XmlDocument xDoc = new XmlDocument();
                // Layout stays suspended while items are cleared and re-added, and is resumed
                // after the loop.
                widgetscomboBox.SuspendLayout();
                widgetscomboBox.Items.Clear();
                widgetscomboBox.Items.Add("(Select A Control)");
                string[] files = Directory.GetFiles(m_apppath, "*.wgt");
                string[] widgetNames = new string[files.Length];

                for (int nX = 0; nX < files.Length; ++nX)
                {
                    // Strips the folder: for "C:\App\temp.wgt" the last separator is found and
                    // Substring from one past it gives "temp.wgt"; with no separator, -1 + 1 = 0
                    // keeps the whole string.
                    widgetNames[nX] = files[nX].Substring(files[nX].LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    int nY;
                    // Linear search over the current items; a name already listed leaves nY below
                    // Count, and that file is skipped.
                    for (nY = 0; nY < widgetscomboBox.Items.Count; ++nY)
                        if (widgetscomboBox.Items[nY].ToString() == widgetNames[nX])
                            break;
                    if (nY < widgetscomboBox.Items.Count)
                        continue;

                    //This is a difficult way to discover one key element: What is the widget's type?
                    xDoc.Load(files[nX]);
                    XmlNode node = xDoc.SelectSingleNode("/Widget/WidgetType");
                    string widgetTypeString = node.InnerText;
                    // A file lacking this node or holding non-numeric text raises an exception,
                    // which skips the remaining files via the catch below.
                    int fileWidgetType = int.Parse(widgetTypeString);

                    // Every listed case applies the same equality test; a WidgetType outside these
                    // nine values adds no files, leaving only the placeholder.
                    switch (this.WidgetType)
                    {
                        case (int)WidgetConfigDlg.Widget.SmallThermometer:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.LargeThermometer:
                            if (fileWidgetType == WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.SmallDigital:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.LargeDigital:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.SmallDisplayDouble:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.LargeDisplayDouble:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.SmallBar:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.LargeBar:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                        case (int)WidgetConfigDlg.Widget.Trend:
                            if (fileWidgetType == this.WidgetType)
                                widgetscomboBox.Items.Add(widgetNames[nX]);
                            break;
                    }
                }
                // Reached only when every file was read without an exception.
                widgetscomboBox.ResumeLayout(false);
                widgetscomboBox.Invalidate();
            }
            catch 
            {
            }
        }
    }
}
