/*
 * Serves as the base for array entry values, adding an id XML attribute of type E on top of the
 * struct-based binary conversion of StructuralValueBase.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format
{
    public abstract class V_C_ARRAY_E2<E> : StructuralValueBase, IArrayValueClass<E> where E : IConvertible
    {
        #region IArrayValues<E>  メンバ

        [XmlAttribute(AttributeName = "id")]
        public E id
        {
            get;
            set;
        }

        #endregion
    }
}
