/*
 * Defines two holder classes, each with an empty constructor and a nested struct. Opc_Item.Itm
 * describes a tag with its value, type, handles, timestamp, active flag and a list of children,
 * while OPC_ChildItem.ChildItm holds only a child's name, value and type.
 */
#region using directives

using System;
using System.Collections;
using System.Data.SqlClient;
using Navigator6000;
using System.Windows.Forms;





#endregion


namespace Navigator6000
{
    #region Class Opc_Item

    public class Opc_Item
    {
        #region Queue_TagsValues

        public struct Itm
        {
            public string TagName;
            public string Alliance;
            public bool Enabled;
            public object Value;
            public Type vvt;
            public int vt;
            public int ServerHandle;
            public int ClientHandle;
            public DateTime TimeStamp;
            public bool IsActive;
            /// <summary>
            /// This is an untyped ArrayList that stays null until assigned, so the type of the
            /// items added to it is not checked.
            /// </summary>
            public ArrayList ChildrenItems;

        }



        #endregion
        #region Constructors

        public Opc_Item()
        {
        }
        #endregion
        
    }

    #endregion
    #region Class OpcChildren_Item

    public class OPC_ChildItem
    {
        #region ChildItem

        public struct ChildItm
        {
            public string TagName;
            public string Alliance;
            public object Value;
            public Type vvt;


        }


        #endregion
        #region Constructors

        public OPC_ChildItem()
        {
            
        }
        #endregion
        
    }

    #endregion
}
