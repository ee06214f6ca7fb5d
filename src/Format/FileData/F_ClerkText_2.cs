/*
 * An XML field with root FIELD4 that holds one 16-size TEXT value; its StructType override returns
 * S_DeptText_2.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD4")]
    public class F_ClerkText_2 : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_16>))]
        public V_C_X<SIZE_16> name;


        #region FIELD_BASE override
        protected override Type StructType
        {
            get { return typeof(S_DeptText_2); }
        }
        #endregion FIELD_BASE override
    }
}
