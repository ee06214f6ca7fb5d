/*
 * Maps an XML FIELD element with AMOUNT and QTY children onto a field whose binary layout is given
 * by the S_C_Transaction2 struct type.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_C_Transaction2 : FIELD_BASE
    {
        [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_PS6))]
        public V_C_PS6 amount;
        [XmlElement(ElementName = "QTY", Type = typeof(V_C_PS3))]
        public V_C_PS3 quantity;

        protected override Type StructType
        {
            get { return typeof(S_C_Transaction2); }
        }
    }
}
