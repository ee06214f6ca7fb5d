/*
 * Supervisor-mode table, XML root TABLE, holding one mode value whose width is given by SIZE_1;
 * S_SupervisorMode sets its binary layout.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_SupervisorMode : TABLE_BASE
    {
        /// <summary>
        /// V_C_BN takes its width from the SIZE_1 type argument.
        /// </summary>
        [XmlElement(ElementName = "MODE", Type = typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> mode;

        protected override Type StructType { get { return typeof(S_SupervisorMode); } }
    }
}
