/*
 * Maps one TRAINING_TITLE element, typed as a size-12 text value, inside a TABLE root, and names
 * S_TrainingClerkText as its struct.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName="TABLE")]
    public sealed class T_TrainingClerkText : TABLE_BASE
    {
        #region TABLE_BASEの実装

        protected override Type StructType { get { return typeof(S_TrainingClerkText); } }

        #endregion

        [XmlElement(ElementName="TRAINING_TITLE", Type=typeof(V_C_X<SIZE_12>))]
        public V_C_X<SIZE_12> training_title;
    }
}
