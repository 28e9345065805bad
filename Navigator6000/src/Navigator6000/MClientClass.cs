/*
 * Wraps the OPC DA interop objects for one server connection and keeps the group, item and
 * change-flag entries of a NavigatorStructClass.S_erver array in step with them. m_MyClassClient
 * must be set before any call. ConnectTo connects, takes the server's groups and subscribes one
 * global data-change handler chosen by the recording and realTimeView flags. AddGroup then creates
 * the group and its item collection, and _AddItem, _SetGroupUpdateRate, SetGroupActive and
 * SetGroupSubscribed all work on that current group. _Disconnect must get the same flags to
 * unsubscribe the same handler. Most failures are caught and reported as false, or ignored.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;

using NDI.SLIKDAC.Interop;

namespace Navigator6000
{
    /// <summary>
    /// Each member holds an object from the OPC interop library (all but the client control as plain
    /// Object); every method casts it to the concrete type only when the client in use is "NORDY",
    /// and otherwise does nothing.
    /// </summary>
    public class MClientClass
    {
        //! Reference object to the myclient class.
        public OPCServer m_MyClassClient;

        //! Reference object for the DA client OPC groups interface.
        public Object m_Groups;

        //! Reference object for the DA client OPC current group interface.
        public Object m_Group;
        
        //! Reference object for the DA client OPC current items interface.
        public Object m_Items;

        //! Reference object for the DA client OPC current item interface.
        public Object m_Item;

        public MClientClass()
        {

            //do nothing.
        }
        
        //! Returns a list of OPC client servers that can be connected to.
        public ArrayList GetServers(string machine)
        {
            // When the client is not "NORDY" the list stays empty.
            ArrayList serverList = new ArrayList();

            if (MainForm.m_ClientUsed == "NORDY")
            {
                // The returned names are copied one by one into the ArrayList in the order the
                // server gave them.
                string[] strServers = ((OPCServer)m_MyClassClient).GetOPCServers(machine);

                for (int i = 0; i < strServers.Length; i++)
                {
                    serverList.Add(strServers[i]);
                }
            }

            return serverList;
        }
        
        //! Connect to an OPC DA client server.
        public bool Connect(string id, string machine)
        {
            // Any exception from the interop is swallowed, so false means either a failed connect
            // or a client other than "NORDY".
            bool bRet = false;
            try
            {
                if (MainForm.m_ClientUsed == "NORDY")
                {
                    ((OPCServer)m_MyClassClient).Connect(id, machine);
                    bRet = true;
                }

            }
            catch
            {
            }
            return bRet;
        }

        public bool ConnectTo(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex, bool recording, bool realTimeView)
        {
            if (MainForm.m_ClientUsed == "NORDY")
            {
                // Kept so m_Groups can be restored if any later step throws.
                OPCGroups preGroup = (OPCGroups)m_Groups;
                try
                {
                    // This call does not read the bool that Connect returns. The catch below runs
                    // only if reading OPCGroups or subscribing throws.
                    Connect(opcSvrs[serverIndex].appID, opcSvrs[serverIndex].Path);
                    m_Groups = ((OPCServer)m_MyClassClient).OPCGroups;
                    // Handler choice: if recording, the record handler. Otherwise, if
                    // realTimeView, the view handler. Otherwise, the device handler.
                    if (!recording)
                    {
                        if (!realTimeView)
                            ((OPCGroups)m_Groups).GlobalDataChange +=
                                new OPCGroups.GlobalDataChangeEventHandler(
                                    MainForm.OPCDevice_GlobalDataChange);
                        else
                            ((OPCGroups)m_Groups).GlobalDataChange +=
                                new OPCGroups.GlobalDataChangeEventHandler(
                                    MainForm.OpcViewDevice_GlobalDataChange);
                    }
                    else
                        ((OPCGroups)m_Groups).GlobalDataChange +=
                            new OPCGroups.GlobalDataChangeEventHandler(
                                MainForm.OPCRecordDevice_GlobalDataChange);
                }
                catch
                {
                    m_Groups = preGroup;
                    opcSvrs[serverIndex].m_bServerConnected[0] = false;
                    return false;
                }
                // Reached only on success, where the server is marked connected and its server and
                // group views are marked changed.
                opcSvrs[serverIndex].m_bServerConnected[0] = true;
                opcSvrs[serverIndex].m_bServerChanged[0] = true;
                opcSvrs[serverIndex].m_bGroupsChanged[0] = true;
            }

            // Also returns true when the client is not "NORDY" and nothing was done.
            return true;
        }

        //! Disconnect from the OPC DA client.
        public void Disconnect()
        {
            if (MainForm.m_ClientUsed == "NORDY")
                ((OPCServer)m_MyClassClient).Disconnect();
        }

        /// <summary>
        /// The inner try makes sure the field reset and flag updates below still run when
        /// unsubscribing, RemoveAll or Disconnect throws. The outer try also hides failures of that
        /// reset, such as a bad serverIndex.
        /// </summary>
        public void _Disconnect(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex, bool recording, bool realTimeView)
        {
            try
            {
                if (MainForm.m_ClientUsed == "NORDY")
                {
                    try
                    {
                        // A null m_Groups means ConnectTo never got the groups, so unsubscribing
                        // is skipped but Disconnect still runs.
                        if (m_Groups != null)
                        {
                            if (!recording)
                            {
                                // Removal uses a new delegate for the same static method. Delegate
                                // equality compares method and target, so this detaches the
                                // handler ConnectTo added, as long as the flags match.
                                if (!realTimeView)
                                    ((OPCGroups)m_Groups).GlobalDataChange -=
                                        new OPCGroups.GlobalDataChangeEventHandler(
                                            MainForm.OPCDevice_GlobalDataChange);
                                else
                                    ((OPCGroups)m_Groups).GlobalDataChange -=
                                        new OPCGroups.GlobalDataChangeEventHandler(
                                            MainForm.OpcViewDevice_GlobalDataChange);
                            }
                            else
                                ((OPCGroups)m_Groups).GlobalDataChange -=
                                    new OPCGroups.GlobalDataChangeEventHandler(
                                        MainForm.OPCRecordDevice_GlobalDataChange);
                            ((OPCGroups)m_Groups).RemoveAll();
                        }
                        Disconnect();

                    }
                    catch
                    {
                    }
                    // The references are cleared on opcSvrs[serverIndex].m_MyClient[0], not
                    // through this. All six flags then mark the server, groups and items as
                    // changed.
                    opcSvrs[serverIndex].m_MyClient[0].m_Groups = null;
                    opcSvrs[serverIndex].m_MyClient[0].m_Group = null;
                    opcSvrs[serverIndex].m_MyClient[0].m_Items = null;
                    opcSvrs[serverIndex].m_bServerConnected[0] = false;
                    opcSvrs[serverIndex].m_bServerChanged[0] = true;
                    opcSvrs[serverIndex].m_bGroupsChanged[0] = true;
                    opcSvrs[serverIndex].m_bGroupChanged[0] = true;
                    opcSvrs[serverIndex].m_bItemsChanged[0] = true;
                    opcSvrs[serverIndex].m_bItemChanged[0] = true;
                }
            }
            catch
            {
            }
        }
        
        //! Create a client tag browser.
        public Object CreateBrowser()
        {
            // Null is returned when the client is not "NORDY" or when CreateBrowser throws.
            object ReturnBrowser = null;
            try
            {
                if (MainForm.m_ClientUsed == "NORDY")
                    ReturnBrowser = ((OPCServer)m_MyClassClient).CreateBrowser();
            }
            catch
            {}
            return ReturnBrowser;
        }
        
        //! Add a new OPC client group.
        public bool AddGroup(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex, string Mac)
        {
            try
            {
                if (MainForm.m_ClientUsed == "NORDY")
                {
                    // These casts sit outside the inner try. A field holding an object of another
                    // type throws here, and the outer catch returns false.
                    OPCGroup preGroup = (OPCGroup)m_Group;
                    OPCItems preItems = (OPCItems)m_Items;
                    OPCItem preItem = (OPCItem)m_Item;

                    try
                    {
                        // The group name is "Nav_grp" plus Mac; for example, Mac "01" gives
                        // "Nav_grp01". m_Item is reset because the new group has no items yet.
                        m_Group = ((OPCGroups)m_Groups).Add("Nav_grp" + Mac);
                        m_Items = ((OPCGroup)m_Group).OPCItems;
                        m_Item = null;
                    }
                    catch
                    {
                        // Restores all three references so a failed Add leaves the earlier group
                        // current.
                        m_Group = preGroup;
                        m_Items = preItems;
                        m_Item = preItem;
                        return false;
                    }
                    opcSvrs[serverIndex].m_bGroupsChanged[0] = true;
                    opcSvrs[serverIndex].m_bGroupChanged[0] = true;
                    opcSvrs[serverIndex].m_bItemsChanged[0] = true;
                    opcSvrs[serverIndex].m_bItemChanged[0] = true;
                }

            }
            catch
            {
                return false;
            }
            return true;
        }

        //! Set the active mode of a client group (yes/no)
        public bool SetGroupActive(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex, bool Active)
        {
            // Needs a group from AddGroup first. A null m_Group throws NullReferenceException on
            // the property set, and the catch returns false.
            if (MainForm.m_ClientUsed == "NORDY")
            {
                try
                {
                    ((OPCGroup)m_Group).IsActive = Active;
                }
                catch
                {
                    return false;
                }
                opcSvrs[serverIndex].m_bGroupChanged[0] = true;
                return true;
            }
            else
                return true;
        }

        //! Set the mode of subscription of a client group (yes/no).
        public bool SetGroupSubscribed(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex, bool Subscribed)
        {
            if (MainForm.m_ClientUsed == "NORDY")
            {
                try
                {
                    ((OPCGroup)m_Group).IsSubscribed = Subscribed;
                }
                catch
                {
                    return false;
                }
                opcSvrs[serverIndex].m_bGroupChanged[0] = true;
                return true;
            }
            else
                return true;
        }

        /// <summary>
        /// The current Count is passed as the second argument, so items added in turn get 0, 1, 2
        /// and so on. Only the last item added is kept in m_Item.
        /// </summary>
        public bool _AddItem(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex, String ItemID)
        {
            if (MainForm.m_ClientUsed == "NORDY")
            {
                OPCItem preItem = (OPCItem)m_Item;
                try
                {
                    m_Item = ((OPCItems)m_Items)
                        .AddItem(ItemID, ((OPCItems)m_Items).Count);
                }
                catch
                {
                    m_Item = preItem;
                    return false;
                }
                opcSvrs[serverIndex].m_bItemsChanged[0] = true;
                opcSvrs[serverIndex].m_bItemChanged[0] = true;
                return true;
            }
            else
                return true;
        }

        //! Set the OPC server interface update rate.
        public bool _SetGroupUpdateRate(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex)
        {
            // The rate is read back after setting, because the server may revise it. If you
            // request 100 and the server applies 250, this returns false without setting
            // m_bGroupChanged, and the group keeps 250.
            if (MainForm.m_ClientUsed == "NORDY")
            {
                try
                {
                    ((OPCGroup)m_Group).UpdateRate = opcSvrs[serverIndex].UpdateRate;
                    if (opcSvrs[serverIndex].UpdateRate != ((OPCGroup)m_Group).UpdateRate)
                        return false;
                }
                catch
                {
                    return false;
                }
                opcSvrs[serverIndex].m_bGroupChanged[0] = true;
                return true;
            }
            else
                return true;
        }

        //! Set up the client group handle.
        public void SetGroupHandle(NavigatorStructClass.S_erver[] opcSvrs, int serverIndex)
        {
            // Copies the current group's client handle into slot 0 of GroupHandles.
            if (MainForm.m_ClientUsed == "NORDY")
                opcSvrs[serverIndex].GroupHandles[0] = ((OPCGroup)m_Group).ClientHandle;
        }

        /// <summary>
        /// Adds serverIndex to whatever handle is current, so repeated calls keep adding. A handle
        /// of 5 with index 2 becomes 7, then 9.
        /// </summary>
        public void ChangeGroupHandle(int serverIndex)
        {
            if (MainForm.m_ClientUsed == "NORDY")
                ((OPCGroup)m_Group).ClientHandle = ((OPCGroup)m_Group).ClientHandle+serverIndex;
        }
    }
}
