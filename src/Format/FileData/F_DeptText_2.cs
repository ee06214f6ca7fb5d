/*
 * Maps a FIELD4 element holding one V_C_X<SIZE_16> TEXT child, and links it to S_DeptText_2
 * through StructType.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD4")]
    public class F_DeptText_2 : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_16>))]
        public V_C_X<SIZE_16> name; 

        protected override System.Type StructType
        {
            get
            {
                return typeof(S_DeptText_2);
            }
        }
    }
}
