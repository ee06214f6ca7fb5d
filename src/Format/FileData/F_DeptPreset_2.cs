/*
 * XML root FIELD1 with a program block, a tax program block and a halo value, laid out in binary
 * by S_DeptPreset_2.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD1")]
    public class F_DeptPreset_2 : FIELD_BASE
    {
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_DeptPreset_pgm))]
        public FV_DeptPreset_pgm program;
        [XmlElement(ElementName = "TAX", Type = typeof(FV_DeptPreset_pgmtax))]
        public FV_DeptPreset_pgmtax program_tax;
        /// <summary>
        /// Element HALO holds a packed value of type V_C_P4.
        /// </summary>
        [XmlElement(ElementName = "HALO", Type = typeof(V_C_P4))]
        public V_C_P4 halo; // 価格の最大値（9999.99、99999.9、999999、99999999）

        /// <summary>
        /// Struct type that gives the binary layout this field maps to.
        /// </summary>
        protected override Type StructType { get { return typeof(S_DeptPreset_2); } }
    }
}
