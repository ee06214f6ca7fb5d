/*
 * Function table saved as XML root TABLE, with percent, discount, exchange, manual tax, misc and
 * media sections, and S_Function as its binary layout. The base class handles most sections. The
 * misc section is moved here by hand through two struct members, misc_h and misc_l. When packing,
 * the base fills the struct first and the misc parts are then set. When unpacking, the base runs
 * first and misc then reads its parts.
 */
using System;
using System.Xml.Serialization;

using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Function : TABLE_BASE
    {
        [XmlElement(ElementName = "PERCENT_LIST", Type = typeof(TV_Function_percent_list))]
        public TV_Function_percent_list percent;
        [XmlElement(ElementName = "DISCOUNT_LIST", Type = typeof(TV_Function_discount_list))]
        public TV_Function_discount_list discount;
        [XmlElement(ElementName = "EXCHANGE_LIST", Type = typeof(TV_Function_exchange_list))]
        public TV_Function_exchange_list exchange;
        /// <summary>
        /// Marked ArrayValueLen(1), so the array helpers treat it as a one-element array.
        /// </summary>
        [ArrayValueLen(1)]
        [XmlElement(ElementName = "MANUAL_TAX_HALO", Type = typeof(f_tax))]
        public f_tax[] tax;
        [XmlElement(ElementName = "MISC_FUNCTION_LIST", Type = typeof(TV_Function_misc_list))]
        public TV_Function_misc_list misc;
        [XmlElement(ElementName = "MEDIA_LIST", Type = typeof(TV_Function_media_list))]
        public TV_Function_media_list media;

        protected override Type StructType { get { return typeof(S_Function); } }

        /// <summary>
        /// Takes the struct built by the base and then sets misc_h and misc_l from misc. misc must
        /// not be null, or a NullReferenceException is thrown.
        /// </summary>
        protected override object getStructData()
        {
            S_Function temp = (S_Function)base.getStructData();

            temp.misc_h = misc.getBinaryH();
            temp.misc_l = misc.getBinaryL();

            return temp;
        }

        /// <summary>
        /// After the base has loaded the other sections, misc is filled from the two separate
        /// struct members, which must be the parts that getStructData produces.
        /// </summary>
        protected override void setStructData(object struct_data)
        {
            base.setStructData(struct_data);

            S_Function temp = (S_Function)struct_data;

            misc.setBinaryH(temp.misc_h);
            misc.setBinaryL(temp.misc_l);
        }
    }
}
