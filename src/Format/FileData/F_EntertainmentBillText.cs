/*
 * Maps a FIELD element holding one 30-unit TEXT value to the binary layout given by
 * S_EntertainmentBillText.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_EntertainmentBillText : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_30>))]
        public V_C_X<SIZE_30> text;

        protected override Type StructType
        {
            get { return typeof(S_EntertainmentBillText); }
        }
    }
}
