/*
 * Field with a single V_C_BN<SIZE_5> member written as DUMMY under a FIELD root; StructType gives
 * the base class S_ClerkDummy.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [System.Serializable()]
    [XmlRoot(ElementName = "FIELD")]
    public class F_ClerkDummy : FIELD_BASE
    {
        //
        //MEMBERS - FIELD
        //
        [XmlElement(ElementName = "DUMMY")]
        public V_C_BN<SIZE_5> Dummy;

        protected override Type StructType
        {
            get { return typeof(S_ClerkDummy); }
        }
    }
}
