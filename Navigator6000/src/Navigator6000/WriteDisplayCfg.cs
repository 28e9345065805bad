/*
 * Turns the display and view layout held in MainForm.DataChart into an XML document with a
 * DataChart root and saves it to FilePath. Callers set FilePath and then call Write. Write builds
 * the Displays section, then the Views section, then saves, moving the shared status progress bar
 * to 90 and then 99 along the way. Each section runs in its own try block, so a failure asks the
 * user whether to continue, and answering No returns false before anything is saved. Displays and
 * views with empty names, controls with Number 0 and channels with ChanNo 0 are skipped, so only
 * filled slots of the arrays reach the file.
 */
using System;
using System.IO;
using System.Xml;

using System.Windows.Forms;

namespace Navigator6000
{
	public class WriteDisplayCfg
	{

		/// <summary>
		/// Passed straight to XmlDocument.Save; if it is unset or invalid, Save throws and Write's
		/// last catch turns that into an error box and a false result.
		/// </summary>
		private string filePath;
		const string Root = "DataChart";

		/// <summary>
		/// Both are recreated on every Write call and shared with WriteDisplays and WriteViews,
		/// which append their sections under root, so those two only work after Write has set them
		/// up.
		/// </summary>
		XmlDocument xmlDoc;
		XmlNode root;

		public WriteDisplayCfg() 
		{
		}

		//-------------------------------------------------------------------------
		// Property: Opt File URL, to specify the file URL
		public string FilePath
		{
			get { return filePath; }
			set { filePath = value; }
		}
		/// <summary>
		/// Returns true after a successful save and also when DataChart is null, in which case no
		/// file is written. Returns false when the user answers No to a section error or when
		/// saving fails.
		/// </summary>
		public bool Write()
		{
			string message;
			string	mtitle;

			DialogResult response;
			MessageBoxButtons buttons1 = MessageBoxButtons.YesNo;
			message = "Bad Display Parameter, Continue ?";
			mtitle = "Display Config File Write Error";

			Application.DoEvents();

			// Create a new Document
			xmlDoc = new XmlDocument();
			// Without a DataChart the method skips straight to returning true, so callers cannot
			// tell this case from a real save.
			if(MainForm.DataChart != null)
			{
				// Create an XML declaration  
				xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

				root = xmlDoc.CreateElement(Root);
				xmlDoc.AppendChild(root);

				// Adding various XML Nodes
				try
				{
					WriteDisplays();
					System.Threading.Thread.Sleep(5);
					// Reached only if WriteDisplays finished without throwing; on an error the bar
					// keeps its previous value.
					MainForm.m_statusprogressbar.Value = 90;
				}
				catch
				{
					// Button1 (Yes) is the default. Yes carries on to the views, but the Displays
					// element is attached to root only at the end of WriteDisplays, so after a
					// failure the saved file has no Displays section at all.
					response = MessageBox.Show(message, mtitle, buttons1, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(response != DialogResult.Yes)
						return false;
				}
				try
				{
					WriteViews();
					System.Threading.Thread.Sleep(5);
					MainForm.m_statusprogressbar.Value = 99;
				}
				catch
				{
					// Same choice as for displays; a failure inside WriteViews leaves the file
					// without a Views section if the user continues.
					response = MessageBox.Show("Bad View Parameter, Continue ?", mtitle, buttons1, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(response != DialogResult.Yes)
						return false;
				}
				try
				{
					Application.DoEvents();

					// Save the file to a designated directory
					xmlDoc.Save(filePath);

					Application.DoEvents();

					// The status label and progress bar are hidden only on this success path;
					// every false return leaves them visible.
					MainForm.m_statuslable.Visible = false;
					MainForm.m_statusprogressbar.Visible = false;
					return true;	// all process complete
				}
				catch
				{
					MessageBox.Show("Error", "Error saving the Display Config File");
					return false;
				}
			}
		
			else
				return true;

		}

		/// <summary>
		/// Builds Displays &gt; AutoRotate plus one Display per named slot, each holding Name, then
		/// Control elements with their fields, then Channel elements inside each control. Children
		/// appear in the file in the order they are appended.
		/// </summary>
		private void WriteDisplays()
		{
			XmlElement displayElement;
			XmlElement element;
			XmlElement LVLvl1Element;
			XmlElement LVLchannelElement;

			// Create the displays element
			XmlElement element2 = xmlDoc.CreateElement("Displays");

			// Auto Rotate
			element = xmlDoc.CreateElement("AutoRotate");
			element.InnerText = MainForm.DataChart.Displays.AutoRotate.ToString();
			element2.AppendChild(element);

			// Adding various XML Nodes in Routine element
			for(int DisplayCount=0;DisplayCount<MainForm.DataChart.Displays.Display.Length;DisplayCount++)
			{
				// An empty Name marks an unused display slot, and such a slot writes nothing, not
				// even its controls.
				if(MainForm.DataChart.Displays.Display[DisplayCount].Name != "")
				{
					// Create the display element, add it to the Displays element
					displayElement = xmlDoc.CreateElement("Display");

					// Create Name element, add it to the Display element
					element = xmlDoc.CreateElement("Name");
					element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Name.ToString();
					displayElement.AppendChild(element);
			
					for(int ControlCount=0;ControlCount<MainForm.DataChart.Displays.Display[DisplayCount].Control.Length;ControlCount++)
					{
						// A Number of 0 marks an unused control slot, so the control and all its
						// channels are left out.
						if(MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Number != 0)
						{
							LVLvl1Element = xmlDoc.CreateElement("Control");

							element = xmlDoc.CreateElement("Number");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Number.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Type");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Type.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Vertical");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Vertical.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Row");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Row.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Col");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Col.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Dwell");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Dwell.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Speed");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Speed.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Index");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Index.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("Name");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Name.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("DefaultLow");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].DefaultLow.ToString();
							LVLvl1Element.AppendChild(element);

							element = xmlDoc.CreateElement("DefaultHigh");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].DefaultHigh.ToString();
							LVLvl1Element.AppendChild(element);
					
							element = xmlDoc.CreateElement("Enable");
							element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Enable.ToString();
							LVLvl1Element.AppendChild(element);
					
							for(int ChannelCount=0;ChannelCount<MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel.Length;ChannelCount++)
							{
						
								// A ChanNo of 0 marks an unused channel slot, and that channel
								// gets no Channel element.
								if(MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].ChanNo != 0)
								{
									LVLchannelElement = xmlDoc.CreateElement("Channel");

									element = xmlDoc.CreateElement("ChanNo");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].ChanNo.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("ChanUsed");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].ChanUsed.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("PenColor");
									// Colors are stored as the signed 32-bit ARGB integer from
									// ToArgb, for example opaque red (FF FF 00 00) becomes -65536.
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].PenColor.ToArgb().ToString();
									LVLchannelElement.AppendChild(element);

                                    element = xmlDoc.CreateElement("BackColor");
                                    element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].BackColor.ToArgb().ToString();
                                    LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("ScaleLow");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].ChartScaleLow.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("ScaleMid");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].ChartScaleMid.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("ScaleHigh");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].ChartScaleHigh.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("a");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].a.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("b");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].b.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("UnitTag");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].UnitTag.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("EngUnits");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].EngUnits.ToString();
									LVLchannelElement.AppendChild(element);

									element = xmlDoc.CreateElement("DecPt");
									element.InnerText = MainForm.DataChart.Displays.Display[DisplayCount].Control[ControlCount].Channel[ChannelCount].DecPt.ToString();
									LVLchannelElement.AppendChild(element);

									// Each Channel is appended after the control's scalar fields,
									// so in the file every Channel follows Enable.
									LVLvl1Element.AppendChild(LVLchannelElement);
								}
							}
							displayElement.AppendChild(LVLvl1Element);
						}
					}

					// Add Display to Data Chart
					element2.AppendChild(displayElement);
				}
			}
			// Displays is attached only after the whole loop succeeds; an exception partway
			// through leaves root without it.
			root.AppendChild(element2);
		}
		// Write Views from MainForm into Export xml file
		private void WriteViews()
		{
			XmlElement ViewElement;
			XmlElement element;

			// Create the Views element
			XmlElement element2 = xmlDoc.CreateElement("Views");

			// Adding various XML Nodes in Routine element
			for(int ViewCount=0;ViewCount<MainForm.DataChart.Views.View.Length;ViewCount++)
			{
				if(MainForm.DataChart.Views.View[ViewCount].Name != "")
				{
					// Create the View element
					ViewElement = xmlDoc.CreateElement("View");

					// Create Name element, add it to the View element
					element = xmlDoc.CreateElement("Name");
					element.InnerText = MainForm.DataChart.Views.View[ViewCount].Name.ToString();
					ViewElement.AppendChild(element);
			
					// Add View to the Views element
					element2.AppendChild(ViewElement);
				}
			}
			// Views is appended after Displays, because Write calls WriteDisplays first, which
			// fixes the order of the two sections under the root.
			root.AppendChild(element2);
		}
	}
}
