/*
 * Handles the project delete button and holds helpers that read alarm data from an array of OPC
 * servers. The delete handler first blocks logged-out users and active User-level accounts. It
 * then refuses the protected blank project and deletes the selected project XML from AppPath.
 * Finally it disposes every widget in the design-page lists and empties the panel. HasAlarm and
 * GetHighLowAlarmSP share one lookup: from an item's tag suffix they find a "Channel.CombC_" item
 * among the first 350 items, then walk the same five setpoint/type child pairs, each gated by one
 * bit of a flag byte.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Management;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace Navigator6000
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region MainForm event
		private void deleteProjectBtn_Click(object sender, System.EventArgs e)
		{            
            // A logged-out session is stopped here, before any file or widget is touched.
            if ( IsUserLoggedOut() )
			{
				ShowReLoginMsg();
				return;				
			}

			// Only an active account at User level is refused; a negative index or an inactive
			// entry passes on to the delete.
			if ( m_userIndex >= 0 && 
				 ((S_Password)PasswordList[ m_userIndex ]).Active && 
				 ((S_Password)PasswordList[ m_userIndex ]).Level == (int)Password_Level.User )
			{
				// The variable named caption is passed as the message body and message as the
				// title bar text.
				string message = "No Access";
				string caption = "User access is denied. Only Adminstrator and Manager have access.";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				// Displays the MessageBox 
				MessageBox.Show(caption, message, buttons,
					MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}

			// Any exception from here on is swallowed with no message, so cleanup can stop partway
			// with some widget lists still filled.
			try
			{
				//List all the files
				string [] files = Directory.GetFiles(AppPath, "*.xml");

				for(int i = 0; i < files.Length; i++)
				{
					// Reduces each full path to the text after the last separator, for example a
					// path ending in "\plant.xml" becomes "plant.xml".
					files[i] = files[i].Substring(files[i].LastIndexOf(Path.DirectorySeparatorChar)+1);
				}

				// With nothing selected, fileName is null and the built path ends in a backslash,
				// so File.Exists is false and no file is deleted, but the widget cleanup below
				// still runs.
				string fileName = (string)projectscomboBox.SelectedItem;
                // The comparison is exact and case-sensitive, so only the literal name "blank.xml"
                // is protected.
                if (fileName == "blank.xml")
                {
                    MessageBox.Show("Can't delete this file.");
                    return;
                }

				string filePath = AppPath + "\\" + fileName;
				
				// The combo box entry is removed only when the file was actually found and
				// deleted.
				if(System.IO.File.Exists(filePath))
				{					
					System.IO.File.Delete(filePath);
                    
                    this.projectscomboBox.Items.Remove(fileName);
				}

				int j;

				// Each widget list is handled in the same way: Dispose is called on its child
				// controls, then on the widget itself, and then the list is cleared so no disposed
				// widget stays referenced.
				for(int i = 0; i < TheSmallThermometerWidgets.Count; i++)
				{
					SmallThermometerWgt pThermometerWgt = ( SmallThermometerWgt)TheSmallThermometerWidgets[i];

					for(j = 0; j < pThermometerWgt.Controls.Count; j++)
					{
						pThermometerWgt.Controls[j].Dispose();
					}
					pThermometerWgt.Dispose();
				}
				TheSmallThermometerWidgets.Clear();

				for(int i = 0; i < TheThermometerWidgets.Count; i++)
				{
					LargeThermometerWidget pThermometerWgt = (LargeThermometerWidget)TheThermometerWidgets[i];

					for(j = 0; j < pThermometerWgt.Controls.Count; j++)
					{
						pThermometerWgt.Controls[j].Dispose();
					}
					pThermometerWgt.Dispose();
				}
				TheThermometerWidgets.Clear();
				
				for(int i = 0; i < TheSmallDigitalWidgets.Count; i++)
				{
					SmallDigitalWidget pDigitalWgt = (SmallDigitalWidget)TheSmallDigitalWidgets[i];

					for(j = 0; j < pDigitalWgt.Controls.Count; j++)
					{
						pDigitalWgt.Controls[j].Dispose();
					}
					pDigitalWgt.Dispose();
				}
				TheSmallDigitalWidgets.Clear();
				
				for(int i = 0; i < TheDigitalWidgets.Count; i++)
				{
					LargeDigitalWidget pDigitalWgt = (LargeDigitalWidget)TheDigitalWidgets[i];

					for(j = 0; j < pDigitalWgt.Controls.Count; j++)
					{
						pDigitalWgt.Controls[j].Dispose();
					}
					pDigitalWgt.Dispose();
				}
				TheDigitalWidgets.Clear();

				for(int i = 0; i < TheSmallDoubleWidgets.Count; i++)
				{
					SmallDisplayDoubleWidget pDoubleWgt = (SmallDisplayDoubleWidget)TheSmallDoubleWidgets[i];

					for(j = 0; j < pDoubleWgt.Controls.Count; j++)
					{
						pDoubleWgt.Controls[j].Dispose();
					}
					pDoubleWgt.Dispose();
				}
				TheSmallDoubleWidgets.Clear();

				for(int i = 0; i < TheDoubleWidgets.Count; i++)
				{
					LargeDisplayDoubleWidget pDoubleWgt = (LargeDisplayDoubleWidget)TheDoubleWidgets[i];

					for(j = 0; j < pDoubleWgt.Controls.Count; j++)
					{
						pDoubleWgt.Controls[j].Dispose();
					}
					pDoubleWgt.Dispose();
				}
				TheDoubleWidgets.Clear();

				for(int i = 0; i < TheSmallBarWidgets.Count; i++)
				{
					SmallBarWidget pBarWidget = (SmallBarWidget)TheSmallBarWidgets[i];

					for(j = 0; j < pBarWidget.Controls.Count; j++)
					{
						pBarWidget.Controls[j].Dispose();
					}
	            	pBarWidget.Dispose();
				}
				TheSmallBarWidgets.Clear();

				for(int i = 0; i < TheBarWidgets.Count; i++)
				{
					LargeBarWiget pBarWidget = (LargeBarWiget)TheBarWidgets[i];

					for(j = 0; j < pBarWidget.Controls.Count; j++)
					{
						pBarWidget.Controls[j].Dispose();
					}
					pBarWidget.Dispose();				
				}
				TheBarWidgets.Clear();

				for(int i = 0; i < TheTrendWidgets.Count; i++)
				{
					TrendWidget pTrendWidget = (TrendWidget)TheTrendWidgets[i];

					for(j = 0; j < pTrendWidget.Controls.Count; j++)
					{
						pTrendWidget.Controls[j].Dispose();
					}
					pTrendWidget.Dispose();				
				}
				TheTrendWidgets.Clear();

				// Clearing the panel removes whatever is still attached, leaving an empty design
				// page.
				designpageTopPanel.Controls.Clear();
			}
			catch
			{
			}
		}


		
		#endregion

		#region DA
		
		/// <summary>
		/// Returns true when the tag's second dot-separated segment starts with "CombA" and the
		/// given child's TagName is "Value". Example: "Channel.CombA_3" splits into "Channel" and
		/// "CombA_3", whose first five characters are "CombA". A tag with no dot, a segment shorter
		/// than five characters, a bad index or a failed cast throws, and the catch turns that into
		/// false.
		/// </summary>
		private bool IsCombA(NavigatorStructClass.S_erver[] opcsvrs, int serverIndex, int itemIndex, int childIndex)
		{
			try
			{
				string tagName = opcsvrs[serverIndex].OpcItem[itemIndex].TagName;

				string []tagNames = tagName.Split('.');

				string grpName = tagNames[1].Substring( 0, 5 );

				if( grpName == "CombA" &&
					((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[itemIndex].ChildrenItems[childIndex]).TagName == "Value" )
				{
					return true;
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
		}

		private bool HasAlarm(NavigatorStructClass.S_erver[] opcsvrs, int serverIndex, int itemIndex, double val)
		{
			bool find = false;

			try
			{
				string tagName = opcsvrs[serverIndex].OpcItem[itemIndex].TagName;

				string []tagNames = tagName.Split('_');

				// The part after the first underscore picks the matching alarm item, for example
				// "Channel.CombA_12" gives "Channel.CombC_12". Text after a second underscore is
				// dropped.
				string alarmName = "Channel.CombC_" + tagNames[1];

				int alarmIndex;

				// Only indices 0 to 349 are searched. If the server holds fewer items and no match
				// comes earlier, indexing past the end throws and the method returns false. After
				// a break, alarmIndex holds the match.
				for(alarmIndex = 0; alarmIndex < 350; alarmIndex++)
				{					
					if(opcsvrs[serverIndex].OpcItem[alarmIndex].TagName == alarmName)
					{
						find = true;
						break;
					}
				}				
			
				if ( find == false )
				{
					return false;
				}

				// The flag byte comes from child 1 of the original item, not the alarm item. The
				// unbox needs a boxed byte; null or another type throws and yields false. Bit 0
				// enables the alarm as a whole.
				byte ctmCombC = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[itemIndex].ChildrenItems[1]).Value;
				
				// if the CombC is not checked, return false
				if ( (ctmCombC & 0x1) != 1 ) 
				{
					return false;	
				}

				float DoubleVal;
				byte AlarmType;

				// Bit 3 gates the first pair: setpoint in child 0 and type in child 5. Type 1
				// alarms when val is above the setpoint, and any other type when val is below it.
				// Example: flags 0x09 set bits 0 and 3; with setpoint 80, type 1 and val 85, this
				// returns true.
				if ( ( (ctmCombC >> 3 ) & 0x1) == 1 &&  ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[0]).Value != null)
				{
					// The unbox needs a boxed float; a boxed double or int throws and the method
					// returns false.
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[0]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[5]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[5]).Value;
						if ( AlarmType == 1 )
						{
							// The comparisons are strict, so a value exactly at the setpoint
							// raises no alarm.
							if ( val > DoubleVal )
							{
								return true;
							}							
						}
						else if (val < DoubleVal)
						{
							return true;
						}
					}
				}

				// Second pair: bit 4, setpoint child 1, type child 6.
				if ( ( (ctmCombC >> 4 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[1]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[1]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[6]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[6]).Value;
						if ( AlarmType == 1 )
						{
							if ( val > DoubleVal )
							{
								return true;
							}							
						}
						else if (val < DoubleVal)
						{
							return true;
						}
					}
				}
				
				// Third pair: bit 5, setpoint child 2, type child 7.
				if ( ( (ctmCombC >> 5 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[2]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[2]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[7]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[7]).Value;
						if ( AlarmType == 1 )
						{
							if ( val > DoubleVal )
							{
								return true;
							}							
						}
						else if (val < DoubleVal)
						{
							return true;
						}
					}
				}
				
				// Fourth pair: bit 6, setpoint child 3, type child 8.
				if ( ( (ctmCombC >> 6 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[3]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[3]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[8]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[8]).Value;
						if ( AlarmType == 1 )
						{
							if ( val > DoubleVal )
							{
								return true;
							}							
						}
						else if (val < DoubleVal)
						{
							return true;
						}
					}
				}

				// Fifth pair: bit 7, setpoint child 4, type child 9. A pair whose setpoint or type
				// is null is skipped.
				if ( ( (ctmCombC >> 7 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[4]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[4]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[9]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[9]).Value;
						if ( AlarmType == 1 )
						{
							if ( val > DoubleVal )
							{
								return true;
							}							
						}
						else if (val < DoubleVal)
						{
							return true;
						}
					}
				}

				// Reached when no enabled pair was tripped.
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Uses the same lookup and bit-gated pairs as HasAlarm, but returns the largest type-1
		/// setpoint as the high value and the smallest setpoint of any other type as the low value.
		/// Example: enabled pairs with type-1 setpoints 70 and 90 and a type-0 setpoint of 10 give
		/// high 90 and low 10.
		/// </summary>
		private void GetHighLowAlarmSP(NavigatorStructClass.S_erver[] opcsvrs, int serverIndex, int itemIndex, 
										out double highAlarmSP, out double lowAlarmSP)
		{
			bool find = false;

			try
			{
				// These are set first so that every early return reports "no setpoint found": a
				// high below any real value and a low above any real value.
				highAlarmSP = -999998d;
				lowAlarmSP = 999998d;

				string tagName = opcsvrs[serverIndex].OpcItem[itemIndex].TagName;

				string []tagNames = tagName.Split('_');

				string alarmName = "Channel.CombC_" + tagNames[1];

				int alarmIndex;

				for(alarmIndex = 0; alarmIndex < 350; alarmIndex++)
				{					
					if(opcsvrs[serverIndex].OpcItem[alarmIndex].TagName == alarmName)
					{
						find = true;
						break;
					}
				}				
			
				if ( find == false )
				{
					return;
				}

				byte ctmCombC = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[itemIndex].ChildrenItems[1]).Value;
				
				// if the CombC is not checked, return
				if ( (ctmCombC & 0x1) != 1 ) 
				{
					return ;	
				}

				float DoubleVal;
				byte AlarmType;
				
				if ( ( (ctmCombC >> 3 ) & 0x1) == 1 &&  ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[0]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[0]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[5]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[5]).Value;
						if ( AlarmType == 1 )
						{
							// Keeps the maximum of all enabled type-1 setpoints.
							if ( highAlarmSP < DoubleVal )
								highAlarmSP = DoubleVal;
						}
						else if ( lowAlarmSP > DoubleVal )
						{
							// Keeps the minimum of all enabled setpoints of other types.
							lowAlarmSP = DoubleVal;
						}
					}
				}						
				
				if ( ( (ctmCombC >> 4 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[1]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[1]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[6]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[6]).Value;
						if ( AlarmType == 1 )
						{
							if ( highAlarmSP < DoubleVal )
								highAlarmSP = DoubleVal;
						}
						else if ( lowAlarmSP > DoubleVal )
						{
							lowAlarmSP = DoubleVal;
						}
					}
				}						
				
				if ( ( (ctmCombC >> 5 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[2]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[2]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[7]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[7]).Value;
						if ( AlarmType == 1 )
						{
							if ( highAlarmSP < DoubleVal )
								highAlarmSP = DoubleVal;
						}
						else if ( lowAlarmSP > DoubleVal )
						{
							lowAlarmSP = DoubleVal;
						}
					}
				}						
				
				if ( ( (ctmCombC >> 6 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[3]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[3]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[8]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[8]).Value;
						if ( AlarmType == 1 )
						{
							if ( highAlarmSP < DoubleVal )
								highAlarmSP = DoubleVal;
						}
						else if ( lowAlarmSP > DoubleVal )
						{
							lowAlarmSP = DoubleVal;
						}
					}
				}

				if ( ( (ctmCombC >> 7 ) & 0x1) == 1 && ((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[4]).Value != null)
				{
					DoubleVal = (float)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[4]).Value;
					if (((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[9]).Value != null)
					{
						AlarmType = (byte)((OPC_ChildItem.ChildItm)opcsvrs[serverIndex].OpcItem[alarmIndex].ChildrenItems[9]).Value;
						if ( AlarmType == 1 )
						{
							if ( highAlarmSP < DoubleVal )
								highAlarmSP = DoubleVal;
						}
						else if ( lowAlarmSP > DoubleVal )
						{
							lowAlarmSP = DoubleVal;
						}
					}
				}
			}
			catch
			{
				// On an exception the defaults are swapped to +999998 for high and -999998 for
				// low, unlike the values set on a normal early return.
				highAlarmSP = 999998d;
				lowAlarmSP = -999998d;
				return;
			}
		}
		#endregion
	}
}
