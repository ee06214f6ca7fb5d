/*
 * TAX table of four TV_Tax_tax entries. Each entry maps XML elements to values and converts to and
 * from the private 90-byte struct S_tax_tax. After the base conversion, its type and sign enum
 * values are copied bit by bit, one byte each. The nested TV_Tax_tax_pitch_P73 holds PITCH as a
 * 146-digit string and reads or writes it as 73 packed bytes through ParserEcrBCD.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup tabledata TABLE DATA
    /// @{

    #region TABLE data Class
                                            

    /// <summary>
    /// TAX data
    /// </summary>
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Tax : TABLE_BASE
    {
        /// <summary>
        /// TAX
        /// </summary>
        [XmlElement(ElementName = "TAX", Type = typeof(TV_Tax_tax))]
        [ArrayValueLen(4)]
        public TV_Tax_tax[] tax;

        /// <summary>
        /// The table-level layout is S_Tax. The four entries of tax each handle their own
        /// S_tax_tax.
        /// </summary>
        protected override Type StructType {get { return typeof(S_Tax); }}

    }

    /// <summary>
    /// One TAX entry of TAX data
    /// </summary>
    public class TV_Tax_tax : V_C_ARRAY_B2<SIZE_4>
    {
        /// <summary>
        /// DATA TYPE
        /// </summary>
        [XmlElement(ElementName = "DATA_TYPE", Type = typeof(V_C_enum<TaxType>))]
        public V_C_enum<TaxType> type;

        /// <summary>
        /// SIGN
        /// </summary>
        [XmlElement(ElementName = "SIGN", Type = typeof(V_C_enum<TaxSign>))]
        public V_C_enum<TaxSign> sign;

        /// <summary>
        /// RATE
        /// </summary>
        [XmlElement(ElementName = "RATE", Type = typeof(V_C_P4))]
        public V_C_P4 rate;

        /// <summary>
        /// CYCLE
        /// </summary>
        [XmlElement(ElementName = "CYCLE", Type = typeof(V_C_P2))]
        public V_C_P2 cycle;

        /// <summary>
        /// LOWER TAX
        /// </summary>
        [XmlElement(ElementName = "LOWER_TAX", Type = typeof(V_C_P4))]
        public V_C_P4 lower_tax;

        /// <summary>
        /// INITIAL TAX
        /// </summary>
        [XmlElement(ElementName = "INITIAL_TAX", Type = typeof(V_C_P2))]
        public V_C_P2 initial_tax;

        /// <summary>
        /// BREAK POINT
        /// </summary>
        [XmlElement(ElementName = "BREAK_POINT", Type = typeof(V_C_P3))]
        public V_C_P3 break_point;

        /// <summary>
        /// PITCH
        /// </summary>
        [XmlElement(ElementName = "PITCH", Type = typeof(TV_Tax_tax_pitch_P73))]
        public TV_Tax_tax_pitch_P73 pitch;

        /// <summary>
        /// S_tax_tax is private to this class, and setStructData and getStructData both cast to it.
        /// </summary>
        protected override Type StructType { get { return typeof(S_tax_tax); } }

        /// <summary>
        /// The base call fills the other values first. type and sign are then set from the single
        /// byte of type_byte and sign_byte, so both arrays must hold at least one element.
        /// </summary>
        protected override void setStructData(Object struct_data)
        {
            base.setStructData(struct_data);
            S_tax_tax data = (S_tax_tax)struct_data;
            this.type.setBitData(data.type_byte[0], 0, 8);
            this.sign.setBitData(data.sign_byte[0], 0, 8);
        }

        /// <summary>
        /// OR-ing keeps any bits the base conversion already put into type_byte and sign_byte, then
        /// adds the 8 bits from each enum value.
        /// </summary>
        protected override Object getStructData()
        {
            S_tax_tax data = (S_tax_tax)base.getStructData();
            data.type_byte[0] |= this.type.getBitData(0, 8);
            data.sign_byte[0] |= this.sign.getBitData(0, 8);
            return data;
        }

        /// <summary>
        /// PITCH value (73 bytes packed decimal, 146 digits)
        /// </summary>
        public class TV_Tax_tax_pitch_P73 : EcrBinaryIO, IValueClass
        {
            /// <summary>
            /// A 146-character digit string. The constructor sets it to zeros, so it is never null
            /// until setBinary stores a parser result.
            /// </summary>
            private string _value;

            /// <summary>
            /// Setter / Getter the number string.
            /// </summary>
            /// <exception cref="EcrFormatException">
            /// It's not a decimal number string of 146 digits.
            /// </exception>
            [XmlText]
            public string NumberStr
            {
                get { return this._value; }
                set
                {
                    // The digit check runs before the length check. For example, a 145-digit
                    // string passes the first check and then throws with length=[145].
                    if (!TextAnalyzer.IsNumberFFString(value))
                    { throw new EcrFormatException(EcrFormatExceptionType.xml, "String is not Decimal Number"); }
                    // 146 is two digits for each of the 73 bytes that Size and getBinary use.
                    if (value.Length != 146)
                    { throw new EcrFormatException(EcrFormatExceptionType.xml, string.Format("String Length is wrong (Only 146). length=[{0}]", value.Length)); }
                    this._value = value;
                }
            }

            public TV_Tax_tax_pitch_P73()
            {
                this._value = new string('0', 146);
            }

            /// <summary>
            /// The parser result is stored directly, skipping the checks in the NumberStr setter.
            /// </summary>
            internal override void setBinary(byte[] data)
            {
                this._value = ParserEcrBCD.ToStringP(data);
            }

            internal override byte[] getBinary()
            {
                // Packs the string into exactly 73 bytes, matching Size and the pitch array of
                // S_tax_tax.
                return ParserEcrBCD.ToBytesP(73, this._value);
            }

            internal override int Size { get { return 73; } }
        }

        /// <summary>
        /// The byte counts 1+1+4+2+4+2+3+73 add up to a 90-byte layout. Field order here is byte
        /// order, so a new or moved member shifts every later field.
        /// </summary>
        private struct S_tax_tax
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] type_byte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] sign_byte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] rate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] cycle;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] lower_tax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] initial_tax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] break_point;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 73)]
            public byte[] pitch;
        }
    }

    #endregion

    /// @}
    /// @}

}
