/*
 * Implements a record label that holds one numeric value of type ECR_TYPE and moves it between a
 * single XML attribute and a binary DatField. The five sealed-size subclasses fix the ECR type,
 * the .NET type and the size type. The label size is read from L_SIZE once, in the constructor,
 * and the attribute name is supplied by the caller. A fresh ECR_TYPE is created in the constructor
 * and again on every deserialize or InitLabel, so the value held always belongs to the latest
 * load.
 */
using System;
using System.Xml.Linq;

namespace EcrDataCtrl.Format.FileData
{
    public class L_C_P1 : L_C_P<ECR_P1, byte, SIZE_1>
    {
        internal L_C_P1(string label_name)
            : base(label_name)
        {
        }
    }
    public class L_C_P2 : L_C_P<ECR_P2, ushort, SIZE_2>
    {
        internal L_C_P2(string label_name)
            : base(label_name)
        {
        }
    }
    public class L_C_P4 : L_C_P<ECR_P4, uint, SIZE_4>
    {
        internal L_C_P4(string label_name)
            : base(label_name)
        {
        }
    }
    public class L_C_P8 : L_C_P<ECR_P8, ulong, SIZE_8>
    {
        internal L_C_P8(string label_name)
            : base(label_name)
        {
        }
    }
    public class L_C_P11 : L_C_P<ECR_P11, decimal, SIZE_11>
    {
        internal L_C_P11(string label_name)
            : base(label_name)
        {
        }
    }

    public abstract class L_C_P<ECR_TYPE, PC_TYPE, L_SIZE> : LABEL_BASE
        where ECR_TYPE : EcrTypeBase<PC_TYPE>, new()
        where PC_TYPE : IConvertible
        where L_SIZE : ECR_TYPE_SIZE, new()
    {
        /// <summary>
        /// Byte size taken from L_SIZE; XML output pads the value to twice this many digits.
        /// </summary>
        private readonly byte _LabelSize;
        private readonly string A_LABEL = null;
        private ECR_TYPE _label = null;

        internal override byte LabelSize { get { return _LabelSize; } }
        public PC_TYPE Value { get { return _label.Value; } set { _label.Value = value; } }

        internal override XAttribute[] SerializeXml()
        {
            // Left-pads with zeros up to twice the label size, for example an L_C_P2 (size 2)
            // value of 42 becomes "0042"; longer values are not truncated.
            string attr_value = _label.Value.ToString();
            while (attr_value.Length < (_LabelSize * 2)) attr_value = "0" + attr_value;
            XAttribute[] ret = new XAttribute[] { new XAttribute(A_LABEL, attr_value) };
            return ret;
        }

        internal override void DeserializeXml(XAttribute[] attributes)
        {
            foreach (XAttribute item in attributes)
            {
                // XName is compared with the string through its implicit conversion, so only an
                // attribute with exactly this local name and no namespace matches.
                if (item.Name == A_LABEL)
                {
                    var t = typeof(PC_TYPE);
                    // Parse(string) is found by reflection; the byte, ushort, uint, ulong and
                    // decimal types used by the subclasses all have one. A value that fails to
                    // parse, such as "abc" or "300" for a byte, arrives here wrapped in a
                    // TargetInvocationException.
                    var method = t.GetMethod("Parse", new Type[] { typeof(string) });
                    PC_TYPE value;
                    try
                    {
                        value = (PC_TYPE)method.Invoke(null, new object[] { item.Value });
                    }
                    catch (Exception e)
                    {
                        throw new EcrFormatException(EcrFormatExceptionType.type_p,
                            string.Format("LABEL value is Invalid. attr_value=[{0}]", item.Value), e);
                    }

                    // The held label is replaced only after a successful parse, so a bad attribute
                    // leaves the previous value in place.
                    _label = new ECR_TYPE();
                    _label.Value = value;
                    // The first matching attribute wins, and any later duplicates are ignored.
                    return;
                }
            }
            // Reached only when no attribute carries the configured name.
            throw new EcrFormatException(EcrFormatExceptionType.xml, string.Format("LABEL Attribute is Nothing. defined=[{0}]", A_LABEL));
        }

        internal override DatField SerializeBinary()
        {
            // The binary form of a label is always emitted as DatField number 0.
            return new DatField { no = 0, binary = _label.getBinary() };
        }

        internal override void DeserializeBinary(DatField dat_field)
        {
            _label = new ECR_TYPE();
            _label.setBinary(dat_field.binary);
        }

        internal override void InitLabel()
        {
            _label = new ECR_TYPE();
        }

        internal override bool IsValid()
        {
            return _label != null;
        }

        internal L_C_P(string label_name)
        {
            //Label-Size取得
            L_SIZE s = new L_SIZE();
            // The size type is instantiated only to read its Size; the cast assumes the size fits
            // in a byte.
            _LabelSize = (byte)s.Size;

            A_LABEL = label_name;
            _label = new ECR_TYPE();
        }
    }
}
