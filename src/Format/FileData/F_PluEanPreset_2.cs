/*
 * An XML field with root FIELD1 that holds a DEPARTMENT number and a PROGRAM value of type
 * FV_PluEanPreset_pgm; StructType returns S_PluEanPreset_2.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD1")]
    public class F_PluEanPreset_2 : FIELD_BASE
    {
        #region シリアライズによるEcrData.xml生成時の値型フィールド順
        // シリアライズによるEcrData.xml生成時の値型フィールド順 通常はFieldInfoTable.Addに合わせる

        [XmlElement(ElementName = "DEPARTMENT", Type = typeof(V_C_P1))]
        public V_C_P1 dept_no;

        /// <summary>
        /// PROGRAM is written after DEPARTMENT because XmlSerializer follows declaration order,
        /// which the comment above ties to FieldInfoTable.Add.
        /// </summary>
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_PluEanPreset_pgm))]
        public FV_PluEanPreset_pgm program;
        #endregion

        #region FIELD_BASE override
        protected override Type StructType
        {
            get { return typeof(S_PluEanPreset_2); }
        }
        #endregion FIELD_BASE override
    }
}
