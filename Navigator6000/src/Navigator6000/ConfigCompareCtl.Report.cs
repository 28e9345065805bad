using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Navigator6000
{
	#region ConfigCompareCtl class definition
	public partial class ConfigCompareCtl : System.Windows.Forms.UserControl
    {
		/// <summary>
		/// Fills the report list box with a header block, a BEFORE/AFTER caption row and then one
		/// line per diff tree node in depth-first order. The list box contents are what
		/// CreateReportFile later writes out, so this must run first.
		/// </summary>
		private void FormatConfigDiff()
		{
			int ii;
			string stmp;

			stmp = "";
			stmp = "CHANGE LOG REPORT";
			for(int i = 0; i < 30; i++)
				stmp += " ";
			cfgreportlistBox.Items.Add(stmp + MainForm.ReturnCorrectDateFormat(System.DateTime.Now) + " " + System.DateTime.Now.Hour.ToString("D2") + ":" + System.DateTime.Now.Minute.ToString("D2"));
			cfgreportlistBox.Items.Add("");
			cfgreportlistBox.Items.Add("");

			stmp = "Unit ID: ";
			// Pads each label to MAX_SPACEINTEXT columns so the values line up. A label already
			// that long or longer gets no padding, because the loop count is then zero or
			// negative.
			ii = MAX_SPACEINTEXT - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			cfgreportlistBox.Items.Add(stmp + m_UnitTag);

			stmp = "User Logged In: ";
			ii = MAX_SPACEINTEXT - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			cfgreportlistBox.Items.Add(stmp + m_UserLogin);

			stmp = "Start Config File: ";
			ii = MAX_SPACEINTEXT - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			cfgreportlistBox.Items.Add(stmp + m_StartFile);

			stmp = "Start Time: ";
			ii = MAX_SPACEINTEXT - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			// The stored start time is parsed with the application's default culture. A string
			// saved under another format throws here and aborts the rest of the report.
			System.DateTime DT = System.DateTime.Parse(m_StartDT, MainForm.DefaultCulture);
			cfgreportlistBox.Items.Add(stmp + MainForm.ReturnCorrectDateFormat(DT) + " " + DT.Hour.ToString("D2") + ":" + DT.Minute.ToString("D2"));

			stmp = "End Config File: ";
			ii = MAX_SPACEINTEXT - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			cfgreportlistBox.Items.Add(stmp + m_EndFile);

			stmp = "End Time: ";
			ii = MAX_SPACEINTEXT - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			DT = System.DateTime.Parse(m_EndDT, MainForm.DefaultCulture);
			cfgreportlistBox.Items.Add(stmp + MainForm.ReturnCorrectDateFormat(DT) + " " + DT.Hour.ToString("D2") + ":" + DT.Minute.ToString("D2"));

			cfgreportlistBox.Items.Add("");

			stmp = "";
			for(int i = 0; i < MAX_SPACEBEFORE1VALUE; i++)
				stmp += " ";
			stmp += "BEFORE";
			// Pads up to the absolute column MAX_SPACEBEFORE2VALUE, counted from the start of the
			// line, so AFTER sits above the after values written by FormatListItem.
			ii = MAX_SPACEBEFORE2VALUE - stmp.Length;
			for(int i = 0; i < ii; i++)
				stmp += " ";
			stmp += "AFTER";
			cfgreportlistBox.Items.Add(stmp);

			// An empty diff tree still yields the header and caption rows, followed by a single
			// "no change" line.
			if(cfgDifftreeView.Nodes.Count == 0)
			{
				cfgreportlistBox.Items.Add("No Change In The Configuration Files");
				return;
			}

			for( int i = 0; i < cfgDifftreeView.Nodes.Count; i++)
				putTreeNodeToList(cfgDifftreeView.Nodes[i]);
		}

		/// <summary>
		/// Writes a node and then its children recursively, so each parent line comes before its
		/// whole subtree. Each tree level adds one indent to the line.
		/// </summary>
		private void putTreeNodeToList(TreeNode node)
		{
			int level = getNodeLevel(node);
			string stmp = "";
			for(int i = 0; i < level; i++)
				stmp += indent;
			// The indent length is passed in so the value columns stay absolute however deep the
			// node sits.
			string sFormatedText = FormatListItem(stmp.Length, node.Text);
			stmp += sFormatedText;

			cfgreportlistBox.Items.Add(stmp);
			for(int i = 0; i < node.Nodes.Count; i++)
				putTreeNodeToList(node.Nodes[i]);
		}

		private int getNodeLevel(TreeNode node)
		{
			int level = 0;
			TreeNode prnode = node.Parent;
			while(prnode != null)
			{
				level++;
				prnode = prnode.Parent;
			}
			return level;
		}

		/// <summary>
		/// Node text is "name", tab, "before value", tab, "after value", as built by FormNodeName.
		/// A text with no separator is returned unchanged. With only two parts, the names[2] access
		/// throws and the catch returns the partly built text.
		/// </summary>
		private string FormatListItem(int startIndex, string nodeText)
		{
			string itemText = "";
			int n_spacewidth;
			try
			{
				string[] names = nodeText.Split(m_sep); /* 'Pathname', before and after values */
				if(names.Length == 1)
					return names[0]; /* Unit ID */ 

				itemText = names[0];  /* LV1 Name */
				// format name & (Missing)
				n_spacewidth = MAX_SPACEBEFORE1VALUE - startIndex - names[0].Length;
				for(int i = 0; i < n_spacewidth; i++)
					itemText += " ";
				// The placeholders "(Missing)" and "EmptyValue" print as one blank space. The
				// padding subtracts 1 so the after column still starts at MAX_SPACEBEFORE2VALUE.
				if((names[1] == "(Missing)") || (names[1] == "EmptyValue"))
				{
					itemText += " ";
					n_spacewidth = MAX_SPACEBEFORE2VALUE - MAX_SPACEBEFORE1VALUE - 1;
				}
				else
				{
					itemText += names[1];	/* 'before' value */
					n_spacewidth = MAX_SPACEBEFORE2VALUE - MAX_SPACEBEFORE1VALUE - names[1].Length;
				}
				for(int i = 0; i < n_spacewidth; i++)
					itemText += " ";
				// "(Missing)" is not blanked in the after column, unlike in the before column, so
				// a removed setting shows the word "(Missing)".
				if(names[2] == "EmptyValue")
				{
					itemText += " ";
					n_spacewidth = MAX_SPACEBEFORENOTE - MAX_SPACEBEFORE2VALUE - 1;
				}
				else
				{
					itemText += names[2];	/* 'after' value */
					n_spacewidth = MAX_SPACEBEFORENOTE - MAX_SPACEBEFORE2VALUE - names[2].Length;
				}

				// format Note symbol
				string addedChangedText = "";
				addedChangedText = ReturnNote(names);
				for(int i = 0; i < n_spacewidth; i++)
					itemText += " ";
				itemText += addedChangedText;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return itemText;
		}

		/// <summary>
		/// Picks the added, missing or changed symbol for a row. Identifier rows (Number, Name, the
		/// password user id, ChanNo) get no symbol when before equals after. Other rows have no
		/// such equality check and fall through to the changed symbol.
		/// </summary>
		private string ReturnNote(string[] names)
		{
			if(names.Length <= 2)
				return "";	// Unit ID
				
			if(names[0] == "Number" ||
				names[0] == "Name" ||
				names[0] == PasswordsPasswordUserId ||
				names[0] == "ChanNo")
			{
				if(names[1] == names[2])
					return "";
				// Matching uses Contains, so any after value holding "New" or "Missing" as a
				// substring is classed as added or missing.
				if(names[2].Contains("New"))	// Added
					return AddedSymb;
				if(names[2].Contains("Missing"))	// Missing
					return MissingSymb;	
			}
			else
			{
				if(names[2].Contains("New"))	// Added
					return AddedSymb;
				if(names[2].Contains("Missing"))	// Missing
					return MissingSymb;	
				// A before value of "(Missing)" means the setting exists only in the end file.
				if(names[1].Contains("Missing"))	// Added
					return AddedSymb;
			}
			return ChangedSymb;
		}

		// Create Report file and write to file
		private void CreateReportFile()
		{
			// The report file always overwrites ConfigDiffReport.txt in the application folder.
			// Every list box item is cast to string.
			StreamWriter writer = new StreamWriter(MainForm.AppPath + "\\ConfigDiffReport.txt");
			for(int i = 0; i < cfgreportlistBox.Items.Count; i++)
				writer.WriteLine((string)cfgreportlistBox.Items[i]);
			writer.Close();
		}
		// Get the XmlNodeList corresponding to the path in the given document.
		// If the path ends in an element name then the XmlNodeList contains all
		// elements with that name under the given node, otherwise
		// if the path ends in "@name" then the returned XmlNodeList only contains
		// the attribute with the 'name'.
		private XmlNodeList GetNodeList(XmlNodeList nodes, string xPath)
		{
			XmlNodeList NodeList = null ;
			// Check to see if there are any other elements in the xpath
			if (xPath.IndexOf(".") > 0)
			{
				// Parse off the end element
				foreach (XmlElement element in nodes)
				{
					NodeList=GetNodeList(element.GetElementsByTagName(xPath.Substring(0,xPath.IndexOf('.'))),
						xPath.Substring(xPath.IndexOf('.') + 1));
				}
			}
			else
			{
				// Found the last element in the xpath
				foreach (XmlElement element in nodes)
				{
					// Only the first element of the list is searched for the final name.
					NodeList=element.GetElementsByTagName(xPath);
					return NodeList;
				}
			}
			return NodeList;
		}
		// Get the XmlNodeList corresponding to the path in the given document.
		// If the path ends in an element name then the XmlNodeList contains all
		// elements with that name under the given node, otherwise
		// if the path ends in "@name" then the returned XmlNodeList only contains
		// the attribute with the 'name'.
		private XmlNodeList GetNodeList(XmlElement nodes, string xPath)
		{
			XmlNodeList NodeList=null ;
			// Check to see if there are any other elements in the xpath
			if (xPath.IndexOf(".") > 0)
			{
				// Parse off the end element
				NodeList=GetNodeList(nodes.GetElementsByTagName(xPath.Substring(0,xPath.IndexOf('.'))),
					xPath.Substring(xPath.IndexOf('.') + 1));
			}
			else
			{
				// Found the last element in the xpath
				NodeList = nodes.GetElementsByTagName(xPath);
				return NodeList;
			}
			return NodeList;
		}
		// Read the node, providing a default
		private byte GetByteValue(XmlNodeList NodeList, byte defValue)
		{
			byte value=defValue;
			// An empty text keeps the default. Non-numeric text or a value over 255 throws from
			// Byte.Parse.
			if (NodeList != null && NodeList.Count != 0 && NodeList[0].InnerText!="")
				value = Byte.Parse(NodeList[0].InnerText);
			return value;
		}
		private string GetStringValue(XmlNodeList NodeList, string defValue)
		{
			string value=defValue;
			if ( NodeList != null && NodeList.Count != 0 )
				value = NodeList[0].InnerText;
			return value;
		}
		/// <summary>
		/// Returns NoChange when the values are equal, NewNode when only the end value exists,
		/// MissedNode when only the start value exists, and otherwise ChangedNode. NullString marks
		/// a value absent from a file.
		/// </summary>
		private string CompairString(string startVal, string endVal)
		{
			string retVal = "";
			if(startVal == endVal)
				retVal = NoChange;
			else
			{
				if(startVal == this.NullString)
				{
					if(endVal != this.NullString)
						retVal = NewNode; // Missing -> New
				}
				else if(endVal == this.NullString)
					retVal = MissedNode; // Missing
				else if(startVal != endVal)
					retVal = ChangedNode;
			}
			return retVal;
		}
		private string FormNodeName(string nodeName, string startVal, string endVal)
		{
			string stmp = nodeName;
			// The tab separators must match m_sep, which FormatListItem uses to split the text
			// back into name, before and after.
			stmp += "\t";
			stmp += startVal;
			stmp += "\t";
			stmp += endVal;
			return stmp;
		}
		private void AddChild(TreeNodeCollection parent, string childName, string status, string val1, string val2)
		{
			TreeNode child = new TreeNode(childName);
			if(status == ChangedNode)
			{
				string sval1 = val1;
				string sval2 = val2;
				// Empty strings become the "EmptyValue" placeholder so the split keeps three
				// fields and the report prints a blank.
				if(sval1 == "")
					sval1 = "EmptyValue";
				if(sval2 == "")
					sval2 = "EmptyValue";
				child.Text = FormNodeName(child.Text, sval1, sval2);
				child.ForeColor = Color.Red;
				parent.Add(child);
			}
			else if(status == NewNode)
			{
				child.Text = FormNodeName(child.Text, "(Missing)", val2);
				child.ForeColor = Color.Blue;
				parent.Add(child);
			}
			else
			{	
				// Any status other than changed or new is treated as missing.
				child.Text = FormNodeName(child.Text, val1, "(Missing)");
				child.ForeColor = Color.Black;
				parent.Add(child);
			}
		}
		/// <summary>
		/// Same as AddChild but inserts at the front of the collection. Here a changed node is
		/// black, not red, and a new node's before value is a single space, not "(Missing)".
		/// </summary>
		private void InsertChild(TreeNodeCollection parent, string childName, string status, string val1, string val2)
		{
			TreeNode child = new TreeNode(childName);
			if(status == ChangedNode)
			{
				child.Text = FormNodeName(child.Text, val1, val2);
				child.ForeColor = Color.Black;
				parent.Insert(0, child);
			}
			else if(status == NewNode)
			{
				child.Text = FormNodeName(child.Text, " ", val2);
				child.ForeColor = Color.Blue;
				parent.Insert(0, child);
			}
			else
			{
				child.Text = FormNodeName(child.Text, val1, "(Missing)");
				child.ForeColor = Color.Black;
				parent.Insert(0, child);
			}
		}
		private void AddOnlyID(TreeNodeCollection parent, string id, string val1, string val2, Color nodeColor)
		{
			TreeNode child = new TreeNode(id);
			child.Text = FormNodeName(child.Text, val1, val2);
			child.ForeColor = nodeColor;
			parent.Add(child);
		}
	}
	#endregion
}
