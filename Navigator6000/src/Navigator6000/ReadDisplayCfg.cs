/*
 * Loads a display configuration XML file into the shared MainForm.DataChart model. Read loads the
 * document, then fills display slots through ReadDisplays and view slots through ReadViews, in
 * that order. If either step throws, the user is asked whether to go on. Values are found by
 * dotted tag paths through the two GetNodeList overloads and converted by the typed getters. The
 * getters return a default when a tag is absent or empty, so most missing settings keep the value
 * already in the model.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Navigator6000
{
	public class ReadDisplayCfg
	{
		/// <summary>
		/// Tag name of the top-level element that all lookups start from.
		/// </summary>
		private const string Root = "DataChart";
		private string filePath;
		private XmlDocument xmlDoc;

		public ReadDisplayCfg()
		{
		}//end of constructor

		~ReadDisplayCfg()
		{}

		public string FilePath
		{
			get { return filePath; }
			set { filePath = value; }
		}

		//--------Read Display Config-----------------

		public bool Read()
		{
			String dispCfgLoad = "Display Config File Read Error";
			MessageBoxButtons msgButtons = MessageBoxButtons.YesNo;

			xmlDoc = new XmlDocument();
			// With no resolver, Load does not fetch external DTDs or entities referenced by the
			// file.
			xmlDoc.XmlResolver = null;
			try
			{
				if (filePath != null && File.Exists(filePath))
				{
					xmlDoc.Load(this.filePath);
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;

			}

			// Without the shared chart model there is nothing to fill, so the loaded document is
			// discarded and false returned.
			if (MainForm.DataChart != null)
			{					
				DialogResult result;
				XmlNodeList nodeList;

				nodeList = xmlDoc.GetElementsByTagName(ReadDisplayCfg.Root);

				// A No answer stops loading with displays possibly half filled. A Yes answer still
				// runs ReadViews.
				try { this.ReadDisplays(nodeList); }
				catch
				{
					result = MessageBox.Show("Bad Displays Parameter, Continue ?", dispCfgLoad, msgButtons,
						MessageBoxIcon.Question);
					if (result != DialogResult.Yes)
						return false;
					Application.DoEvents();
				}
				try { this.ReadViews(nodeList); }
				catch
				{
					result = MessageBox.Show("Bad Views Parameter, Continue ?", dispCfgLoad, msgButtons,
						MessageBoxIcon.Question);
					if (result != DialogResult.Yes)
						return false;
					Application.DoEvents();
				}
				
				return true;
			}
			return false;
		}

		
		//----------- Reader for Displays -------
		private void ReadDisplays(XmlNodeList dataChartNodes)
		{			
			int dispNo = 0;
			byte cno;
			byte ctlindex = 0;
			bool found = false;

			// A missing AutoRotate tag sets false, while text other than true/false throws to
			// Read's prompt.
			MainForm.DataChart.Displays.AutoRotate= GetBoolValue(GetNodeList(dataChartNodes, "Displays.AutoRotate"));
			
			//------------- Reading Display -----------
			XmlNodeList nodeList = GetNodeList(dataChartNodes, "Displays.Display");
			if (nodeList == null) 
				return; 

			foreach (XmlElement nd in nodeList)
			{
				dispNo = 0;
				found = false;
				// Each Display element takes the first slot whose Name is empty, so repeated reads
				// add displays after existing named ones rather than overwriting them.
				for (; dispNo < MainForm.DataChart.MaxLimits.maxDisplays; dispNo++)
				{
					if (MainForm.DataChart.Displays.Display[dispNo].Name == "")
					{
						found = true;
						break;
					}
				}
				// When every slot up to maxDisplays is named, the remaining Display elements are
				// dropped, while the ones already placed stay.
				if (!found)
				{
					MessageBox.Show("Out of Display Space");
					return;
				}

				// If the element has no Name text, the slot keeps its empty name, and the next
				// Display element reuses the same slot.
				MainForm.DataChart.Displays.Display[dispNo].Name =
					GetStringValue(GetNodeList(nd, "Name"), 
					MainForm.DataChart.Displays.Display[dispNo].Name);

				//------------- Reading Display Control -----------
				
				try
				{
					XmlNodeList nodeList1 = GetNodeList(nd, "Control");
					foreach (XmlElement nd1 in nodeList1)
					{
						// Control numbers are one-based. 1 through 24 map to indices 0 through 23,
						// and other numbers are skipped.
						cno = GetByteValue(GetNodeList(nd1, "Number"), 0);
						if ((cno > 0) && (cno < 25))
						{
							ctlindex =(byte)(cno - 1);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Number= cno;
							// Each field passes its current value as the default, so an absent tag
							// leaves the model unchanged. Vertical and Enable have no default and
							// become false when missing.
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Type =
								GetStringValue(GetNodeList(nd1, "Type"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Type);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Vertical= 
								GetBoolValue(GetNodeList(nd1, "Vertical"));
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Row= 
								GetByteValue(GetNodeList(nd1, "Row"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Row);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Col= 
								GetByteValue(GetNodeList(nd1, "Col"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Col);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Dwell= 
								GetByteValue(GetNodeList(nd1, "Dwell"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Dwell);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Speed= 
								GetFloatValue(GetNodeList(nd1, "Speed"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Speed);
                            MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Index =
                                (int)GetUIntValue(GetNodeList(nd1, "Index"), 
                                (uint)MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Index);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Name= 
								GetStringValue(GetNodeList(nd1, "Name"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Name);

							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].DefaultLow= 
								GetStringValue(GetNodeList(nd1, "DefaultLow"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].DefaultLow);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].DefaultHigh= 
								GetStringValue(GetNodeList(nd1, "DefaultHigh"), 
								MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].DefaultHigh);
							MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Enable= 
								GetBoolValue(GetNodeList(nd1, "Enable"));

							//------------- Reading Display Control Channel -----------

							try
							{
								// A bad channel value ends that control's channel loop only. The
								// control's fields already set are kept, and the next control is
								// still read.
								XmlNodeList nodeList2 = GetNodeList(nd1, "Channel");
								foreach (XmlElement nd2 in nodeList2)
								{
									cno = GetByteValue(GetNodeList(nd2, "ChanNo"), 0);
									// Channel numbers 1 through 18 map to indices 0 through 17.
									if ((cno > 0) && (cno < 19))
									{
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].ChanNo= cno;
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].ChanUsed= GetBoolValue(GetNodeList(nd2, "ChanUsed"));
										// Unlike control fields, channel fields fall back to fixed
										// values (0, 0 and 100 for the scale), not to what the
										// model held before.
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].ChartScaleLow = GetFloatValue(GetNodeList(nd2, "ScaleLow"), 0);
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].ChartScaleMid = GetFloatValue(GetNodeList(nd2, "ScaleMid"), 0);
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].ChartScaleHigh = GetFloatValue(GetNodeList(nd2, "ScaleHigh"), 100);
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].a = GetFloatValue(GetNodeList(nd2, "a"), 111);
                                        MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].b = GetFloatValue(GetNodeList(nd2, "b"), 111);
										// Colours are stored as signed integer ARGB values, which
										// int.Parse reads and Color.FromArgb unpacks.
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].PenColor = Color.FromArgb(this.getIntValue(GetNodeList(nd2, "PenColor"), 0));
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].BackColor = Color.FromArgb(this.getIntValue(GetNodeList(nd2, "BackColor"), 0));
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].EngUnits = GetStringValue(GetNodeList(nd2, "EngUnits"), "");
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].UnitTag = GetStringValue(GetNodeList(nd2, "UnitTag"), "");
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].DecPt = GetByteValue(GetNodeList(nd2, "DecPt"), 0);
									}
									else
										MainForm.DataChart.Displays.Display[dispNo].Control[ctlindex].Channel[cno - 1].ChanNo = 0;
								}
							}
							catch
							{}
						}
					}
				}
				catch
				{}
			}
		}//end ReadDisplays()

		//----------- Reader for Views -------
		private void ReadViews(XmlNodeList dataChartNodes)
		{			
			int viewno = 0;

			//------------- Reading View -----------
			XmlNodeList nodeList = GetNodeList(dataChartNodes, "Views.View");
			if (nodeList == null) 
				return;
			
			foreach (XmlElement nd in nodeList)
			{			
				// Views fill slots from 0 in file order each time, overwriting earlier names.
				// Views beyond maxViews are ignored, and an absent Name keeps the slot's current
				// name.
				if (viewno < MainForm.DataChart.MaxLimits.maxViews)
				{
					MainForm.DataChart.Views.View[viewno].Name =
						GetStringValue(GetNodeList(nd, "Name"), 
						MainForm.DataChart.Views.View[viewno].Name);
					viewno++;
				}
			} 
		}//end ReadViews()

		/***********************************************************************************
		* This gives the node list according to the XPath
		*************************************************/
		private XmlNodeList GetNodeList(XmlNodeList nodes, string xPath)
		{
			XmlNodeList xmlNodeList=null;
			if(xPath.IndexOf(".") > 0)
			{
				foreach(XmlElement subnode in nodes)
				{
					xmlNodeList = GetNodeList(subnode.GetElementsByTagName(xPath.Substring(0,xPath.IndexOf('.'))),xPath.Substring(xPath.IndexOf('.')+1));
				}
			}
			else
			{
				foreach(XmlElement subnode in nodes)
				{
					// GetElementsByTagName matches descendants at any depth in document order, not
					// just direct children. So a lookup like "Name" can also match tags inside
					// nested elements, and the getters then read only the first match.
					xmlNodeList = subnode.GetElementsByTagName(xPath);
					return (xmlNodeList);
				}
			}
			return xmlNodeList;
		}

		/*********************************************************************************************
		* This gives the node list according to the XPath
		*************************************************/
		private XmlNodeList GetNodeList(XmlElement nodes, string xPath)
		{
			XmlNodeList xmlNodeList=null;
			if(xPath.IndexOf(".") > 0)
			{
				xmlNodeList = GetNodeList(nodes.GetElementsByTagName(xPath.Substring(0,xPath.IndexOf('.'))),xPath.Substring(xPath.IndexOf('.')+1));
			}
			else
			{
				xmlNodeList = nodes.GetElementsByTagName(xPath);
				return (xmlNodeList);
			}

			return xmlNodeList;
		}

		/*********************************************************************************************
		* This gives the values of the first node in the list, or the default
		*************************************************/

		private float GetFloatValue(XmlNodeList NodeList,float defValue)
		{
			// Null, an empty list or empty text give the default. Otherwise the invariant culture
			// parses the text, and bad text throws to the caller.
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return float.Parse(NodeList[0].InnerText, System.Globalization.CultureInfo.InvariantCulture);
			else
				return defValue;
		}

		/// <summary>
		/// Parses with the current culture and throws on text outside 0 to 255, which the caller's
		/// catch handles.
		/// </summary>
		private byte GetByteValue(XmlNodeList NodeList, byte defValue)
		{
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return byte.Parse(NodeList[0].InnerText);
			else
				return defValue;
		}

		/// <summary>
		/// bool.Parse accepts "true" or "false" in any letter case, with surrounding spaces, and
		/// throws on anything else.
		/// </summary>
		private bool GetBoolValue(XmlNodeList NodeList)
		{
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return bool.Parse(NodeList[0].InnerText);
			else
				return false;
		}

		private string GetStringValue(XmlNodeList NodeList, string defValue)
		{
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return NodeList[0].InnerText;
			else
				return defValue;
		}

		private int getIntValue(XmlNodeList NodeList, int defValue)
		{
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return int.Parse(NodeList[0].InnerText);
			else
				return defValue;
		}

		private uint GetUIntValue(XmlNodeList NodeList,uint defValue)
		{
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return uint.Parse(NodeList[0].InnerText);
			else
				return defValue;
		}

		/// <summary>
		/// Dates are parsed with MainForm.DefaultCulture, unlike floats, which use the invariant
		/// culture.
		/// </summary>
		private DateTime GetDateTimeValue(XmlNodeList NodeList, DateTime defValue)
		{
			if((NodeList != null) && (NodeList.Count!=0) && (NodeList[0].InnerText != ""))
				return DateTime.Parse(NodeList[0].InnerText, MainForm.DefaultCulture);
			else
				return defValue;
		}
	}
}
