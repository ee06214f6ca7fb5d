using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    [Serializable()]
    public class FV_PluEanPreset_scale : EcrBinaryIO, IValueClass
    {
        //
        //MEMBERS
        //
        /// <summary>スケールキー使用区分</summary>
        [XmlElement(ElementName = "SCALE")]
        public V_C_enum<ScaleKbn> scale;

        /// <summary>
        /// Only bit 4 of byte 0 is used, for the scale setting; tmp is unused.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte tmp = data[0];
            this.scale.setBitData(data[0], 4, 1);
        }

        /// <summary>
        /// Any bit other than bit 4 is written as 0.
        /// </summary>
        internal override byte[] getBinary()
        {
            byte[] data = new byte[1];
            byte bdata = 0x00;
            bdata |= this.scale.getBitData(4, 1);     // スケールキー使用区分
            data[0] = (byte)bdata;
            return data;
        }

        internal override int Size
        {
            get { return 1; }
        }
    }




    [Serializable()]
    public class FV_PluEanPreset_condiment : EcrBinaryIO, IValueClass
    {
        //
        //MEMBERS
        //
        /// <summary>コンディメントキー種類 1:Builtin Condiment 0:前登録 Pre-set Condiment</summary>
        [XmlElement(ElementName = "CONDIMENT_TYPE")]
        public V_C_enum<Answer> condiment_type;
        /// <summary>コンディメントキー入力 1:コンディメントグループ指定 入力可 0:不可</summary>
        [XmlElement(ElementName = "CONDIMENT_ENTRY")]
        public V_C_enum<CondimentEntry> condiment_entry;

        /// <summary>
        /// Bit 1 is the condiment type and bit 0 is the condiment entry.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte tmp = data[0];
            this.condiment_type.setBitData(data[0], 1, 1);
            this.condiment_entry.setBitData(data[0], 0, 1);
        }

        /// <summary>
        /// Builds the byte from bits 1 and 0 alone.
        /// </summary>
        internal override byte[] getBinary()
        {
            byte[] data = new byte[1];
            byte bdata = 0x00;
            bdata |= this.condiment_type.getBitData(1, 1);
            bdata |= this.condiment_entry.getBitData(0, 1);
            data[0] = (byte)bdata;
            return data;
        }

        internal override int Size
        {
            get { return 1; }
        }
    }




    [Serializable()]
    public class FV_PluEanPreset_printstation : EcrBinaryIO, IValueClass
    {
        //
        //MEMBERS
        //
        /// <summary>1=プリンタ１ 印字\n 2=プリンタ１ 未印字</summary>
        [XmlElement(ElementName = "KP1")]
        public V_C_enum<Answer> kp1;
        /// <summary>1=プリンタ２ 印字\n 2=プリンタ２ 未印字</summary>
        [XmlElement(ElementName = "KP2")]
        public V_C_enum<Answer> kp2;

        /// <summary>
        /// kp1 sits in bit 4 and kp2 in bit 0; bits 1 to 3 and 5 to 7 are ignored.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte tmp = data[0];
            this.kp1.setBitData(data[0], 4, 1);
            this.kp2.setBitData(data[0], 0, 1);
        }

        internal override byte[] getBinary()
        {
            byte[] data = new byte[1];
            byte bdata = 0x00;
            bdata |= this.kp1.getBitData(4, 1);     // 1:プリンタ1
            bdata |= this.kp2.getBitData(0, 1);     // 2:プリンタ2
            data[0] = (byte)bdata;
            return data;
        }

        internal override int Size
        {
            get { return 1; }
        }
    }




    [Serializable()]
    public class FV_PluEanPreset_pgmtax : EcrBinaryIO, IValueClass
    {
        //
        //MEMBERS
        //
        /// <summary>Natinal tax 1 : Customer is taxable 1\n Customer is not taxable 1</summary>
        [XmlElement(ElementName = "TAXABLE1")]
        public V_C_enum<Answer> taxable1;
        /// <summary>Natinal tax 2 : Customer is taxable 2\n Customer is not taxable 2</summary>
        [XmlElement(ElementName = "TAXABLE2")]
        public V_C_enum<Answer> taxable2;
        /// <summary>Customer is taxable 3\n Customer is not taxable 3</summary>
        [XmlElement(ElementName = "TAXABLE3")]
        public V_C_enum<Answer> taxable3;
        /// <summary>Customer is taxable 4\n Customer is not taxable 4</summary>
        [XmlElement(ElementName = "TAXABLE4")]
        public V_C_enum<Answer> taxable4;
        /// <summary>Customer is taxable 5\n Customer is not taxable 5</summary>
        [XmlElement(ElementName = "TAXABLE5")]
        public V_C_enum<Answer> taxable5;
        /// <summary>Customer is taxable 6\n Customer is not taxable 6</summary>
        [XmlElement(ElementName = "TAXABLE6")]
        public V_C_enum<Answer> taxable6;
        /// <summary>0x80 Use prog. vat table 1 sign\n 0x00 Use prog. vat table 0 sign</summary>
        [XmlElement(ElementName = "SIGN")]
        public V_C_enum<Sign> sign;

        /// <summary>
        /// Bits 0 to 5 are taxable1 to taxable6, bit 7 is the sign, and bit 6 is not read.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte tmp = data[0];
            this.taxable1.setBitData(tmp, 0, 1);
            this.taxable2.setBitData(tmp, 1, 1);
            this.taxable3.setBitData(tmp, 2, 1);
            this.taxable4.setBitData(tmp, 3, 1);
            this.taxable5.setBitData(tmp, 4, 1);
            this.taxable6.setBitData(tmp, 5, 1);
            this.sign.setBitData(tmp, 7, 1);
        }

        /// <summary>
        /// Bit 6 is always written as 0.
        /// </summary>
        internal override byte[] getBinary()
        {
            byte bufData = 0x00;
            bufData |= this.taxable1.getBitData(0, 1);        // TaxNo 1 Use
            bufData |= this.taxable2.getBitData(1, 1);        // TaxNo 2 Use
            bufData |= this.taxable3.getBitData(2, 1);        // TaxNo 3 Use
            bufData |= this.taxable4.getBitData(3, 1);        // TaxNo 4 Use
            bufData |= this.taxable5.getBitData(4, 1);
            bufData |= this.taxable6.getBitData(5, 1);
            // Bit 7 is the 0x80 sign flag named in the member's summary.
            bufData |= this.sign.getBitData(7, 1);
            return new byte[] { bufData };
        }

        internal override int Size
        {
            get { return 1; }
        }
    }
}
