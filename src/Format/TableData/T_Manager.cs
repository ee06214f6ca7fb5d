using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Manager : TABLE_BASE
    {
        #region TABLE_BASEの実装

        protected override Type StructType { get { return typeof(S_Manager); } }

        #endregion

        /// <summary>
        /// The element name contains a space, which the serializer escapes both ways, so the
        /// element is written and read as SECRET_x0020_CODE.
        /// </summary>
        [XmlElement(ElementName="SECRET CODE", Type=typeof(V_C_P2))]
        public V_C_P2 secretCode;
    }
}
