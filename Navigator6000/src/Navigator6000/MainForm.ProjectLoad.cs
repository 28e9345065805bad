/*
 * Rebuilds a saved design page from an XML project file in two stages. First it restores the
 * data-server setup for the active client type. For "NORDY", each stored server goes into a free
 * slot of the OpcServers array, and its items and child items go both into that slot and into the
 * serverTV tree. For "MODBUS", the work is handed to ReadModbusServerFromFile. Then every Widget
 * node is turned into one widget by a numeric type code, and the widget is added to
 * designpageTopPanel and to the form's list for its type. Every value is found by the position of
 * its child node, not by its element name, so the reader must keep the exact child order the
 * project writer used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Management;
using System.Reflection;
using System.Diagnostics;

using Iocomp.Instrumentation.Standard;
using System.Timers;

using Iocomp.Classes;
using Iocomp.Types;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region  Load Project File to Widget 

		/// <summary>
		/// Rebuilds the design page from a saved project file. It first restores the data-server
		/// setup for the active client type, then creates one widget per Widget node in document
		/// order. Widgets are added to the page as each is finished. Any exception stops the load
		/// and is reported to the user in a message box. Widgets already added stay on
		/// the page, and the rest are not created.
		/// </summary>
		private void LoadProjectFileToWidget(string fname)
		{

			//---------------------------------------------------------------------------------------------------
			// variables for file loading in this method
			int r, k;
			// kk is left at the item slot just filled when the item search breaks, and the tree
			// and child-item code after that loop use it to reach the same item.
			int kk,ii_Index;

			// One Color holder is reused for every colour read in the method, so it is always set
			// from the file just before it is used.
			Color _WriteColor = new Color();

			// str_width and str_height are reused twice per widget: first for the outer panel
			// size, then for the size of the instrument control inside it.
			int str_width = 0;
			// Holds the height that pairs with str_width for whichever size is being read at the
			// moment.
			int str_height = 0;
			#region load settings
			// Labelindex is the slot in a widget's Labels array, taken from each Label node's
			// first child rather than from the order of the nodes.
			int Labelindex = 0;

			// Points at the container node of a server's item entries, which is the sixth child of
			// the server node.
			XmlNode OpcServerXMLNode;
			// Used only by the trend case, for the node that holds the text box location.
			XmlNode WidgetXMLNode1;
			// Holds the Label nodes of the widget being built; each widget case sets it again.
			XmlNodeList XMLLabelList;




			// Raw text of a widget's type code before it is parsed into ii_Index.
			string incomingstr;
			// These font holders are shared by every widget and label font read. The style is
			// reset to Regular before each compare, so a style that matches no known word never
			// inherits an earlier result.
			string getfontname = "";

			// Font size is always parsed with DefaultCulture, so the decimal separator in the file
			// does not depend on the machine's culture.
			float getdisplayTextFontsize = 0f;
			// Raw style word from the file, compared against "Bold", "Italic" and "Regular".
			string getdisplayTextfontstyle = "";
			// FontStyle handed to the Font constructor; it falls back to Regular for unknown
			// words.
			FontStyle getdisplayTextstyle = FontStyle.Regular;

			//---------------------------------------------------------------------------------------------------
			#endregion

			#region Variable Declarationsblock



			#region Structure  variables

			#region  Large Thermometer operations variables

			Iocomp.Instrumentation.Standard.Thermometer temperature;
			// Scale ends read from the file. The instrument is given Min = min1 and Span = max1 -
			// min1 rather than a maximum.
			double min1, max1;
			// Each widget case uses the same pattern. It reads the widget's settings struct into a
			// local, sets fields on that local, then assigns the whole local back to the widget's
			// property.
			SmallThermometerWgt newthermometerWidget;
			// Local copy of the small thermometer's settings, assigned back once all its fields
			// are read.
			SmallThermometerWgt.Thermometer_struct Struct_Thermometer_S;//thermometer large structure
			// The large thermometer follows the same struct-copy pattern as the small one.
			LargeThermometerWidget newthermometerWidgetL;
			// Local copy of the large thermometer's settings, assigned back before its labels are
			// loaded.
			LargeThermometerWidget.Thermometer_struct Struct_Thermometer_L;
			#endregion

			#region Digital operations variables
			// Small digital widget and its settings copy. This widget has no scale range and no
			// font entry in its properties.
			SmallDigitalWidget newDigitalWidgetS;
			// Settings copy for the small digital widget, written back once all its fields are
			// set.
			SmallDigitalWidget.Digital_Struct Struct_Digtal_S;
			// Large digital widget, read with the same property layout as the small one.
			LargeDigitalWidget newDigitalWidgetL;
			// Settings copy for the large digital widget.
			LargeDigitalWidget.Digital_Struct Struct_Digital_L;
			#endregion

			#region Digital  Double operations variables
			// analogPanel is reused as a short alias to the display control of both the small and
			// the large double display widget.
			Iocomp.Instrumentation.Standard.DisplayDouble analogPanel = null;
			// Small double display widget, built by widget type code 4.
			SmallDisplayDoubleWidget newDisplayDoubleWidgetS;
			// Settings copy for the small double display widget, of the same Digital_Struct name
			// as its large sibling.
			SmallDisplayDoubleWidget.Digital_Struct Struct_DisplayDouble_S;
			// Large double display widget, built by widget type code 5.
			LargeDisplayDoubleWidget newDisplayDoubleWidgetL;
			// Settings copy for the large double display widget.
			LargeDisplayDoubleWidget.Digital_Struct Struct_DisplayDouble_L;
			#endregion

			#region small Bar operations Variables
			// gaugeLinearwgt is reused as an alias to the linear gauge of both bar widget sizes.
			Iocomp.Instrumentation.Standard.GaugeLinear gaugeLinearwgt = null;
			// Small bar widget, built by widget type code 6.
			SmallBarWidget newbarwidgetS;
			// Settings copy for the small bar widget, holding the scale option flags and lookup
			// keys.
			SmallBarWidget.Bar_struct Struct_BarWidgetS;
			// barsectionvalue holds one stored boundary at a time. Each boundary is written as the
			// Stop of one colour section and the Start of the next, so adjacent bands meet with no
			// gap.
			double barsectionvalue;
			#endregion

			#region  Large Bar operations Variables
			// Large bar widget, read with exactly the same property layout as the small bar.
			LargeBarWiget newbarwidgetL;
			// Settings copy for the large bar widget.
			LargeBarWiget.Bar_struct Struct_BarWidgetL;
			#endregion

			#region Trend operations variables
			// The trend widget is the only type with a list of channels and an extra eighth child
			// node for its text box.
			TrendWidget newtrendwidget;
			// Alias to the trend widget's plot, whose channels are rebuilt from the file.
			Iocomp.Instrumentation.Plotting.Plot trendPlot;
			// Settings copy for the trend widget. It also collects one Channel_Struct per stored
			// channel.
			TrendWidget.Trend_Struct Struct_TrendWidget;
			// Timer intervals are read as floats and truncated to int when assigned.
			float _Parameter;
			// Per-channel settings built fresh for each Channel node and appended to the trend
			// settings.
			TrendWidget.Channel_Struct Struct_TrendWidgetChannel;
			// Index of the channel whose YMin/YMax set the fixed Y axis when axis rotation is off.
			int getYindex;
			#endregion


			#endregion structure  variables
			#endregion


			// A single try covers loading, the server setup and all widgets. The first parse
			// error, missing child node or bad index ends the whole method at the catch.
			try
			{
				//load xml project file
				XmlDocument doc_prjtFile = new XmlDocument();
				// With no resolver, the document loader does not fetch external DTDs or entities
				// that the project file refers to.
				doc_prjtFile.XmlResolver = null;
				// A missing file or malformed XML throws here and is reported by the catch,
				// so no servers or widgets are loaded.
				doc_prjtFile.Load(fname);

				//---------------------------------------------------------------------------------------------------
				// opc servers loading from file
				if (m_ClientUsed == "NORDY")
				{
					// Server nodes sit under /HeadTag/Servers and are named S_erver. Each one
					// carries its fields as positional children.
					XmlNodeList xnServerList1 = doc_prjtFile.SelectNodes("/HeadTag/Servers/S_erver");
					// Each stored server fills at most one array slot.
					foreach (XmlNode xnn in xnServerList1)
					{
						// A slot whose ServerID is 255 counts as empty here. The first such slot
						// receives the server, and the break below ends the search. When no slot
						// is empty, the server node is passed over with nothing recorded.
						for (r = 0; r < OpcServers.Length; r++)
						{
							// Only the first slot that still has the empty marker is filled.
							if (OpcServers[r].ServerID == 255)
							{
								// Server child order: 0 Path, 1 appID, 2 Description, 3 ServerID,
								// 4 UpdateRate, 5 the item container.
								OpcServers[r].Path = xnn.ChildNodes.Item(0).InnerText;
								// appID is also part of the tree node text built below.
								OpcServers[r].appID = xnn.ChildNodes.Item(1).InnerText;
								// Description appears in square brackets after appID in the tree.
								OpcServers[r].Description = xnn.ChildNodes.Item(2).InnerText;
								// Convert.ToByte throws for text outside 0 to 255 or for
								// non-numeric text, which ends the load at the catch.
								OpcServers[r].ServerID = Convert.ToByte(xnn.ChildNodes.Item(3).InnerText);
								// Update rate is parsed with the current culture, as all Convert
								// calls here without a provider are.
								OpcServers[r].UpdateRate = Convert.ToInt32(xnn.ChildNodes.Item(4).InnerText);

								// A top-level tree node is added per server with text like "Srv1
								// [Main line]" for appID "Srv1" and description "Main line". The
								// item code below reaches it as Nodes[r], so it relies on the
								// tree's top-level position r belonging to slot r.
								serverTV.Nodes.Add(OpcServers[r].appID + " [" + OpcServers[r].Description + "]");

								//---------------------------------------------------------------------------------------------------
								// populate opc items
								OpcServerXMLNode = xnn.ChildNodes.Item(5);
								// Holds the Itm entries of this server's item container.
								XmlNodeList XMLNodeList;
								// Only direct children named Itm are taken as items.
								XMLNodeList = OpcServerXMLNode.SelectNodes("Itm");
								// Each stored item takes the first free item slot of the same
								// server.
								foreach (System.Xml.XmlNode OpcServerchildNode in XMLNodeList)
								{
									// An item slot counts as free when its TagName is the empty
									// string. The break after filling makes each Itm node use
									// exactly one slot.
									for (kk = 0; kk < OpcServers[r].OpcItem.Length; kk++)
									{
										// Item child order: 0 TagName, 1 Alliance, 2 Enabled, 3
										// Value, 4 vt, 5 ServerHandle, 6 ClientHandle, 7
										// TimeStamp, 8 IsActive, 9 the child-item container.
										if (OpcServers[r].OpcItem[kk].TagName == "")
										{
											// TagName is written first, which also marks the slot
											// as used for any later item.
											OpcServers[r].OpcItem[kk].TagName = OpcServerchildNode.ChildNodes.Item(0).InnerText;
											// Alliance is the text shown for the item in the tree.
											OpcServers[r].OpcItem[kk].Alliance = OpcServerchildNode.ChildNodes.Item(1).InnerText;
											// The string test is exact and case-sensitive, so only
											// "True" enables the item; "true" or "1" gives false.
											if (OpcServerchildNode.ChildNodes.Item(2).InnerText == "True")
												OpcServers[r].OpcItem[kk].Enabled = true;
											else
												OpcServers[r].OpcItem[kk].Enabled = false;
											// The literal text "null" restores a null Value. Any
											// other text is kept as a string and is not converted
											// to the type that vt holds.
											if (OpcServerchildNode.ChildNodes.Item(3).InnerText == "null")
												OpcServers[r].OpcItem[kk].Value = null;
											else
												OpcServers[r].OpcItem[kk].Value = OpcServerchildNode.ChildNodes.Item(3).InnerText;
											// vt is kept as a plain integer.
											OpcServers[r].OpcItem[kk].vt = Convert.ToInt32(OpcServerchildNode.ChildNodes.Item(4).InnerText);
											// Server and client handles come back exactly as
											// saved.
											OpcServers[r].OpcItem[kk].ServerHandle = Convert.ToInt32(OpcServerchildNode.ChildNodes.Item(5).InnerText);
											// A non-numeric handle throws and ends the load at the
											// catch.
											OpcServers[r].OpcItem[kk].ClientHandle = Convert.ToInt32(OpcServerchildNode.ChildNodes.Item(6).InnerText);
											// Convert.ToDateTime without a provider parses with
											// the current culture, unlike the child-item DateTime
											// values below, which use DefaultCulture.
											OpcServers[r].OpcItem[kk].TimeStamp = Convert.ToDateTime(OpcServerchildNode.ChildNodes.Item(7).InnerText);
											// IsActive uses the same exact "True" test as Enabled.
											if (OpcServerchildNode.ChildNodes.Item(8).InnerText == "True")
												OpcServers[r].OpcItem[kk].IsActive = true;
											else
												OpcServers[r].OpcItem[kk].IsActive = false;
											// Stops the slot search so that kk keeps the index of
											// the slot just filled.
											break;
										}
									}
									// Adds the item's Alliance under the server's tree node. When
									// no slot was free, kk equals the array length here, so the
									// index throws and the load ends at the catch.
									serverTV.Nodes[r].Nodes.Add(OpcServers[r].OpcItem[kk].Alliance);
									//---------------------------------------------------------------------------------------------------
									// populate the Child items
									XmlNodeList XMLNodeList1;

									// Child items sit under the item's tenth child and are named
									// ChildItm.
									XMLNodeList1 = OpcServerchildNode.ChildNodes.Item(9).SelectNodes("ChildItm");

									// Each child item is appended to the item's ChildrenItems in
									// file order.
									foreach (System.Xml.XmlNode OpcServerchildNode1 in XMLNodeList1)
									{
										// Starts from a default value for every child, so no field
										// carries over from the previous child.
										OPC_ChildItem.ChildItm ptr = default(OPC_ChildItem.ChildItm);
										//---------------------------------------------------------------------------------------------------
										// populate the Child item structures

										ptr.TagName = OpcServerchildNode1.ChildNodes.Item(0).InnerText;
										// Child order: 0 TagName, 1 Alliance, 2 Value, 3 a type
										// name.
										ptr.Alliance = OpcServerchildNode1.ChildNodes.Item(1).InnerText;
										// As for items, the text "null" means a null Value.
										if (OpcServerchildNode1.ChildNodes.Item(2).InnerText == "null")
											ptr.Value = null;
										else
											ptr.Value = OpcServerchildNode1.ChildNodes.Item(2).InnerText;
										// Type.GetType returns null when the stored name cannot be
										// resolved, so vvt may be null without any error.
										ptr.vvt = Type.GetType(OpcServerchildNode1.ChildNodes.Item(3).InnerText);

										// Only a child whose TagName is exactly "DateTime" and
										// that has a value is turned into a DateTime. Every other
										// child keeps its value as a string.
										if ((ptr.TagName == "DateTime") && (ptr.Value != null))
										{
											// Parsed with DefaultCulture, so a stored date reads
											// back the same whatever the machine culture is.
											ptr.Value = DateTime.Parse((string)ptr.Value, DefaultCulture);
										}

										// Appends to the list of the slot found above, which kk
										// still indexes.
										OpcServers[r].OpcItem[kk].ChildrenItems.Add(ptr);
										// Child tree nodes are placed by the same r and kk
										// indexes, so tree positions must match the array slots.
										serverTV.Nodes[r].Nodes[kk].Nodes.Add(ptr.Alliance);

									}// close for OpcServerchildNode1
									//---------------------------------------------------------------------------------------------------
								}//close for OpcServerchildNode


								// Leaves the slot search once this server is stored, so one file
								// server never fills two slots.
								break;
							}//close if(OpcServers[r].ServerID == 255)
						}//close for r
					}//close foreach xmlnode
				}
				else
					if (m_ClientUsed == "MODBUS")
					{
						// When the Modbus reader reports failure, the method returns at once with
						// no message and no widgets. When m_ClientUsed is neither value, no server
						// setup is done and widgets still load.
						if (!ReadModbusServerFromFile(m_ModbusDeviceMgrServer, doc_prjtFile, ModbusForDeviceManager, true)) return;
					}

				//---------------------------------------------------------------------------------------------------
				// create widgets into from the stored file

				XmlNodeList XMLwidgetList;
				// Widget nodes are handled in document order, which is also the order they are
				// added to the panel.
				XMLwidgetList = doc_prjtFile.SelectNodes("/HeadTag/Widgets/Widget");

				// Each node yields one widget. Its children are 0 type code, 1 X, 2 Y, 3 panel
				// width, 4 panel height, 5 properties and 6 labels, plus a seventh index for the
				// trend text box.
				foreach (XmlNode widgetNode in XMLwidgetList)
				{
					// The type code is the first child of the widget node.
					incomingstr = widgetNode.ChildNodes.Item(0).InnerText;
					// int.Parse throws on non-numeric text, which ends the load. A number outside
					// 0 to 8 matches no case, and that node is skipped silently.
					ii_Index = int.Parse(incomingstr);
					// Codes: 0 small thermometer, 1 large thermometer, 2 small digital, 3 large
					// digital, 4 small double display, 5 large double display, 6 small bar, 7
					// large bar, 8 trend.
					switch (ii_Index)
					{
						// Small thermometer: read the location and panel size, then 22 positional
						// properties, then the labels, then wire in form state.
						case 0:
							// SmallThermometer Widget
							newthermometerWidget = new SmallThermometerWgt();
							// Takes a local copy of the widget's settings; the edits reach the
							// widget only through the assignment back, after the control size.
							Struct_Thermometer_S = newthermometerWidget.Thermometer_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string value = widgetNode.ChildNodes.Item(1).InnerText;
							// Locals declared in one case are in scope across the whole switch
							// block, so each case declares its own distinct names instead of
							// reusing X and Y.
							int X = int.Parse(value);
							value = widgetNode.ChildNodes.Item(2).InnerText;
							int Y = int.Parse(value);
							// The location is set on the widget itself, while the stored width and
							// height go to its inner panel below.
							newthermometerWidget.Location = new Point(X, Y);
							value = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(value);
							value = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(value);
							// Sizes the inner thermometer panel, not the outer widget control.
							newthermometerWidget.thermometerpanel.Width = str_width;
							newthermometerWidget.thermometerpanel.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  loading thermometer properties
							temperature = newthermometerWidget.chanthermometer;

							// Thermometer property order: 0 useOPCItem, 1 min, 2 max, 3 major tick
							// colour, 4 major tick text colour, 5 minor tick colour, 6 pointer
							// colour, 7–9 font, 10–15 lookup keys, 16–18 alarm, 19 IsActivated,
							// 20–21 control size.
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							// bool.Parse accepts "True" or "False" in any letter case and throws
							// on anything else, unlike the exact string tests used for server
							// items.
							Struct_Thermometer_S.useOPCItem = bool.Parse(value);


							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							// double.Parse without a culture uses the current culture, so "12.5"
							// and "12,5" read differently on different machines.
							min1 = double.Parse(value);


							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							// The stored maximum is only used to work out the span.
							max1 = double.Parse(value);

							// Min is set before Span. For min -20 and max 120, Min becomes -20 and
							// Span becomes 140, so the scale ends at 120.
							temperature.ScaleRange.Min = min1;
							// A maximum below the minimum gives a negative span, which is passed
							// on unchanged.
							temperature.ScaleRange.Span = max1 - min1;

							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							// The colour is stored as hex text, read as one 32-bit ARGB value with
							// alpha in the top byte. "FFFF0000" gives opaque red. Six digits such
							// as "FF0000" leave alpha at 0 and give a fully transparent colour.
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(value, 16));
							temperature.ScaleDisplay.TickMajor.Color = _WriteColor;

							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(value, 16));
							// Major tick text colour goes to ForeColor of the same tick setting.
							temperature.ScaleDisplay.TickMajor.ForeColor = _WriteColor;

							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(value, 16));
							// Minor tick colour, read the same way as the major ticks.
							temperature.ScaleDisplay.TickMinor.Color = _WriteColor;

							//pointer forecolor
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(value, 16));
							// Pointer colour is the last colour in the thermometer block.
							temperature.Pointer.ForeColor = _WriteColor;

							//---------------------------------------------------------------------------------------------------
							//  loading thermometer Font
							getfontname = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							// Font name, size and style are three separate children. The size is
							// read with DefaultCulture.
							getdisplayTextFontsize = float.Parse(widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture);
							// The style is a single word. Combined styles such as "Bold, Italic"
							// match none of the tests and load as Regular.
							getdisplayTextfontstyle = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							getdisplayTextstyle = FontStyle.Regular;
							// Tested in turn as Bold, then Italic, then Regular; a miss on all
							// three keeps the Regular default set just above.
							if (getdisplayTextfontstyle == "Bold")
							{
								getdisplayTextstyle = FontStyle.Bold;
							}
							else
								if (getdisplayTextfontstyle == "Italic")
								{
									getdisplayTextstyle = FontStyle.Italic;
								}
								else
									if (getdisplayTextfontstyle == "Regular")
									{
										getdisplayTextstyle = FontStyle.Regular;
									}
							// The font is built from the three parts. Whether the font name exists
							// on the machine is left to the Font constructor.
							temperature.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);

							//load id, name, id_min, name_min, id_max, name_max
							//---------------------------------------------------------------------------------------------------
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							// Lookup keys in order: id, name, minId, minName, maxId, maxName. They
							// are stored as plain strings.
							Struct_Thermometer_S.id = value;
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							// name is stored as plain text alongside id.
							Struct_Thermometer_S.name = value;
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							// minId and minName are the keys for the scale minimum.
							Struct_Thermometer_S.minId = value;
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							Struct_Thermometer_S.minName = value;
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
							// maxId and maxName are the keys for the scale maximum.
							Struct_Thermometer_S.maxId = value;
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
							Struct_Thermometer_S.maxName = value;

							//---------------------------------------------------------------------------------------------------
							//  load alarm setpointsssss
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
							// Alarm block: use flag, then the high set point, then the low one.
							// The set points are parsed with the current culture.
							Struct_Thermometer_S.useInternalAlarm = bool.Parse(value);
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
							// High set point, stored on the settings copy.
							Struct_Thermometer_S.HAlarmSP = double.Parse(value);
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
							// Low set point, stored on the settings copy.
							Struct_Thermometer_S.LAlarmSP = double.Parse(value);
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
							// IsActivated goes straight to the widget, not into the settings copy.
							newthermometerWidget.IsActivated = bool.Parse(value);


							//---------------------------------------------------------------------------------------------------
							//  load conntol size
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
							// These two children size the thermometer control inside the panel
							// that was sized earlier.
							str_width = int.Parse(value);
							value = widgetNode.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
							str_height = int.Parse(value);
							// Sets the inner thermometer control size from the two values just
							// read.
							temperature.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------


							newthermometerWidget.alarmLabel.Visible = false;

							// Writes the filled settings back. This happens before labels are
							// read, so a label error leaves the widget with settings but off the
							// page.
							newthermometerWidget.Thermometer_S = Struct_Thermometer_S;

							//---------------------------------------------------------------------------------------------------
							//  label control addition on widget
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							// The reset has no effect on the result; each label sets the index
							// from its own stored value.
							Labelindex = 0;
							// Label child order: 0 index, 1 colour, 2 X, 3 Y, 4–6 font, 7 name, 8
							// id, 9 precision, 10 text, 11 width, 12 height, 13 over-range
							// message. The same layout is used by every widget type.
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								// The stored index picks the Labels slot directly. An index past
								// the array's end throws and ends the load.
								value = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(value);
								// A repeated index replaces the array entry, but the control
								// created earlier for that index stays in the panel.
								newthermometerWidget.Labels[Labelindex] = new labelControl();

								newthermometerWidget.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								// forecolor
								value = XMLLabelNode.ChildNodes.Item(1).InnerText;
								// Label colour uses the same hex ARGB format as the widget
								// colours.
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(value, 16));
								newthermometerWidget.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								// location
								value = XMLLabelNode.ChildNodes.Item(2).InnerText;
								// Label position is relative to the inner panel the label is added
								// to.
								X = int.Parse(value);
								value = XMLLabelNode.ChildNodes.Item(3).InnerText;
								Y = int.Parse(value);
								newthermometerWidget.Labels[Labelindex].Location = new Point(X, Y);
								//---------------------------------------------------------------------------------------------------
								// Font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								// The label font size also uses DefaultCulture.
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								// String.Compare with no options is culture-sensitive and
								// case-sensitive. For these plain words it gives the same outcome
								// as the == tests used for the widget font.
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								// Applies the font to the inner label control, not to the
								// labelControl wrapper.
								newthermometerWidget.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								// name
								value = XMLLabelNode.ChildNodes.Item(7).InnerText;
								// For labels, the name comes before the id in the file, the
								// reverse of the widget key order.
								newthermometerWidget.Labels[Labelindex].m_Name = value;
								//---------------------------------------------------------------------------------------------------
								// ID
								value = XMLLabelNode.ChildNodes.Item(8).InnerText;
								// Label id is read from the ninth child.
								newthermometerWidget.Labels[Labelindex].m_Id = value;
								//---------------------------------------------------------------------------------------------------
								// precision
								value = XMLLabelNode.ChildNodes.Item(9).InnerText;
								// Precision is stored on the wrapper as an integer.
								newthermometerWidget.Labels[Labelindex].m_Precision = int.Parse(value);
								//---------------------------------------------------------------------------------------------------
								//  text
								value = XMLLabelNode.ChildNodes.Item(10).InnerText;
								// Text is stored as the label's initial text.
								newthermometerWidget.Labels[Labelindex].label.Text = value;
								//---------------------------------------------------------------------------------------------------
								//  size
								value = XMLLabelNode.ChildNodes.Item(11).InnerText;
								// Stored width and height of the label wrapper.
								X = int.Parse(value);
								value = XMLLabelNode.ChildNodes.Item(12).InnerText;
								Y = int.Parse(value);
								// Sizes the wrapper from the two values just read.
								newthermometerWidget.Labels[Labelindex].Size = new Size(X, Y);
								//---------------------------------------------------------------------------------------------------
								//  overange message
								value = XMLLabelNode.ChildNodes.Item(13).InnerText;
								// Over-range text is kept on the label wrapper.
								newthermometerWidget.Labels[Labelindex].overangeMsg = value;
								// The label joins the inner panel only after all its properties
								// are set.
								newthermometerWidget.thermometerpanel.Controls.Add(newthermometerWidget.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------


							newthermometerWidget.m_serverTV = serverTV;
							// Every widget receives the same form-level state: the server tree,
							// application path, client type and language.
							newthermometerWidget.m_apppath = AppPath;
							newthermometerWidget.m_clientused = m_ClientUsed;
							newthermometerWidget.m_LanguageSelected = m_LanguageS.LanguageSelected;

							//---------------------------------------------------------------------------------------------------
							//  widget addition to panel
							newthermometerWidget.Cursor = Cursors.Hand;

							//---------------------------
							designpageTopPanel.Controls.Add(newthermometerWidget);


							// Recorded in the small thermometer list after it is already on the
							// design panel.
							TheSmallThermometerWidgets.Add(newthermometerWidget);
							// Ends the small thermometer case.
							break;
						// Large thermometer: the same 22-property layout and label layout as the
						// small one, applied to thermopanel and recorded in TheThermometerWidgets.
						case 1:
							// Large Thermometer Widget
							newthermometerWidgetL = new LargeThermometerWidget();
							// Local copy of the large widget's settings, assigned back after its
							// control size is read.
							Struct_Thermometer_L = newthermometerWidgetL.Thermometer_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string val = widgetNode.ChildNodes.Item(1).InnerText;
							// kkk and k4 hold X and Y here and are reused for label positions and
							// sizes.
							int kkk = int.Parse(val);
							val = widgetNode.ChildNodes.Item(2).InnerText;
							int k4 = int.Parse(val);
							newthermometerWidgetL.Location = new Point(kkk, k4);
							val = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(val);
							val = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(val);
							newthermometerWidgetL.thermopanel.Width = str_width;
							newthermometerWidgetL.thermopanel.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  thermometer properties load
							temperature = newthermometerWidgetL.chanthermometer;
							// Property order matches the small thermometer exactly, starting with
							// the useOPCItem flag.
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							Struct_Thermometer_L.useOPCItem = bool.Parse(val);

							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							min1 = double.Parse(val);

							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							max1 = double.Parse(val);

							temperature.ScaleRange.Min = min1;
							temperature.ScaleRange.Span = max1 - min1;

							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(val, 16));
							temperature.ScaleDisplay.TickMajor.Color = _WriteColor;

							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(val, 16));
							temperature.ScaleDisplay.TickMajor.ForeColor = _WriteColor;

							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(val, 16));
							temperature.ScaleDisplay.TickMinor.Color = _WriteColor;

							//pointer forecolor
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(val, 16));
							temperature.Pointer.ForeColor = _WriteColor;

							//---------------------------------------------------------------------------------------------------
							//  thermometer Font
							getfontname = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							// Same three-part font read as the small thermometer, with the size in
							// DefaultCulture.
							getdisplayTextFontsize = float.Parse(widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture);
							getdisplayTextfontstyle = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							getdisplayTextstyle = FontStyle.Regular;
							if (getdisplayTextfontstyle == "Bold")
							{
								getdisplayTextstyle = FontStyle.Bold;
							}
							else
								if (getdisplayTextfontstyle == "Italic")
								{
									getdisplayTextstyle = FontStyle.Italic;
								}
								else
									if (getdisplayTextfontstyle == "Regular")
									{
										getdisplayTextstyle = FontStyle.Regular;
									}
							temperature.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);

							//---------------------------------------------------------------------------------------------------
							//  id, name, id_min, name_min, id_max, name_max
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							// Lookup keys follow the same six-field order as the small
							// thermometer.
							Struct_Thermometer_L.id = val;
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							Struct_Thermometer_L.name = val;
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							Struct_Thermometer_L.minId = val;
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							Struct_Thermometer_L.minName = val;
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
							Struct_Thermometer_L.maxId = val;
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
							Struct_Thermometer_L.maxName = val;

							//---------------------------------------------------------------------------------------------------
							//  load alarm setpoints
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
							// Alarm flag and set points, in the same order as the small
							// thermometer.
							Struct_Thermometer_L.useInternalAlarm = bool.Parse(val);
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
							Struct_Thermometer_L.HAlarmSP = double.Parse(val);
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
							Struct_Thermometer_L.LAlarmSP = double.Parse(val);
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
							newthermometerWidgetL.IsActivated = bool.Parse(val);

							//---------------------------------------------------------------------------------------------------
							//  load controlsize
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
							// Control size inside thermopanel.
							str_width = int.Parse(val);
							val = widgetNode.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
							str_height = int.Parse(val);
							temperature.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------

							newthermometerWidgetL.alarmLabel.Visible = false;

							// Settings write-back before the labels, as in the small case.
							newthermometerWidgetL.Thermometer_S = Struct_Thermometer_L;
							//---------------------------------------------------------------------------------------------------
							//  label contol
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							// Label indices address the large widget's own Labels array.
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								val = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(val);
								// Each stored label gets a new wrapper at its stored index.
								newthermometerWidgetL.Labels[Labelindex] = new labelControl();

								newthermometerWidgetL.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  forecolor
								val = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(val, 16));
								newthermometerWidgetL.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  location
								val = XMLLabelNode.ChildNodes.Item(2).InnerText;
								kkk = int.Parse(val);
								val = XMLLabelNode.ChildNodes.Item(3).InnerText;
								k4 = int.Parse(val);
								newthermometerWidgetL.Labels[Labelindex].Location = new Point(kkk, k4);
								//---------------------------------------------------------------------------------------------------
								//  Font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newthermometerWidgetL.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  name
								val = XMLLabelNode.ChildNodes.Item(7).InnerText;
								newthermometerWidgetL.Labels[Labelindex].m_Name = val;
								//---------------------------------------------------------------------------------------------------
								//  ID
								val = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newthermometerWidgetL.Labels[Labelindex].m_Id = val;
								//---------------------------------------------------------------------------------------------------
								//  precision
								val = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newthermometerWidgetL.Labels[Labelindex].m_Precision = int.Parse(val);
								//---------------------------------------------------------------------------------------------------
								//  text
								val = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newthermometerWidgetL.Labels[Labelindex].label.Text = val;
								//---------------------------------------------------------------------------------------------------
								//  size
								val = XMLLabelNode.ChildNodes.Item(11).InnerText;
								kkk = int.Parse(val);
								val = XMLLabelNode.ChildNodes.Item(12).InnerText;
								k4 = int.Parse(val);
								newthermometerWidgetL.Labels[Labelindex].Size = new Size(kkk, k4);
								//---------------------------------------------------------------------------------------------------
								//  overange message
								val = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newthermometerWidgetL.Labels[Labelindex].overangeMsg = val;
								// Labels are placed on thermopanel, the large widget's inner
								// panel.
								newthermometerWidgetL.thermopanel.Controls.Add(newthermometerWidgetL.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------


							newthermometerWidgetL.m_serverTV = serverTV;
							// Same form state as the other widget types.
							newthermometerWidgetL.m_apppath = AppPath;
							newthermometerWidgetL.m_clientused = m_ClientUsed;
							newthermometerWidgetL.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  Adding the widget as a control
							newthermometerWidgetL.Cursor = Cursors.Hand;

							//---------------------------
							designpageTopPanel.Controls.Add(newthermometerWidgetL);
							// Large thermometers go into TheThermometerWidgets, a different list
							// from the small ones.
							TheThermometerWidgets.Add(newthermometerWidgetL);
							break;
						// Small digital: no scale, no font and no OPC flag. Properties are 0
						// outline, 1 border, 2 lit-segment colour, 3 id, 4 name, 5–7 alarm, 8
						// over-range message, 9 IsActivated, 10–11 size, 12 AutoPrecision, 13
						// precision.
						case 2:
							// SmallDigital Widget
							newDigitalWidgetS = new SmallDigitalWidget();
							// Settings copy, assigned back after the precision is read.
							Struct_Digtal_S = newDigitalWidgetS.Digital_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string ss = widgetNode.ChildNodes.Item(1).InnerText;
							// k is the method-level variable, reused here for X and later by the
							// trend channel loop; k2 is local to this case.
							k = int.Parse(ss);
							ss = widgetNode.ChildNodes.Item(2).InnerText;
							int k2 = int.Parse(ss);
							newDigitalWidgetS.Location = new Point(k, k2);
							ss = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(ss);
							ss = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(ss);
							newDigitalWidgetS.digitalpanel.Width = str_width;
							newDigitalWidgetS.digitalpanel.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  Outline color
							string ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							// The three colours go to the digital control's outline, border and
							// lit segments.
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss22, 16));
							newDigitalWidgetS.digitalAnalogWgt.Outline.Color = _WriteColor;

							//---------------------------------------------------------------------------------------------------
							//  Border color
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							// Border colour of the digital control.
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss22, 16));
							newDigitalWidgetS.digitalAnalogWgt.Border.Color = _WriteColor;

							//---------------------------------------------------------------------------------------------------
							//  Forecolor
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							// Only the lit segment colour is restored; the unlit segment colour is
							// not stored.
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss22, 16));
							newDigitalWidgetS.digitalAnalogWgt.Segment.ColorOn = _WriteColor;


							//---------------------------------------------------------------------------------------------------
							//  database keys
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							// This widget stores only id and name keys, with no min or max keys.
							Struct_Digtal_S.id = ss22;
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							Struct_Digtal_S.name = ss22;

							//---------------------------------------------------------------------------------------------------
							//  load alarm set
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							// Alarm flag, then the high and low set points.
							Struct_Digtal_S.useInternalAlarm = bool.Parse(ss22);
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							Struct_Digtal_S.HAlarmSP = double.Parse(ss22);
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							Struct_Digtal_S.LAlarmSP = double.Parse(ss22);
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
							// Unlike the thermometers, the digital widget keeps an over-range
							// message in its own settings as well as on each label.
							Struct_Digtal_S.overangeMsg = ss22;
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							// Activation state goes to the widget directly.
							newDigitalWidgetS.IsActivated = bool.Parse(ss22);
							//---------------------------------------------------------------------------------------------------
							//  size
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							// Size of the digital control inside digitalpanel.
							str_width = int.Parse(ss22);
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							str_height = int.Parse(ss22);
							newDigitalWidgetS.digitalAnalogWgt.Size = new Size(str_width, str_height);

							//---------------------------------------------------------------------------------------------------
							//  loaf prcision
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							// The AutoPrecision flag is set on the widget, and the fixed precision
							// on the control; both values are restored.
							newDigitalWidgetS.AutoPrecision = bool.Parse(ss22);
							ss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							// int.Parse throws on non-integer text, ending the load.
							newDigitalWidgetS.digitalAnalogWgt.Precision = int.Parse(ss22);
							//---------------------------------------------------------------------------------------------------
							newDigitalWidgetS.alarmLabel.Visible = false;
							// Settings write-back happens before the labels, as for the
							// thermometers.
							newDigitalWidgetS.Digital_S = Struct_Digtal_S;
							//---------------------------------------------------------------------------------------------------
							//  labelcontrol addition

							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");



							// Labels use the shared label layout.
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								ss22 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(ss22);
								// The stored index again picks the Labels slot.
								newDigitalWidgetS.Labels[Labelindex] = new labelControl();

								newDigitalWidgetS.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol forecolor
								ss22 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss22, 16));
								newDigitalWidgetS.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  labelcontrol location
								ss22 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								k = int.Parse(ss22);
								ss22 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								k2 = int.Parse(ss22);
								// Label position inside digitalpanel.
								newDigitalWidgetS.Labels[Labelindex].Location = new Point(k, k2);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol.Font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								// The label font uses the same three-part read.
								newDigitalWidgetS.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol vardatabase key
								ss22 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								// Name, then id, then precision, as in every label.
								newDigitalWidgetS.Labels[Labelindex].m_Name = ss22;
								ss22 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newDigitalWidgetS.Labels[Labelindex].m_Id = ss22;
								ss22 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newDigitalWidgetS.Labels[Labelindex].m_Precision = int.Parse(ss22);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol text
								ss22 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newDigitalWidgetS.Labels[Labelindex].label.Text = ss22;
								//---------------------------------------------------------------------------------------------------
								//  Size
								ss22 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								k = int.Parse(ss22);
								ss22 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								k2 = int.Parse(ss22);
								newDigitalWidgetS.Labels[Labelindex].Size = new Size(k, k2);
								//---------------------------------------------------------------------------------------------------
								//  ovverage messages
								ss22 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newDigitalWidgetS.Labels[Labelindex].overangeMsg = ss22;
								// The label is added to digitalpanel once it is complete.
								newDigitalWidgetS.digitalpanel.Controls.Add(newDigitalWidgetS.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------

							newDigitalWidgetS.m_serverTV = serverTV;
							// Form state is handed over before the widget is shown.
							newDigitalWidgetS.m_apppath = AppPath;
							newDigitalWidgetS.m_clientused = m_ClientUsed;
							newDigitalWidgetS.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  Adding the widget as a control
							newDigitalWidgetS.Cursor = Cursors.Hand;

							//---------------------------
							designpageTopPanel.Controls.Add(newDigitalWidgetS);
							// Recorded in TheSmallDigitalWidgets.
							TheSmallDigitalWidgets.Add(newDigitalWidgetS);
							break;
						// Large digital: the same 14-property layout as the small digital, applied
						// to panelDigital and recorded in TheDigitalWidgets.
						case 3:
							// Large digjtal Widget
							newDigitalWidgetL = new LargeDigitalWidget();
							// Settings copy, assigned back after the precision is read.
							Struct_Digital_L = newDigitalWidgetL.Digital_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string kki = widgetNode.ChildNodes.Item(1).InnerText;
							// k1 and k5 are this case's X and Y, reused for label geometry.
							int k1 = int.Parse(kki);
							kki = widgetNode.ChildNodes.Item(2).InnerText;
							int k5 = int.Parse(kki);
							newDigitalWidgetL.Location = new Point(k1, k5);
							kki = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(kki);
							kki = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(kki);
							// The large widget's inner panel is named panelDigital.
							newDigitalWidgetL.panelDigital.Width = str_width;
							newDigitalWidgetL.panelDigital.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  Basic propertiesssssss

							string ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							// Colours in order: outline, border, lit segments.
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss5, 16));
							newDigitalWidgetL.digitalAnalogWgt.Outline.Color = _WriteColor;

							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss5, 16));
							newDigitalWidgetL.digitalAnalogWgt.Border.Color = _WriteColor;

							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss5, 16));
							newDigitalWidgetL.digitalAnalogWgt.Segment.ColorOn = _WriteColor;


							//---------------------------------------------------------------------------------------------------
							//  database key
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							// Only id and name keys are stored.
							Struct_Digital_L.id = ss5;
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							Struct_Digital_L.name = ss5;
							//---------------------------------------------------------------------------------------------------
							//  alarm set
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							// Alarm flag and set points.
							Struct_Digital_L.useInternalAlarm = bool.Parse(ss5);
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							Struct_Digital_L.HAlarmSP = double.Parse(ss5);
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							Struct_Digital_L.LAlarmSP = double.Parse(ss5);

							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
							// Over-range message is kept in the settings.
							Struct_Digital_L.overangeMsg = ss5;

							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							newDigitalWidgetL.IsActivated = bool.Parse(ss5);
							//---------------------------------------------------------------------------------------------------
							//  Loadfromprojtfile size
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							str_width = int.Parse(ss5);
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							str_height = int.Parse(ss5);
							// Inner control size.
							newDigitalWidgetL.digitalAnalogWgt.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------
							//  precision
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							// Both precision values are restored.
							newDigitalWidgetL.AutoPrecision = bool.Parse(ss5);
							ss5 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							newDigitalWidgetL.digitalAnalogWgt.Precision = int.Parse(ss5);
							//---------------------------------------------------------------------------------------------------
							newDigitalWidgetL.alarmLabel.Visible = false;
							// Settings write-back before the labels.
							newDigitalWidgetL.Digital_S = Struct_Digital_L;

							//---------------------------------------------------------------------------------------------------
							//  LabelControl addition on the widget
							//---------------------------------------------------------------------------------------------------
							XmlNodeList XMLLabelList_L;
							// The labels are gathered into a separate list variable, with the same
							// contents the other cases use.
							XMLLabelList_L = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList_L)
							{
								ss5 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(ss5);
								// Labels are indexed by stored value as elsewhere.
								newDigitalWidgetL.Labels[Labelindex] = new labelControl();

								newDigitalWidgetL.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  Forecolor for labelcontrol
								ss5 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(ss5, 16));
								newDigitalWidgetL.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  location for labelcontrol
								ss5 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								k1 = int.Parse(ss5);
								ss5 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								k5 = int.Parse(ss5);
								newDigitalWidgetL.Labels[Labelindex].Location = new Point(k1, k5);
								//---------------------------------------------------------------------------------------------------
								//   labelcontrol Font propertyoperations
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newDigitalWidgetL.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  varibale database ket laoding
								ss5 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								// Name, id and precision, in the shared label order.
								newDigitalWidgetL.Labels[Labelindex].m_Name = ss5;
								ss5 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newDigitalWidgetL.Labels[Labelindex].m_Id = ss5;
								ss5 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newDigitalWidgetL.Labels[Labelindex].m_Precision = int.Parse(ss5);
								//---------------------------------------------------------------------------------------------------
								//  display text loading
								ss5 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newDigitalWidgetL.Labels[Labelindex].label.Text = ss5;
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol size loading
								ss5 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								k1 = int.Parse(ss5);
								ss5 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								k5 = int.Parse(ss5);
								newDigitalWidgetL.Labels[Labelindex].Size = new Size(k1, k5);
								//---------------------------------------------------------------------------------------------------
								//  LAbelcontro overange messagefrm file
								ss5 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newDigitalWidgetL.Labels[Labelindex].overangeMsg = ss5;
								// Labels are added to panelDigital.
								newDigitalWidgetL.panelDigital.Controls.Add(newDigitalWidgetL.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList_L)
							//---------------------------------------------------------------------------------------------------

							newDigitalWidgetL.m_serverTV = serverTV;
							newDigitalWidgetL.m_apppath = AppPath;
							newDigitalWidgetL.m_clientused = m_ClientUsed;
							newDigitalWidgetL.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  final widget addition.
							newDigitalWidgetL.Cursor = Cursors.Hand;

							//---------------------------
							designpageTopPanel.Controls.Add(newDigitalWidgetL);
							// Recorded in TheDigitalWidgets.
							TheDigitalWidgets.Add(newDigitalWidgetL);
							break;
						// Small double display. Properties: 0 back colour, 1 border, 2 text
						// colour, 3–5 font, 6 id, 7 name, 8–10 alarm, 11 over-range, 12
						// IsActivated, 13–14 size, 15 AutoPrecision, 16 precision.
						case 4:
							// SmallDoubleDigital Widget
							newDisplayDoubleWidgetS = new SmallDisplayDoubleWidget();
							// Settings copy of type Digital_Struct, assigned back after the
							// precision.
							Struct_DisplayDouble_S = newDisplayDoubleWidgetS.Digital_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string sss22 = widgetNode.ChildNodes.Item(1).InnerText;
							// k11 and k22 are this case's X and Y.
							int k11 = int.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(2).InnerText;
							int k22 = int.Parse(sss22);
							newDisplayDoubleWidgetS.Location = new Point(k11, k22);
							sss22 = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(sss22);
							// The inner panel is panelDisplay.
							newDisplayDoubleWidgetS.panelDisplay.Width = str_width;
							newDisplayDoubleWidgetS.panelDisplay.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  properties showing
							analogPanel = newDisplayDoubleWidgetS.displayDoubleCtl;
							// analogPanel is set just above to the display control, so the colours
							// and font go straight onto it.
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(sss22, 16));
							// Back colour of the display control.
							analogPanel.BackColor = _WriteColor;
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(sss22, 16));
							// Border colour of the display control.
							analogPanel.Border.Color = _WriteColor;
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(sss22, 16));
							// Text colour of the display control.
							analogPanel.ForeColor = _WriteColor;
							// Unlike the digital widgets, this widget has its own font, read from
							// the fourth to sixth children.
							getfontname = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							// Font size parsed with DefaultCulture.
							getdisplayTextFontsize = float.Parse(widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText, DefaultCulture);
							getdisplayTextfontstyle = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							getdisplayTextstyle = FontStyle.Regular;
							if (getdisplayTextfontstyle == "Bold")
							{
								getdisplayTextstyle = FontStyle.Bold;
							}
							else
								if (getdisplayTextfontstyle == "Italic")
								{
									getdisplayTextstyle = FontStyle.Italic;
								}
								else
									if (getdisplayTextfontstyle == "Regular")
									{
										getdisplayTextstyle = FontStyle.Regular;
									}
							// The font is applied to the display control itself.
							analogPanel.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);

							//---------------------------------------------------------------------------------------------------
							//  database key
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							// id and name keys, with no min or max keys.
							Struct_DisplayDouble_S.id = sss22;
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							Struct_DisplayDouble_S.name = sss22;
							//---------------------------------------------------------------------------------------------------
							//  set alarm
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
							// Alarm flag, then the high and low set points.
							Struct_DisplayDouble_S.useInternalAlarm = bool.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							Struct_DisplayDouble_S.HAlarmSP = double.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							Struct_DisplayDouble_S.LAlarmSP = double.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							// Over-range text is kept in the settings.
							Struct_DisplayDouble_S.overangeMsg = sss22;
							//---------------------------------------------------------------------------------------------------
							//  load active state
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							// Activation state goes to the widget.
							newDisplayDoubleWidgetS.IsActivated = bool.Parse(sss22);
							//---------------------------------------------------------------------------------------------------
							//  load size
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							str_width = int.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
							str_height = int.Parse(sss22);
							// Size of the display control inside panelDisplay.
							analogPanel.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------
							//  load precision
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
							// AutoPrecision goes on the widget.
							newDisplayDoubleWidgetS.AutoPrecision = bool.Parse(sss22);
							sss22 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
							// The fixed precision goes through the control's TextFormatting, not a
							// direct Precision property.
							newDisplayDoubleWidgetS.displayDoubleCtl.TextFormatting.Precision = int.Parse(sss22);
							//---------------------------------------------------------------------------------------------------
							newDisplayDoubleWidgetS.alarmLabel.Visible = false;
							// Settings write-back before the labels.
							newDisplayDoubleWidgetS.Digital_S = Struct_DisplayDouble_S;
							//---------------------------------------------------------------------------------------------------
							//  labelcontrol addition on widget
							//---------------------------------------------------------------------------------------------------
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							// Shared label layout.
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								sss22 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(sss22);
								// The stored index picks the Labels slot.
								newDisplayDoubleWidgetS.Labels[Labelindex] = new labelControl();

								newDisplayDoubleWidgetS.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  forecolor load for labelcontrol
								sss22 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(sss22, 16));
								newDisplayDoubleWidgetS.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  location load for labelcontrol
								sss22 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								k11 = int.Parse(sss22);
								sss22 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								k22 = int.Parse(sss22);
								newDisplayDoubleWidgetS.Labels[Labelindex].Location = new Point(k11, k22);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newDisplayDoubleWidgetS.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  label control property
								sss22 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								newDisplayDoubleWidgetS.Labels[Labelindex].m_Name = sss22;
								sss22 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newDisplayDoubleWidgetS.Labels[Labelindex].m_Id = sss22;
								sss22 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newDisplayDoubleWidgetS.Labels[Labelindex].m_Precision = int.Parse(sss22);
								//---------------------------------------------------------------------------------------------------
								//  lable contoldisplay textload
								sss22 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newDisplayDoubleWidgetS.Labels[Labelindex].label.Text = sss22;
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol size load
								sss22 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								k11 = int.Parse(sss22);
								sss22 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								k22 = int.Parse(sss22);
								newDisplayDoubleWidgetS.Labels[Labelindex].Size = new Size(k11, k22);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol overange messagefrm file
								sss22 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newDisplayDoubleWidgetS.Labels[Labelindex].overangeMsg = sss22;
								// Labels are added to panelDisplay.
								newDisplayDoubleWidgetS.panelDisplay.Controls.Add(newDisplayDoubleWidgetS.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------

							newDisplayDoubleWidgetS.m_serverTV = serverTV;
							newDisplayDoubleWidgetS.m_apppath = AppPath;
							newDisplayDoubleWidgetS.m_clientused = m_ClientUsed;
							newDisplayDoubleWidgetS.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  widget addinto panel.
							newDisplayDoubleWidgetS.Cursor = Cursors.Hand;

							//---------------------------
							designpageTopPanel.Controls.Add(newDisplayDoubleWidgetS);
							// Recorded in TheSmallDoubleWidgets.
							TheSmallDoubleWidgets.Add(newDisplayDoubleWidgetS);
							break;
						// Large double display: the same 17-property layout as the small double
						// display, recorded in TheDoubleWidgets.
						case 5:
							// LargeDouble Widget
							newDisplayDoubleWidgetL = new LargeDisplayDoubleWidget();
							// Settings copy, assigned back after the precision.
							Struct_DisplayDouble_L = newDisplayDoubleWidgetL.Digital_S;

							//---------------------------------------------------------------------------------------------------
							//  widget Location
							string k111 = widgetNode.ChildNodes.Item(1).InnerText;
							// kk11 and kk22 hold X and Y for this case.
							int kk11 = int.Parse(k111);
							k111 = widgetNode.ChildNodes.Item(2).InnerText;
							int kk22 = int.Parse(k111);
							newDisplayDoubleWidgetL.Location = new Point(kk11, kk22);
							k111 = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(k111);
							k111 = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(k111);
							// Inner panel width and height.
							newDisplayDoubleWidgetL.panelDisplay.Width = str_width;
							newDisplayDoubleWidgetL.panelDisplay.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  properties
							analogPanel = newDisplayDoubleWidgetL.displayDoubleCtl;
							// Back, border and text colours, in that order.
							string k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k222, 16));
							// analogPanel now points at the large widget's display control.
							analogPanel.BackColor = _WriteColor;

							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k222, 16));
							analogPanel.Border.Color = _WriteColor;

							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k222, 16));
							analogPanel.ForeColor = _WriteColor;



							// Font from the fourth to sixth children.
							getfontname = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							getdisplayTextFontsize = float.Parse(widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText, DefaultCulture);
							getdisplayTextfontstyle = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							getdisplayTextstyle = FontStyle.Regular;
							if (getdisplayTextfontstyle == "Bold")
							{
								getdisplayTextstyle = FontStyle.Bold;
							}
							else
								if (getdisplayTextfontstyle == "Italic")
								{
									getdisplayTextstyle = FontStyle.Italic;
								}
								else
									if (getdisplayTextfontstyle == "Regular")
									{
										getdisplayTextstyle = FontStyle.Regular;
									}

							// The font is applied to the display control.
							analogPanel.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);

							//---------------------------------------------------------------------------------------------------
							//  database key
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							// id and name keys.
							Struct_DisplayDouble_L.id = k222;
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							Struct_DisplayDouble_L.name = k222;
							//---------------------------------------------------------------------------------------------------
							//  alarm setpopint
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText;
							// Alarm flag and set points.
							Struct_DisplayDouble_L.useInternalAlarm = bool.Parse(k222);
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							Struct_DisplayDouble_L.HAlarmSP = double.Parse(k222);
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							Struct_DisplayDouble_L.LAlarmSP = double.Parse(k222);
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							// Over-range text.
							Struct_DisplayDouble_L.overangeMsg = k222;

							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							// Activation state on the widget.
							newDisplayDoubleWidgetL.IsActivated = bool.Parse(k222);
							//---------------------------------------------------------------------------------------------------
							//  size
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							str_width = int.Parse(k222);
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
							str_height = int.Parse(k222);
							// Inner control size.
							analogPanel.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------
							//  PRecsion
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
							// AutoPrecision on the widget.
							newDisplayDoubleWidgetL.AutoPrecision = bool.Parse(k222);
							k222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
							// Fixed precision through TextFormatting.
							newDisplayDoubleWidgetL.displayDoubleCtl.TextFormatting.Precision = int.Parse(k222);
							//---------------------------------------------------------------------------------------------------
							newDisplayDoubleWidgetL.alarmLabel.Visible = false;
							// Settings write-back before the labels.
							newDisplayDoubleWidgetL.Digital_S = Struct_DisplayDouble_L;
							//---------------------------------------------------------------------------------------------------
							//  labelcontrol addition on widget
							//---------------------------------------------------------------------------------------------------
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							// Label loading as in the other cases.
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								k222 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(k222);
								// The stored index picks the slot.
								newDisplayDoubleWidgetL.Labels[Labelindex] = new labelControl();

								newDisplayDoubleWidgetL.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  forecolor for labelcontrol
								k222 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(k222, 16));
								newDisplayDoubleWidgetL.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  location for labelcontrol
								k222 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								kk11 = int.Parse(k222);
								k222 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								kk22 = int.Parse(k222);
								newDisplayDoubleWidgetL.Labels[Labelindex].Location = new Point(kk11, kk22);
								//---------------------------------------------------------------------------------------------------
								//   font add for labelcontrpl
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newDisplayDoubleWidgetL.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol database.
								k222 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								newDisplayDoubleWidgetL.Labels[Labelindex].m_Name = k222;
								k222 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newDisplayDoubleWidgetL.Labels[Labelindex].m_Id = k222;
								k222 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newDisplayDoubleWidgetL.Labels[Labelindex].m_Precision = int.Parse(k222);
								//---------------------------------------------------------------------------------------------------
								//  display text load
								k222 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newDisplayDoubleWidgetL.Labels[Labelindex].label.Text = k222;
								//---------------------------------------------------------------------------------------------------
								//  Size
								k222 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								kk11 = int.Parse(k222);
								k222 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								kk22 = int.Parse(k222);
								newDisplayDoubleWidgetL.Labels[Labelindex].Size = new Size(kk11, kk22);
								//---------------------------------------------------------------------------------------------------
								//  overange message load
								k222 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newDisplayDoubleWidgetL.Labels[Labelindex].overangeMsg = k222;
								// Labels are added to panelDisplay.
								newDisplayDoubleWidgetL.panelDisplay.Controls.Add(newDisplayDoubleWidgetL.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------

							newDisplayDoubleWidgetL.m_serverTV = serverTV;
							newDisplayDoubleWidgetL.m_apppath = AppPath;
							newDisplayDoubleWidgetL.m_clientused = m_ClientUsed;
							newDisplayDoubleWidgetL.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  display doule addition on widget
							newDisplayDoubleWidgetL.Cursor = Cursors.Hand;
							//---------------------------
							designpageTopPanel.Controls.Add(newDisplayDoubleWidgetL);
							// Recorded in TheDoubleWidgets.
							TheDoubleWidgets.Add(newDisplayDoubleWidgetL);

							break;
						// Small bar. Properties: 0 useOPCItem, 1–2 min/max, 3 major tick colour, 4
						// gauge text colour, 5 minor tick colour, 6 pointer colour, 7–9 font,
						// 10–12 colours of sections 2, 1 and 0, 13–14 two boundaries, 15–20 keys,
						// 21 IsActivated, 22–23 size, 24 useInternalAlarm.
						case 6:
							// Small Bar Widget
							newbarwidgetS = new SmallBarWidget();
							// Settings copy. It is assigned back only after the alarm flag, which
							// comes last for bars.
							Struct_BarWidgetS = newbarwidgetS.Bar_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string k2222 = widgetNode.ChildNodes.Item(1).InnerText;
							// kkk1 and kkk2 are this case's X and Y.
							int kkk1 = int.Parse(k2222);
							k2222 = widgetNode.ChildNodes.Item(2).InnerText;
							int kkk2 = int.Parse(k2222);
							newbarwidgetS.Location = new Point(kkk1, kkk2);
							k2222 = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(k2222);
							k2222 = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(k2222);
							// Inner panel is panelBar.
							newbarwidgetS.panelBar.Width = str_width;
							newbarwidgetS.panelBar.Height = str_height;
							//---------------------------------------------------------------------------------------------------
							//  widget load data base properiteis
							gaugeLinearwgt = newbarwidgetS.gaugeLinear;
							// The OPC flag is the first property, as for the thermometers.
							string k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							Struct_BarWidgetS.useOPCItem = bool.Parse(k22222);

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							// Scale ends are parsed with the current culture.
							min1 = double.Parse(k22222);


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							max1 = double.Parse(k22222);

							// Min, then a span of max minus min. For example, 0 and 200 give Span
							// 200.
							gaugeLinearwgt.ScaleRange.Min = min1;
							// The span fixes where the scale ends.
							gaugeLinearwgt.ScaleRange.Span = max1 - min1;

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// Major tick colour.
							gaugeLinearwgt.ScaleDisplay.TickMajor.Color = _WriteColor;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// Unlike the thermometers, the fifth property goes to the gauge's own
							// ForeColor, not to the tick text.
							gaugeLinearwgt.ForeColor = _WriteColor;

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// Minor tick colour.
							gaugeLinearwgt.ScaleDisplay.TickMinor.Color = _WriteColor;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// Only the first pointer's colour is restored.
							gaugeLinearwgt.Pointers[0].Color = _WriteColor;

							// Font, read the same way as for the thermometers.
							getfontname = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							getdisplayTextFontsize = float.Parse(widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture);
							getdisplayTextfontstyle = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							getdisplayTextstyle = FontStyle.Regular;
							if (getdisplayTextfontstyle == "Bold")
							{
								getdisplayTextstyle = FontStyle.Bold;
							}
							else
								if (getdisplayTextfontstyle == "Italic")
								{
									getdisplayTextstyle = FontStyle.Italic;
								}
								else
									if (getdisplayTextfontstyle == "Regular")
									{
										getdisplayTextstyle = FontStyle.Regular;
									}
							// The font is applied to the gauge.
							gaugeLinearwgt.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// The three section colours are stored high section first: the
							// eleventh child goes to section 2, then section 1, then section 0.
							gaugeLinearwgt.ColorSections[2].Color = _WriteColor;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// Middle section colour.
							gaugeLinearwgt.ColorSections[1].Color = _WriteColor;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
							// Lowest section colour.
							gaugeLinearwgt.ColorSections[0].Color = _WriteColor;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							// The first boundary is shared by sections 1 and 2. With 80 stored,
							// section 1 stops and section 2 starts at 80.
							barsectionvalue = double.Parse(k22222);

							// Start of the top section.
							newbarwidgetS.gaugeLinear.ColorSections[2].Start = barsectionvalue;
							// Stop of the middle section, the same value.
							newbarwidgetS.gaugeLinear.ColorSections[1].Stop = barsectionvalue;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
							// The second boundary is shared by sections 0 and 1. With 60 stored,
							// the bands are 0 up to 60, then 60–80, then 80 upward.
							barsectionvalue = double.Parse(k22222);

							// Stop of the lowest section.
							newbarwidgetS.gaugeLinear.ColorSections[0].Stop = barsectionvalue;
							// Start of the middle section. The Start of section 0 and the Stop of
							// section 2 are not read and stay as the widget sets them.
							newbarwidgetS.gaugeLinear.ColorSections[1].Start = barsectionvalue;



							//---------------------------------------------------------------------------------------------------
							//  database keys
							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
							// Six lookup keys, in the same order as the thermometers.
							Struct_BarWidgetS.id = k22222;
							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
							Struct_BarWidgetS.name = k22222;


							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
							// minId and minName.
							Struct_BarWidgetS.minId = k22222;
							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
							Struct_BarWidgetS.minName = k22222;

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
							// maxId and maxName.
							Struct_BarWidgetS.maxId = k22222;
							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
							Struct_BarWidgetS.maxName = k22222;

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
							// Activation state on the widget.
							newbarwidgetS.IsActivated = bool.Parse(k22222);
							//---------------------------------------------------------------------------------------------------
							//  loading size
							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(22).InnerText;
							str_width = int.Parse(k22222);
							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(23).InnerText;
							str_height = int.Parse(k22222);
							// Gauge size inside panelBar.
							gaugeLinearwgt.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------

							k22222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(24).InnerText;
							// For bars, the internal-alarm flag is the last property, and no set
							// points are stored.
							Struct_BarWidgetS.useInternalAlarm = bool.Parse(k22222);

							// Settings write-back.
							newbarwidgetS.Bar_S = Struct_BarWidgetS;
							//---------------------------------------------------------------------------------------------------
							//  labelcontrol addition property
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							// Shared label layout.
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								k22222 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(k22222);
								// The stored index picks the slot.
								newbarwidgetS.Labels[Labelindex] = new labelControl();

								newbarwidgetS.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol forecolor
								k22222 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(k22222, 16));
								newbarwidgetS.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  location of lablecontrol
								k22222 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								kkk1 = int.Parse(k22222);
								k22222 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								kkk2 = int.Parse(k22222);
								newbarwidgetS.Labels[Labelindex].Location = new Point(kkk1, kkk2);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newbarwidgetS.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol database
								k22222 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								newbarwidgetS.Labels[Labelindex].m_Name = k22222;
								k22222 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newbarwidgetS.Labels[Labelindex].m_Id = k22222;
								k22222 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newbarwidgetS.Labels[Labelindex].m_Precision = int.Parse(k22222);
								//---------------------------------------------------------------------------------------------------
								//  display text property
								k22222 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newbarwidgetS.Labels[Labelindex].label.Text = k22222;
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol size
								k22222 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								kkk1 = int.Parse(k22222);
								k22222 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								kkk2 = int.Parse(k22222);
								newbarwidgetS.Labels[Labelindex].Size = new Size(kkk1, kkk2);
								//---------------------------------------------------------------------------------------------------
								//  overange messagefrm file
								k22222 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newbarwidgetS.Labels[Labelindex].overangeMsg = k22222;
								// Labels are added to panelBar.
								newbarwidgetS.panelBar.Controls.Add(newbarwidgetS.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------

							newbarwidgetS.m_serverTV = serverTV;
							newbarwidgetS.m_apppath = AppPath;
							newbarwidgetS.m_clientused = m_ClientUsed;
							newbarwidgetS.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  barWidget addition to the panel
							newbarwidgetS.Cursor = Cursors.Hand;
							//---------------------------
							designpageTopPanel.Controls.Add(newbarwidgetS);
							// Recorded in TheSmallBarWidgets.
							TheSmallBarWidgets.Add(newbarwidgetS);

							break;
						// Large bar: the same 25-property layout as the small bar, recorded in
						// TheBarWidgets.
						case 7:
							// Big Bar Widget
							newbarwidgetL = new LargeBarWiget();
							// Settings copy, assigned back after the alarm flag.
							Struct_BarWidgetL = newbarwidgetL.Bar_S;
							//---------------------------------------------------------------------------------------------------
							//  widget location
							string k222222 = widgetNode.ChildNodes.Item(1).InnerText;
							// kkkk1 and kkkk2 are this case's X and Y.
							int kkkk1 = int.Parse(k222222);
							k222222 = widgetNode.ChildNodes.Item(2).InnerText;
							int kkkk2 = int.Parse(k222222);
							newbarwidgetL.Location = new Point(kkkk1, kkkk2);
							k222222 = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(k222222);
							k222222 = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(k222222);
							// Inner panel sizing.
							newbarwidgetL.panelBar.Width = str_width;
							newbarwidgetL.panelBar.Height = str_height;

							// Alias to the large bar's gauge, used for every property below.
							gaugeLinearwgt = newbarwidgetL.gaugeLinear;

							string kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							// OPC flag, then the scale ends.
							Struct_BarWidgetL.useOPCItem = bool.Parse(kk222222);

							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							min1 = double.Parse(kk222222);


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							max1 = double.Parse(kk222222);

							// Min and span, as for the small bar.
							gaugeLinearwgt.ScaleRange.Min = min1;
							gaugeLinearwgt.ScaleRange.Span = max1 - min1;
							//---------------------------------------------------------------------------------------------------
							//  properities of gauge linear widget
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							gaugeLinearwgt.ScaleDisplay.TickMajor.Color = _WriteColor;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							// The fifth property sets the gauge ForeColor.
							gaugeLinearwgt.ForeColor = _WriteColor;

							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							gaugeLinearwgt.ScaleDisplay.TickMinor.Color = _WriteColor;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							// Colour of the first pointer.
							gaugeLinearwgt.Pointers[0].Color = _WriteColor;

							getfontname = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							getdisplayTextFontsize = float.Parse(widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).InnerText, DefaultCulture);
							getdisplayTextfontstyle = widgetNode.ChildNodes.Item(5).ChildNodes.Item(9).InnerText;
							getdisplayTextstyle = FontStyle.Regular;
							if (getdisplayTextfontstyle == "Bold")
							{
								getdisplayTextstyle = FontStyle.Bold;
							}
							else
								if (getdisplayTextfontstyle == "Italic")
								{
									getdisplayTextstyle = FontStyle.Italic;
								}
								else
									if (getdisplayTextfontstyle == "Regular")
									{
										getdisplayTextstyle = FontStyle.Regular;
									}
							gaugeLinearwgt.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);

							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(10).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							// Section colours in the order 2, 1, 0.
							gaugeLinearwgt.ColorSections[2].Color = _WriteColor;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(11).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							gaugeLinearwgt.ColorSections[1].Color = _WriteColor;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(12).InnerText;
							_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
							gaugeLinearwgt.ColorSections[0].Color = _WriteColor;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(13).InnerText;
							// Boundary shared by sections 1 and 2.
							barsectionvalue = double.Parse(kk222222);

							// The same value ends section 1 and starts section 2.
							newbarwidgetL.gaugeLinear.ColorSections[2].Start = barsectionvalue;
							newbarwidgetL.gaugeLinear.ColorSections[1].Stop = barsectionvalue;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(14).InnerText;
							barsectionvalue = double.Parse(kk222222);

							// The second boundary ends section 0 and starts section 1.
							newbarwidgetL.gaugeLinear.ColorSections[0].Stop = barsectionvalue;
							newbarwidgetL.gaugeLinear.ColorSections[1].Start = barsectionvalue;



							//---------------------------------------------------------------------------------------------------
							// databse load tegs
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(15).InnerText;
							// Lookup keys.
							Struct_BarWidgetL.id = kk222222;
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(16).InnerText;
							Struct_BarWidgetL.name = kk222222;


							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(17).InnerText;
							Struct_BarWidgetL.minId = kk222222;
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(18).InnerText;
							Struct_BarWidgetL.minName = kk222222;

							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(19).InnerText;
							Struct_BarWidgetL.maxId = kk222222;
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(20).InnerText;
							Struct_BarWidgetL.maxName = kk222222;

							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(21).InnerText;
							// Activation state on the widget.
							newbarwidgetL.IsActivated = bool.Parse(kk222222);
							//---------------------------------------------------------------------------------------------------
							//  size
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(22).InnerText;
							str_width = int.Parse(kk222222);
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(23).InnerText;
							str_height = int.Parse(kk222222);
							// Gauge size inside panelBar.
							gaugeLinearwgt.Size = new Size(str_width, str_height);
							//---------------------------------------------------------------------------------------------------
							//  alarm set
							kk222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(24).InnerText;
							// Internal-alarm flag, the last property.
							Struct_BarWidgetL.useInternalAlarm = bool.Parse(kk222222);

							// Settings write-back.
							newbarwidgetL.Bar_S = Struct_BarWidgetL;

							// Shared label layout.
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								kk222222 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(kk222222);
								// The stored index picks the slot.
								newbarwidgetL.Labels[Labelindex] = new labelControl();

								newbarwidgetL.Labels[Labelindex].m_Index = Labelindex;
								kk222222 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk222222, 16));
								newbarwidgetL.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  labelcontrol loaction
								kk222222 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								kkkk1 = int.Parse(kk222222);
								kk222222 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								kkkk2 = int.Parse(kk222222);
								newbarwidgetL.Labels[Labelindex].Location = new Point(kkkk1, kkkk2);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newbarwidgetL.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  databse name
								kk222222 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								newbarwidgetL.Labels[Labelindex].m_Name = kk222222;
								kk222222 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newbarwidgetL.Labels[Labelindex].m_Id = kk222222;
								kk222222 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newbarwidgetL.Labels[Labelindex].m_Precision = int.Parse(kk222222);
								//---------------------------------------------------------------------------------------------------
								//  display text
								kk222222 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newbarwidgetL.Labels[Labelindex].label.Text = kk222222;
								//---------------------------------------------------------------------------------------------------
								//  siez of labelcontrol
								kk222222 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								kkkk1 = int.Parse(kk222222);
								kk222222 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								kkkk2 = int.Parse(kk222222);
								newbarwidgetL.Labels[Labelindex].Size = new Size(kkkk1, kkkk2);
								//---------------------------------------------------------------------------------------------------
								//  overange message
								kk222222 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newbarwidgetL.Labels[Labelindex].overangeMsg = kk222222;
								// Labels are added to panelBar.
								newbarwidgetL.panelBar.Controls.Add(newbarwidgetL.Labels[Labelindex]);
							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------

							newbarwidgetL.m_serverTV = serverTV;
							newbarwidgetL.m_apppath = AppPath;
							newbarwidgetL.m_clientused = m_ClientUsed;
							newbarwidgetL.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  panel addition to widget
							newbarwidgetL.Cursor = Cursors.Hand;
							//---------------------------
							designpageTopPanel.Controls.Add(newbarwidgetL);
							// Recorded in TheBarWidgets.
							TheBarWidgets.Add(newbarwidgetL);
							break;
						// Trend. Properties: 0 IsActivated, 1 DisplayName, 2 DisplayStyle, 3
						// update interval, 4 current timer interval, 5 RotateYAxes, 6 rotate
						// interval, 7 YAxesChannel, 8 channel container. Labels follow, then a
						// text box location in the eighth child.
						case 8:
							// Trend Widget

							newtrendwidget = new TrendWidget(AppPath, m_LanguageS.LanguageSelected);


							// Called right after the constructor, which already took the path and
							// language.
							newtrendwidget.WidgetLanguageChange();
							// Alias to the plot whose channels are rebuilt below.
							trendPlot = newtrendwidget.trendplot;
							// Clears every channel the widget created, so channel k below is
							// exactly the k-th Channel node.
							trendPlot.Channels.Clear();

							// Settings copy, assigned back after all channels are read.
							Struct_TrendWidget = newtrendwidget.Trend_S;

							//---------------------------------------------------------------------------------------------------
							//  loation
							string k2222222 = widgetNode.ChildNodes.Item(1).InnerText;
							// kkkkk1 and kkkkk2 are reused for the location, label geometry and
							// text box.
							int kkkkk1 = int.Parse(k2222222);
							k2222222 = widgetNode.ChildNodes.Item(2).InnerText;
							int kkkkk2 = int.Parse(k2222222);
							newtrendwidget.Location = new Point(kkkkk1, kkkkk2);
							k2222222 = widgetNode.ChildNodes.Item(3).InnerText;
							str_width = int.Parse(k2222222);
							k2222222 = widgetNode.ChildNodes.Item(4).InnerText;
							str_height = int.Parse(k2222222);
							// Unlike the other widgets, the trend's stored width and height size
							// the widget itself.
							newtrendwidget.Width = str_width;
							newtrendwidget.Height = str_height;
							string kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(0).InnerText;
							// Activation flag is the first property here.
							newtrendwidget.IsActivated = bool.Parse(kk2222222);

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(1).InnerText;
							// DisplayName is stored as plain text.
							Struct_TrendWidget.DisplayName = kk2222222;

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(2).InnerText;
							// DisplayStyle is kept as an integer.
							Struct_TrendWidget.DisplayStyle = int.Parse(kk2222222);

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(3).InnerText;
							// Intervals are read as floats in DefaultCulture and cast to int, so
							// "1500.7" becomes 1500.
							_Parameter = float.Parse(kk2222222, DefaultCulture);
							// Update timer interval.
							Struct_TrendWidget.UpdateRate.Interval = (int)_Parameter;

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(4).InnerText;
							_Parameter = float.Parse(kk2222222, DefaultCulture);
							// Current-value timer interval.
							Struct_TrendWidget.CurrentTimer.Interval = (int)_Parameter;

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(5).InnerText;
							// Whether the Y axis rotates among the channels.
							Struct_TrendWidget.RotateYAxes = bool.Parse(kk2222222);

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(6).InnerText;
							_Parameter = float.Parse(kk2222222, DefaultCulture);
							// Rotation timer interval.
							Struct_TrendWidget.RotateTimer.Interval = (int)_Parameter;

							kk2222222 = widgetNode.ChildNodes.Item(5).ChildNodes.Item(7).InnerText;
							// Channel index used for the fixed Y axis.
							Struct_TrendWidget.YAxesChannel = int.Parse(kk2222222);

							// The rotation timer runs only when rotation is on.
							Struct_TrendWidget.RotateTimer.Enabled = Struct_TrendWidget.RotateYAxes;




							// Holds the Channel nodes of the trend's ninth property child.
							XmlNodeList XMLChannelList;
							// Channels come from inside the property block, not from a separate
							// widget child.
							XMLChannelList = widgetNode.ChildNodes.Item(5).ChildNodes.Item(8).SelectNodes("Channel");
							// k counts channels and indexes both the plot and its traces.
							k = 0;
							// Channel order: 0 name, 1 marker, 2 marker size, 3 line style, 4
							// thickness, 5 colour, 6 id, 7 name, 8–9 alarm limits, 10 alarm
							// colour, 11 visibility, 12 OPC flag, 13–14 Y range, 15–18 keys, 19
							// alarm flag.
							foreach (System.Xml.XmlNode PenNode in XMLChannelList)
							{
								// A new trace channel is added first, so index k exists for the
								// settings below.
								trendPlot.Channels.Add(new PlotChannelTrace());
								// Each channel's ring buffer takes the form-wide
								// ChannelBufferSize.
								trendPlot.Channels[k].RingBufferCount = ChannelBufferSize;
								// Per-point custom drawing is turned on for every loaded trace.
								trendPlot.Channels.Trace[k].DrawCustomDataPointAttributes = true;

								kk2222222 = PenNode.ChildNodes.Item(0).InnerText;
								// Channel name is the first child.
								trendPlot.Channels[k].Name = kk2222222;
								//--------------------------pen characterestics

								kk2222222 = PenNode.ChildNodes.Item(1).InnerText;
								// Only "Circle", "Square" and "Diamond" show markers; any other
								// word hides them.
								if (kk2222222 == "Circle")
								{
									trendPlot.Channels.Trace[k].Markers.Visible = true;
									trendPlot.Channels.Trace[k].Markers.Style = PlotMarkerStyle.Circle;
								}
								else
									if (kk2222222 == "Square")
									{
										trendPlot.Channels.Trace[k].Markers.Visible = true;
										trendPlot.Channels.Trace[k].Markers.Style = PlotMarkerStyle.Square;
									}
									else
										if (kk2222222 == "Diamond")
										{
											trendPlot.Channels.Trace[k].Markers.Visible = true;
											trendPlot.Channels.Trace[k].Markers.Style = PlotMarkerStyle.Diamond;
										}
										else
										{
											// Markers hidden; the size below is still applied.
											trendPlot.Channels.Trace[k].Markers.Visible = false;
										}

								kk2222222 = PenNode.ChildNodes.Item(2).InnerText;
								// Marker size as an integer.
								trendPlot.Channels.Trace[k].Markers.Size = int.Parse(kk2222222);

								kk2222222 = PenNode.ChildNodes.Item(3).InnerText;
								// "Solid" and "Dot" map directly. Any other word, including an
								// empty one, gives Dash.
								if (kk2222222 == "Solid")
								{
									trendPlot.Channels.Trace[k].Trace.Style = PlotPenStyle.Solid;
								}
								else
									if (kk2222222 == "Dot")
									{
										trendPlot.Channels.Trace[k].Trace.Style = PlotPenStyle.Dot;
									}
									else
									{ trendPlot.Channels.Trace[k].Trace.Style = PlotPenStyle.Dash; }

								kk2222222 = PenNode.ChildNodes.Item(4).InnerText;
								// Line thickness as an integer.
								trendPlot.Channels.Trace[k].Trace.Thickness = int.Parse(kk2222222);

								kk2222222 = PenNode.ChildNodes.Item(5).InnerText;
								// Trace colour in the same hex ARGB form.
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk2222222, 16));
								trendPlot.Channels.Trace[k].Trace.Color = _WriteColor;

								// Reset per channel so no field carries over between channels.
								Struct_TrendWidgetChannel = default(TrendWidget.Channel_Struct);
								// A new PlotPen is created for the alarm pen of each channel.
								Struct_TrendWidgetChannel.PenAlarm = new PlotPen();
								//---------------------------------------------------------------------------------------------------
								//  variables
								kk2222222 = PenNode.ChildNodes.Item(6).InnerText;
								// id and name keys for the channel value.
								Struct_TrendWidgetChannel.id = kk2222222;
								kk2222222 = PenNode.ChildNodes.Item(7).InnerText;
								Struct_TrendWidgetChannel.name = kk2222222;
								kk2222222 = PenNode.ChildNodes.Item(8).InnerText;
								// Alarm limits are floats parsed with DefaultCulture, unlike the
								// double set points of the other widgets.
								Struct_TrendWidgetChannel.HAlarmSP = float.Parse(kk2222222, DefaultCulture);
								kk2222222 = PenNode.ChildNodes.Item(9).InnerText;
								Struct_TrendWidgetChannel.LAlarmSP = float.Parse(kk2222222, DefaultCulture);
								kk2222222 = PenNode.ChildNodes.Item(10).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk2222222, 16));
								// Colour used for alarms.
								Struct_TrendWidgetChannel.AlarmColor = _WriteColor;
								//---------------------------------------------------------------------------------------------------
								//  visiblity
								kk2222222 = PenNode.ChildNodes.Item(11).InnerText;
								// One stored flag drives both Enabled and Visible.
								trendPlot.Channels.Trace[k].Enabled = bool.Parse(kk2222222);
								trendPlot.Channels.Trace[k].Visible = bool.Parse(kk2222222);


								kk2222222 = PenNode.ChildNodes.Item(12).InnerText;
								// OPC flag for this channel.
								Struct_TrendWidgetChannel.useOPCItem = bool.Parse(kk2222222);

								kk2222222 = PenNode.ChildNodes.Item(13).InnerText;
								// YMin and YMax set the shared Y axis when this channel is the
								// chosen one.
								Struct_TrendWidgetChannel.YMin = float.Parse(kk2222222, DefaultCulture);
								kk2222222 = PenNode.ChildNodes.Item(14).InnerText;
								Struct_TrendWidgetChannel.YMax = float.Parse(kk2222222, DefaultCulture);
								//---------------------------------------------------------------------------------------------------
								//  key variables
								kk2222222 = PenNode.ChildNodes.Item(15).InnerText;
								// Min and max lookup keys, in the order minId, minName, maxId,
								// maxName.
								Struct_TrendWidgetChannel.minId = kk2222222;
								kk2222222 = PenNode.ChildNodes.Item(16).InnerText;
								Struct_TrendWidgetChannel.minName = kk2222222;
								kk2222222 = PenNode.ChildNodes.Item(17).InnerText;
								Struct_TrendWidgetChannel.maxId = kk2222222;
								kk2222222 = PenNode.ChildNodes.Item(18).InnerText;
								Struct_TrendWidgetChannel.maxName = kk2222222;

								kk2222222 = PenNode.ChildNodes.Item(19).InnerText;
								// Internal-alarm flag for the channel.
								Struct_TrendWidgetChannel.useInternalAlarm = bool.Parse(kk2222222);
								// Appended in the same order as the plot channels, so index k
								// matches in both.
								Struct_TrendWidget.Channel_S.Add(Struct_TrendWidgetChannel);
								// Moves to the next plot channel index.
								k = k + 1;
							}

							//---------------------------------------------------------------------------------------------------
							// Y exes 
							if (Struct_TrendWidget.RotateYAxes == false)
							{
								// With rotation off, the stored channel index selects the Y range.
								// An index at or past the channel count throws and ends the load.
								getYindex = Struct_TrendWidget.YAxesChannel;
								// The list entries are read back with a cast to Channel_Struct.
								trendPlot.YAxes[0].Min = ((TrendWidget.Channel_Struct)Struct_TrendWidget.Channel_S[getYindex]).YMin;
								// Span is YMax minus YMin. For example, 0 and 50 give Min 0 and
								// Span 50.
								trendPlot.YAxes[0].Span = ((TrendWidget.Channel_Struct)Struct_TrendWidget.Channel_S[getYindex]).YMax - ((TrendWidget.Channel_Struct)Struct_TrendWidget.Channel_S[getYindex]).YMin;

							}

							// Written back after the channels and Y axis, before the labels.
							newtrendwidget.Trend_S = Struct_TrendWidget;
							//---------------------------------------------------------------------------------------------------
							//  labelcontrol loading
							//---------------------------------------------------------------------------------------------------
							XMLLabelList = widgetNode.ChildNodes.Item(6).SelectNodes("Label");
							// Shared label layout.
							Labelindex = 0;
							foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							{
								kk2222222 = XMLLabelNode.ChildNodes.Item(0).InnerText;
								Labelindex = int.Parse(kk2222222);
								// The stored index picks the slot.
								newtrendwidget.Labels[Labelindex] = new labelControl();

								newtrendwidget.Labels[Labelindex].m_Index = Labelindex;
								//---------------------------------------------------------------------------------------------------
								//  colro
								kk2222222 = XMLLabelNode.ChildNodes.Item(1).InnerText;
								_WriteColor = Color.FromArgb(System.Convert.ToInt32(kk2222222, 16));
								newtrendwidget.Labels[Labelindex].label.ForeColor = _WriteColor;

								//---------------------------------------------------------------------------------------------------
								//  labelcontrol location
								kk2222222 = XMLLabelNode.ChildNodes.Item(2).InnerText;
								kkkkk1 = int.Parse(kk2222222);
								kk2222222 = XMLLabelNode.ChildNodes.Item(3).InnerText;
								kkkkk2 = int.Parse(kk2222222);
								newtrendwidget.Labels[Labelindex].Location = new Point(kkkkk1, kkkkk2);
								//---------------------------------------------------------------------------------------------------
								//  labelcontrol font
								getfontname = XMLLabelNode.ChildNodes.Item(4).InnerText;
								getdisplayTextFontsize = float.Parse(XMLLabelNode.ChildNodes.Item(5).InnerText, DefaultCulture);
								getdisplayTextfontstyle = XMLLabelNode.ChildNodes.Item(6).InnerText;
								getdisplayTextstyle = FontStyle.Regular;
								if (String.Compare(getdisplayTextfontstyle, "Bold") == 0)
								{
									getdisplayTextstyle = FontStyle.Bold;
								}
								else
									if (String.Compare(getdisplayTextfontstyle, "Italic") == 0)
									{
										getdisplayTextstyle = FontStyle.Italic;
									}
									else
										if (String.Compare(getdisplayTextfontstyle, "Regular") == 0)
										{
											getdisplayTextstyle = FontStyle.Regular;
										}
								newtrendwidget.Labels[Labelindex].label.Font = new Font(getfontname, getdisplayTextFontsize, getdisplayTextstyle);
								//---------------------------------------------------------------------------------------------------
								//  name
								kk2222222 = XMLLabelNode.ChildNodes.Item(7).InnerText;
								newtrendwidget.Labels[Labelindex].m_Name = kk2222222;
								kk2222222 = XMLLabelNode.ChildNodes.Item(8).InnerText;
								newtrendwidget.Labels[Labelindex].m_Id = kk2222222;
								kk2222222 = XMLLabelNode.ChildNodes.Item(9).InnerText;
								newtrendwidget.Labels[Labelindex].m_Precision = int.Parse(kk2222222);
								//---------------------------------------------------------------------------------------------------
								//  text
								kk2222222 = XMLLabelNode.ChildNodes.Item(10).InnerText;
								newtrendwidget.Labels[Labelindex].label.Text = kk2222222;
								//---------------------------------------------------------------------------------------------------
								//  size
								kk2222222 = XMLLabelNode.ChildNodes.Item(11).InnerText;
								kkkkk1 = int.Parse(kk2222222);
								kk2222222 = XMLLabelNode.ChildNodes.Item(12).InnerText;
								kkkkk2 = int.Parse(kk2222222);
								newtrendwidget.Labels[Labelindex].Size = new Size(kkkkk1, kkkkk2);
								//----------------------------------------------------------------------------
								//  over range messagefrm file
								kk2222222 = XMLLabelNode.ChildNodes.Item(13).InnerText;
								newtrendwidget.Labels[Labelindex].overangeMsg = kk2222222;
								// Labels are added to panelTrend.
								newtrendwidget.panelTrend.Controls.Add(newtrendwidget.Labels[Labelindex]);

							}//close of foreach (System.Xml.XmlNode XMLLabelNode in XMLLabelList)
							//---------------------------------------------------------------------------------------------------
							//  textbox loading
							//---------------------------------------------------------------------------------------------------
							WidgetXMLNode1 = widgetNode.ChildNodes.Item(7);
							// The text box location comes from the eighth widget child: 0 X, 1 Y.
							kk2222222 = WidgetXMLNode1.ChildNodes.Item(0).InnerText;
							kkkkk1 = int.Parse(kk2222222);

							kk2222222 = WidgetXMLNode1.ChildNodes.Item(1).InnerText;
							kkkkk2 = int.Parse(kk2222222);
							// Positions the trend's display text box.
							newtrendwidget.displaytextBox.Location = new Point(kkkkk1, kkkkk2);

							// Same form state as the other widgets.
							newtrendwidget.m_serverTV = serverTV;
							newtrendwidget.m_apppath = AppPath;
							newtrendwidget.m_clientused = m_ClientUsed;
							newtrendwidget.m_LanguageSelected = m_LanguageS.LanguageSelected;
							//---------------------------------------------------------------------------------------------------
							//  tre wgt pro
							newtrendwidget.Cursor = Cursors.Hand;
							// Loaded trends start with the stretch and zoom buttons disabled.
							newtrendwidget.stretchBtn.Enabled = false;
							newtrendwidget.zoomInBtn.Enabled = false;
							newtrendwidget.zoomOutBtn.Enabled = false;
							newtrendwidget.zoomWindowBtn.Enabled = false;
							newtrendwidget.zoomFitBtn.Enabled = false;
							// The trend is shown on the design panel.
							designpageTopPanel.Controls.Add(newtrendwidget);

							// Recorded in TheTrendWidgets.
							TheTrendWidgets.Add(newtrendwidget);
							break;

					}//switch(ii_Index)

				}//close foreach(System.Xml.XmlNode widgetNode in XMLwidgetList) 

				//---------------------------------------------------------------------------------------------------

			}
			catch (Exception ex)
			{
				// Shows only the exception message. The load stops here, with no cleanup of
				// widgets or server slots filled so far.
				MessageBox.Show(ex.Message, "Project file load error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
