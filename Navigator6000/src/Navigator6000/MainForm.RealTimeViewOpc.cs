/*
 * Handles OPC data-change notifications for the real-time view and copies the new item values into
 * the shared m_OpcRealTimeViewServers table. The callback first finds the server slot that owns
 * the notifying group. It then passes the handle, value and timestamp arrays to the updater, which
 * indexes items directly by client handle. For each item the updater stores the raw value, its
 * timestamp and its runtime type. For string values on tags whose second dotted segment starts
 * with CombA, CombB or CombC, it also splits the comma-separated text into typed child values, and
 * every processed item sets the slot's ReceiveData flag.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Management;
using System.DirectoryServices;
using static Navigator6000.OPC_ChildItem;

namespace Navigator6000
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Scans slots 0 to Max_RecordDataChart-1 and picks the first slot that is in use (ServerID
		/// not 255) and whose first group handle equals GroupHandle. Only GroupHandles[0] of each
		/// slot is compared. If no slot matches, the notification is dropped and nothing is
		/// updated.
		/// </summary>
		public static void OpcViewDevice_GlobalDataChange (int TransactionID, int GroupHandle,
		                                                          int     NumItems,
		                                                          int []  ClientHandles,
		                                                          object[]  ItemValues,
		                                                          int []  Qualities,
		                                                          DateTime[]  TimeStamps)
		{
			int i;
			int TmpServerIndex = -1;

			for (i=0; i < Max_RecordDataChart; i++)
			{
				if ( (m_OpcRealTimeViewServers[i].ServerID != 255) && (GroupHandle == m_OpcRealTimeViewServers[i].GroupHandles[0]) )
				{
					TmpServerIndex = i;
					break;
				}
			}
			
			if (TmpServerIndex != -1)
				_UpdateRealTimeViewServerItems(ClientHandles, ItemValues, TimeStamps, TmpServerIndex);

		}
		
		
		/// <summary>
		/// GroupIndex is the server slot index found by the caller, not an OPC group handle. Each
		/// client handle is used as a direct index into that slot's OpcItem array, so every handle
		/// must be a valid position there. Values and TimeStamps must have at least as many entries
		/// as ClientHandles.
		/// </summary>
		public static void _UpdateRealTimeViewServerItems (int [] ClientHandles, object[] Values, DateTime[] TimeStamps, int GroupIndex)
		{
		    int i;
		    object o;
		   		    
			for (i=0; i < ClientHandles.Length; i++)
		    {
		        // get the client id of the item
		        int clientId = ClientHandles[i];

		        // get the new value
		        o = Values[i];

		        // update local array
		        m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].Value     = o;
                m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].TimeStamp = TimeStamps[i];
                // This runs outside the try block. A null value leaves vvt null.
                m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].vvt       = (o != null) ? o.GetType() : null;
                
    	        // Any exception in this block is swallowed. Causes include a tag with no dot, a
    	        // second segment shorter than five characters, a null or non-string value, too few
    	        // comma fields, or a parse failure. Children written before the failing field keep
    	        // their new values, and the item is still flagged as received afterwards.
    	        try
    	        {
    	        	// Example: a tag "Dev.CombA1.Val" splits into three parts, and part 1 is
    	        	// "CombA1", which becomes "CombA" below.
    	        	string[] tmpsplit1 = m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].TagName.Split('.');
    	        	string tmpsplit2 = tmpsplit1[1].Substring(0, 5); 	// Keep only the comb name (CombA..CombC)
    	        	    	        	
    	        	// The value must be a single comma-separated string. A boxed number or other
    	        	// type throws InvalidCastException here, so only the raw value set above is
    	        	// kept.
    	        	string[] MyVal = ((string) o).Split(',');
    	        	
    	        	ChildItm TmpChildItem;
    	        	
    	        	// A prefix other than the three cases matches nothing, so no child is touched.
    	        	switch (tmpsplit2)
    	        	{			
    	        		case "CombA":	//	CombA
    	        						// Children are addressed by fixed position. For CombA,
    	        						// child 0 takes field 0 as a float, child 1 takes field 1
    	        						// as a byte, and child 2 gets a date built from fields 2
    	        						// to 9, so ten fields are needed. Floats are parsed with
    	        						// DefaultCulture, so the decimal separator follows that
    	        						// culture rather than the current thread's culture.
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[0];
    	        						TmpChildItem.Value = float.Parse(MyVal[0], DefaultCulture);
    	        						// Removing and reinserting at the same index replaces the
    	        						// stored element while keeping the list's order and count,
    	        						// so later positional reads still line up.
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(0);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(0, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[1];
    	        						// byte.Parse accepts only 0 to 255. A larger or negative
    	        						// number throws OverflowException, which ends processing
    	        						// of this item's remaining children.
    	        						TmpChildItem.Value = byte.Parse(MyVal[1]);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(1);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(1, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[2];
        		
        		
								        // Fields 2 to 9 are staged in the shared OpcChildItmDTBuff
								        // buffer. The first four bytes form a millisecond count
								        // and the last four form a day count.
								        OpcChildItmDTBuff[0] = byte.Parse(MyVal[2]);
								        OpcChildItmDTBuff[1] = byte.Parse(MyVal[3]);
								        OpcChildItmDTBuff[2] = byte.Parse(MyVal[4]);
								        OpcChildItmDTBuff[3] = byte.Parse(MyVal[5]);
								        OpcChildItmDTBuff[4] = byte.Parse(MyVal[6]);
								        OpcChildItmDTBuff[5] = byte.Parse(MyVal[7]);
								        OpcChildItmDTBuff[6] = byte.Parse(MyVal[8]);
								        OpcChildItmDTBuff[7] = byte.Parse(MyVal[9]);
        		
								        long MSecs, Days;
								        // Each group of four bytes is combined most significant
								        // first into a non-negative value below 2^32. Example:
								        // bytes 0,0,3,232 give MSecs = 3*256+232 = 1000, and bytes
								        // 0,0,0,2 give Days = 2.
								        MSecs  = (((long)OpcChildItmDTBuff[0])<<24) & 0xFF000000;
								        MSecs |= (((long)OpcChildItmDTBuff[1])<<16) & 0xFF0000;
								        MSecs |= (((long)OpcChildItmDTBuff[2])<<8)  & 0xFF00;
								        MSecs |= (((long)OpcChildItmDTBuff[3]));
								        Days   = (((long)OpcChildItmDTBuff[4])<<24) & 0xFF000000;
								        Days  |= (((long)OpcChildItmDTBuff[5])<<16) & 0xFF0000;
								        Days  |= (((long)OpcChildItmDTBuff[6])<<8)  & 0xFF00;
								        Days  |= (((long)OpcChildItmDTBuff[7]));
								        // The shared OpcChildItmDT field serves as the base date.
								        // It is saved here and restored after the child is
								        // written, so each item is offset from the same base
								        // instead of piling onto the previous result. With the
								        // example above, the child becomes the base plus two days
								        // and one second.
								        DateTime ChildItmDT = OpcChildItmDT;
								        OpcChildItmDT       = OpcChildItmDT.AddDays    (Days);
								        OpcChildItmDT       = OpcChildItmDT.AddMilliseconds (MSecs);
								        TmpChildItem.Value  = OpcChildItmDT;
								        
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(2);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert (2, TmpChildItem);
    	        					    OpcChildItmDT = ChildItmDT;	// restore Server time

    	        						break;
 
    	        		// For CombB, children 0 to 2 take floats from fields 0 to 2. Children 3
    	        		// and 4 keep fields 3 and 4 as raw strings with no conversion, so five
    	        		// fields are needed.
    	        		case "CombB":	//	CombB
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[0];
    	        						TmpChildItem.Value = float.Parse(MyVal[0], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(0);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(0, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[1];
    	        						TmpChildItem.Value = float.Parse(MyVal[1], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(1);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(1, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[2];
    	        						TmpChildItem.Value = float.Parse(MyVal[2], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(2);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(2, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[3];
    	        						TmpChildItem.Value = MyVal[3];
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(3);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(3, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[4];
    	        						TmpChildItem.Value = MyVal[4];
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(4);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(4, TmpChildItem);
        		
    	        						break;
    	        						
    	        		// For CombC, children 0 to 4 take floats from fields 0 to 4, and children
    	        		// 5 to 9 take bytes from fields 5 to 9. The value therefore needs at least
    	        		// ten comma fields, and the list needs at least ten children.
    	        		case "CombC":	//	CombC
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[0];
    	        						TmpChildItem.Value = float.Parse(MyVal[0], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(0);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(0, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[1];
    	        						TmpChildItem.Value = float.Parse(MyVal[1], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(1);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(1, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[2];
    	        						TmpChildItem.Value = float.Parse(MyVal[2], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(2);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(2, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[3];
    	        						TmpChildItem.Value = float.Parse(MyVal[3], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(3);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(3, TmpChildItem);
        		
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[4];
    	        						TmpChildItem.Value = float.Parse(MyVal[4], DefaultCulture);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(4);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(4, TmpChildItem);

    	        						// The byte fields are parsed without DefaultCulture,
    	        						// unlike the float fields above. Each field must be a
    	        						// whole number from 0 to 255, or the remaining children of
    	        						// this item stay unchanged.
    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[5];
    	        						TmpChildItem.Value = byte.Parse(MyVal[5]);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(5);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(5, TmpChildItem);

    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[6];
    	        						TmpChildItem.Value = byte.Parse(MyVal[6]);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(6);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(6, TmpChildItem);

    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[7];
    	        						TmpChildItem.Value = byte.Parse(MyVal[7]);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(7);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(7, TmpChildItem);

    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[8];
    	        						TmpChildItem.Value = byte.Parse(MyVal[8]);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(8);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(8, TmpChildItem);

    	        						TmpChildItem = (ChildItm) m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems[9];
    	        						TmpChildItem.Value = byte.Parse(MyVal[9]);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.RemoveAt(9);
    	        						m_OpcRealTimeViewServers[GroupIndex].OpcItem[clientId].ChildrenItems.Insert(9, TmpChildItem);
        		
    	        						break;
    	        	}
    	        		

    	        }
    	        catch
    	        {
    	        }

    	        // update flag for redraw
    	        m_OpcRealTimeViewServers[GroupIndex].ReceiveData = true;
            }
			
		}
	}
}
