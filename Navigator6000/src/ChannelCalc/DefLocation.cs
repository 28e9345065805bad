/*
 * Stores four integers for a user-defined button control's location, each written by its own
 * setter and read by its own getter with no range or sign checks; any value never set reads as
 * zero.
 */
namespace ChannelCalc
{
    public class DefLocation
    {
        #region USER DEFINED BUTTON CONTROL LOCATION

        /// <summary>
        /// Each field changes only through its matching setter, so setting one never alters
        /// another.
        /// </summary>
        private int defW;
        private int defH;
        private int defCX;
        private int defCY;

        public void setDefW(int dw)
        {
            defW = dw;
        }

        public void setDefH(int dh)
        {
            defH = dh;
        }

        public void setDefCX(int dcx)
        {
            defCX = dcx;
        }

        public void setDefCY(int dcy)
        {
            defCY = dcy;
        }

        public int getDefW()
        {
            return defW;
        }

        public int getDefH()
        {
            return defH;
        }

        public int getDefCX()
        {
            return defCX;
        }

        public int getDefCY()
        {
            return defCY;
        }
        #endregion
    }
}
