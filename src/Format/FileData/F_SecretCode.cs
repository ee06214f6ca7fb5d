/*
 * Field holding one V_C_P2 value written as SECRET_CODE under a FIELD root, with S_SecretCode as
 * its StructType; the same V_C_P2 type holds the secret codes of F_ClerkPreset_2 and T_Optional.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>レジ認識コード : レジ認識コード</summary>
    [System.Serializable()]
    [XmlRoot(ElementName = "FIELD")]
    public class F_SecretCode : FIELD_BASE
    {
        //
        //MEMBERS
        //
        /// <summary>10 : レジ認識コード</summary>
        [XmlElement(ElementName = "SECRET_CODE")]
        public V_C_P2 secret_code;

        protected override Type StructType
        {
            get {
                return typeof(S_SecretCode);
            }
        }
    }
}
