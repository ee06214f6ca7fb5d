/*
 * Maps a FIELD element holding one 12-unit TEXT value to the binary layout given by
 * S_PluGroupText.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_PluGroupText : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_12>))]
        public V_C_X<SIZE_12> text;

        protected override Type StructType
        {
            get { return typeof(S_PluGroupText); }
        }
    }

}   // namespace
