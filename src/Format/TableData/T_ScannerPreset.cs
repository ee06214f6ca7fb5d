/*
 * An XML table with root TABLE that holds five scanner settings: data bits, parity, stop bits,
 * baud rate and barcode reader type. Each one is a V_C_ENUM_BN1 wrapping an enum from
 * TableDataEnum, so the values it can hold come from that enum. StructType gives TABLE_BASE
 * S_ScannerPreset as the struct type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_ScannerPreset : TABLE_BASE
    {
        #region シリアライズによるEcrData.xml生成時の値型フィールド順

        /// <summary>
        /// XmlSerializer writes these elements in declaration order, so this order sets the element
        /// sequence from DATA_BIT through BCR_TYPE.
        /// </summary>
        [XmlElement(ElementName = "DATA_BIT", Type = typeof(V_C_ENUM_BN1<TableDataEnum.DataBit>))]
        public V_C_ENUM_BN1<TableDataEnum.DataBit> data_bit;

        [XmlElement(ElementName = "PARITY_BIT", Type = typeof(V_C_ENUM_BN1<TableDataEnum.ParityBit>))]
        public V_C_ENUM_BN1<TableDataEnum.ParityBit> parity_bit;

        [XmlElement(ElementName = "STOP_BIT", Type = typeof(V_C_ENUM_BN1<TableDataEnum.StopBit>))]
        public V_C_ENUM_BN1<TableDataEnum.StopBit> stop_bit;

        [XmlElement(ElementName = "BAUD_RATE", Type = typeof(V_C_ENUM_BN1<TableDataEnum.ScanerBautRate>))]
        public V_C_ENUM_BN1<TableDataEnum.ScanerBautRate> baud_rate;

        [XmlElement(ElementName = "BCR_TYPE", Type = typeof(V_C_ENUM_BN1<TableDataEnum.BcrType>))]
        public V_C_ENUM_BN1<TableDataEnum.BcrType> bcr_type;
        #endregion

        #region TABLE_BASE override
        protected override Type StructType
        {
            get
            {
                // This type is what ties the five settings to S_ScannerPreset.
                return typeof(S_ScannerPreset);
            }
        }
        #endregion
    }
}
