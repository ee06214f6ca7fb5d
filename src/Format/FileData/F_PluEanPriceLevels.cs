/*
 * Three field classes that differ only in how many V_C_P4 prices they hold: F_PluEanPrice1 has
 * PRICE1, F_PluEanPrice2 adds PRICE2, and F_PluEanPrice3 adds PRICE3. Each returns its own struct
 * type, S_PluEanPriceL1_1, _2 or _3, so the class chosen for a record fixes how many price members
 * it carries.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>価格データ情報 : 個別料金１～３</summary>
    [System.Serializable()]
    [XmlRoot(ElementName = "FIELD")]
    public class F_PluEanPrice1 : FIELD_BASE
    {
        //
        //MEMBERS
        //
        /// <summary>0 : 個別料金1</summary>
        [XmlElement(ElementName = "PRICE1")]
        public V_C_P4 price1;

        protected override Type StructType
        {
            get
            {
                return typeof(S_PluEanPriceL1_1);
            }
        }
    }

    /// <summary>価格データ情報 : 個別料金１～３</summary>
    [System.Serializable()]
    [XmlRoot(ElementName = "FIELD")]
    public class F_PluEanPrice2 : FIELD_BASE
    {
        //
        //MEMBERS
        //
        /// <summary>0 : 個別料金1</summary>
        [XmlElement(ElementName = "PRICE1")]
        public V_C_P4 price1;
        /// <summary>4 : 個別料金2</summary>
        [XmlElement(ElementName = "PRICE2")]
        public V_C_P4 price2;

        /// <summary>
        /// R_PluEan2 declares its price field as this two-price class.
        /// </summary>
        protected override Type StructType
        {
            get
            {
                return typeof(S_PluEanPriceL1_2);
            }
        }
    }

    /// <summary>価格データ情報 : 個別料金１～３</summary>
    [System.Serializable()]
    [XmlRoot(ElementName = "FIELD")]
    public class F_PluEanPrice3 : FIELD_BASE
    {
        //
        //MEMBERS
        //
        /// <summary>0 : 個別料金1</summary>
        [XmlElement(ElementName = "PRICE1")]
        public V_C_P4 price1;
        /// <summary>4 : 個別料金2</summary>
        [XmlElement(ElementName = "PRICE2")]
        public V_C_P4 price2;
        /// <summary>8 : 個別料金3</summary>
        [XmlElement(ElementName = "PRICE3")]
        public V_C_P4 price3;

        /// <summary>
        /// PRICE1 and PRICE2 keep the same element names as in the smaller classes; only PRICE3 is
        /// new here.
        /// </summary>
        protected override Type StructType
        {
            get
            {
                return typeof(S_PluEanPriceL1_3);
            }
        }
    }
}
