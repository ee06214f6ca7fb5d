using System;

namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup datavalue DATA VALUE
    /// @{

    /// <summary>
    /// Length of an array value.
    /// </summary>
    public class ArrayValueLenAttribute : Attribute
    {
        /// <summary>
        /// Fixed element count of an XML array field. For example, T_Tax marks tax with 4 entries.
        /// </summary>
        private int _len;

        /// <summary>
        /// Array length.
        /// </summary>
        public int Len
        {
            get { return this._len; }
        }

        public ArrayValueLenAttribute(int len)
        {
            this._len = len;
        }
    }

    /// @}
    /// @}

}
