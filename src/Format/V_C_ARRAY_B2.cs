using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// The abstract class of the Template method pattern
    /// to handle a FIELD defined in TABLE in Structure.
    /// </summary>
    public abstract class V_C_ARRAY_B2<L> : StructuralValueBase, IArrayValueClass<Byte>, IArrayId<Byte>, IValueClass
        where L : ECR_TYPE_SIZE,new()
    {
        /// <summary>
        /// One-based index of this entry inside its fixed-length array.
        /// </summary>
        private Byte _id;

        protected int _ary_len;

        /// <summary>
        /// Attribute field of ID in array elements.
        /// </summary>
        /// <exception cref="OverflowException">
        /// It's out of the range from 1 to the array length.
        /// </exception>
        [XmlAttribute(AttributeName = "id")]
        public Byte id
        {
            get { return this._id; }
            // Accepts 1 through the array length. For SIZE_4 that is 1 to 4; 0 or 5 throws
            // OverflowException.
            set { if (value < 1 || this._ary_len < value) throw new OverflowException(); this._id = value; }
        }

        public V_C_ARRAY_B2()
        {
            // The array length is taken from the Size of the type parameter L, not from the parent
            // element.
            this._ary_len = (new L()).Size;
        }
    }
}
