/*
 * Holds a fixed-size binary label and moves it between XML and binary record data. Its byte length
 * comes from the generic size type. In XML the label is one attribute, named at construction,
 * whose value is "0x" followed by two hex digits per byte. In binary it is a DatField numbered 0
 * that carries the raw bytes. The sized subclasses only fix the length.
 */
using System;
using System.Text;
using System.Xml.Linq;

namespace EcrDataCtrl.Format.FileData
{
    public abstract class L_C_BN<L_SIZE> : LABEL_BASE where L_SIZE : ECR_TYPE_SIZE, new()
    {
        /// <summary>
        /// Byte count taken once, in the constructor, from a new L_SIZE instance.
        /// </summary>
        private readonly byte _LabelSize;
        private readonly string A_LABEL;
        private ECR_BN<L_SIZE> _label;

        internal override byte LabelSize
        {
            get { return this._LabelSize; }
        }

        public byte[] Value
        {
            set { this._label.Value = value; }
            get { return this._label.Value; }
        }

        internal override XAttribute[] SerializeXml()
        {
            var attr_value = "0x" + ParserEcrBinary.GetHexDumpString(this._label.Value);
            XAttribute[] xmlattr = {new XAttribute(A_LABEL, attr_value),};
            return xmlattr;
        }

        internal override void DeserializeXml(XAttribute[] attributes)
        {
            foreach (XAttribute attr in attributes)
            {
                if (attr.Name == this.A_LABEL)
                {
                    // The expected digit count is twice the byte size, so for L_C_BN2 the value
                    // after the 0x prefix is checked against 4 hex digits, as in "0x1A2B"; a
                    // failed check throws before the label is changed.
                    if (false == TextAnalyzer.IsHexStringWithPrefix(attr.Value, this._LabelSize * 2)) { throw new EcrFormatException(EcrFormatExceptionType.type_bn, "LABEL value is Invalid. attr_value=[" + attr.Value + "]"); }

                    // A new label object replaces the old one. The method returns at the first
                    // attribute whose name matches, so any later attributes are not looked at.
                    this._label = new ECR_BN<L_SIZE>();
                    this._label.Value = ParserEcrBinary.GetBytes(attr.Value.Substring("0x".Length));
                    return;
                }
            }
            // Reached when no attribute has the configured name, which includes an empty
            // attributes array.
            throw new EcrFormatException(EcrFormatExceptionType.xml, "LABEL Attribute is Nothing. defined=[" + this.A_LABEL + "]");
        }

        internal override DatField SerializeBinary()
        {
            // Field number 0 marks the label's single binary part.
            return new DatField {no=0,binary=_label.getBinary()};
        }

        internal override void DeserializeBinary(DatField dat_field)
        {
            // Binary input also replaces the label object instead of writing into the existing
            // one.
            _label = new ECR_BN<L_SIZE>();
            _label.setBinary(dat_field.binary);
        }

        internal override void InitLabel()
        {
            this._label = new ECR_BN<L_SIZE>();
        }

        internal override bool IsValid()
        {
            // Every assignment to _label in this class creates a new ECR_BN, so this checks only
            // that an object is present.
            return (null != this._label);
        }

        internal L_C_BN(string label_name)
        {
            L_SIZE size = new L_SIZE();
            this._LabelSize = (byte)size.Size;

            A_LABEL = label_name;
            this._label = new ECR_BN<L_SIZE>();
        }

    }



    /// <summary>
    /// The subclasses differ only in the size type, so for L_C_BN1 the label is one byte long.
    /// </summary>
    public class L_C_BN1 : L_C_BN<SIZE_1>
    {
        internal L_C_BN1(string label_name) : base(label_name) { }
    }

    public class L_C_BN2 : L_C_BN<SIZE_2>
    {
        internal L_C_BN2(string label_name) : base(label_name) { }
    }

    /// <summary>Index Name 1～2バイト/Stored Value Name 1～2バイト</summary>
    [Serializable()]
    public class L_C_BN11 : L_C_BN<SIZE_11>
    {
        /// <summary>
        /// Label backed by an 11-byte array, taken from SIZE_11.
        /// </summary>
        internal L_C_BN11(string label_name) : base(label_name)
        {
        }
    }

    /// <summary>獲得項目の表示、SVFDEBHX用 : 獲得項目の表示2～6文字切り捨て</summary>
    [Serializable()]
    public class L_C_BN5 : L_C_BN<SIZE_5>
    {
        /// <summary>
        /// Label backed by a 5-byte array, taken from SIZE_5.
        /// </summary>
        internal L_C_BN5(string label_name) : base(label_name)
        {
        }
    }
}
