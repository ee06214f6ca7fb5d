/*
 * Date and time table. DATE and TIME are each an array of three V_C_P1_pd values, and every
 * element is keyed by an AryIdDate or AryIdTime id. The binary form goes through S_DateTime.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup tabledata TABLE DATA
    /// @{

    #region TABLE data Class
                                            

    /// <summary>
    /// DATE TIME data
    /// </summary>
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_DateTime : TABLE_BASE
    {
        /// <summary>
        /// DATE
        /// </summary>
        [XmlElement(ElementName = "DATE", Type = typeof(V_C_ARRAY_E<V_C_P1_pd, byte, AryIdDate>))]
        [ArrayValueLen(3)]
        public V_C_ARRAY_E<V_C_P1_pd, byte, AryIdDate>[] date;

        /// <summary>
        /// TIME
        /// </summary>
        [XmlElement(ElementName = "TIME", Type = typeof(V_C_ARRAY_E<V_C_P1_pd, byte, AryIdTime>))]
        [ArrayValueLen(3)]
        public V_C_ARRAY_E<V_C_P1_pd, byte, AryIdTime>[] time;

        /// <summary>
        /// The base class converts through S_DateTime for the date and time arrays declared above.
        /// </summary>
        protected override Type StructType {get { return typeof(S_DateTime); }}

    }

    #endregion

    /// @}
    /// @}

}
