/*
 * Three FIELD classes map named XML elements onto value objects and give the base class a struct
 * type for binary conversion. F_C_VMPData changes both directions of XML handling. On output it
 * rebuilds the FIELD element in a fixed order and writes its day, month and year (which the
 * XmlIgnore attributes keep out of the base serializer) as three DATE elements keyed by an id
 * attribute. On input it lets the base class fill the other fields, then reads the three DATE
 * elements back by id. F_EjData and F_DeptTransTerm_2 only name their struct type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup datastructuraldataclz FIELD DATA ARRAY
    /// @{

    #region FIELD

    #region B-A.VMP_SALES_DATA

    /// <summary>
    /// FIELD class of B-A.VMP_SALES_DATA
    /// </summary>
    [XmlRoot(ElementName = "FIELD")]
    public class F_C_VMPData : FIELD_BASE
    {
        /// <summary>
        /// EAN/PRESS CODE [13 digits]
        /// </summary>
        [XmlElement(ElementName = "EAN_PRESS_CODE", Type = typeof(V_C_X<SIZE_13>))]
        public V_C_X<SIZE_13> ean_press_code;
        /// <summary>
        /// ADD ON CODE [5 digits]
        /// </summary>
        [XmlElement(ElementName = "ADD_ON_CODE", Type = typeof(V_C_X<SIZE_5>))]
        public V_C_X<SIZE_5> add_on_code;
        /// <summary>
        /// RETAILER'S NBR. [1 - 10 digits]
        /// </summary>
        [XmlElement(ElementName = "RETAILER_NUMBER", Type = typeof(V_C_X<SIZE_10>))]
        public V_C_X<SIZE_10> retailers_number;
        /// <summary>
        /// RECEIPT'S NBR. [6 digits]
        /// </summary>
        [XmlElement(ElementName = "RECEIPT_NUMBER", Type = typeof(V_C_X<SIZE_6>))]
        public V_C_X<SIZE_6> receipt_number;

        /// <summary>
        /// day
        /// </summary>
        [XmlIgnore] public V_C_X<SIZE_2> day;
        /// <summary>
        /// month
        /// </summary>
        [XmlIgnore] public V_C_X<SIZE_2> month;
        /// <summary>
        /// year
        /// </summary>
        [XmlIgnore] public V_C_X<SIZE_4> year;
        /// <summary>
        /// TIME( hour: minute: second )
        /// </summary>
        [XmlElement(ElementName = "TIME", Type = typeof(V_C_ARRAY_E<V_C_X<SIZE_2>, string, AryIdTime>))]
        [ArrayValueLen(3)]
        public V_C_ARRAY_E<V_C_X<SIZE_2>, string, AryIdTime>[] time;

        /// <summary>
        /// QTY
        /// </summary>
        [XmlElement(ElementName = "QTY", Type = typeof(V_C_X<SIZE_3>))]
        public V_C_X<SIZE_3> qty;

        /// <summary>
        /// getStructData casts the base result to this type, so the struct named here and that cast
        /// must stay the same type.
        /// </summary>
        protected override Type StructType { get { return typeof(S_C_VMPData); } }
        internal override XElement SerializeXml()
        {
            // Only the elements picked by name below are copied into the new FIELD element, so
            // their order is the order of these calls, and any other element in the base output is
            // dropped.
            XElement element = base.SerializeXml();
            XElement new_element = new XElement("FIELD");
            new_element.Add(element.Element("EAN_PRESS_CODE"));
            new_element.Add(element.Element("ADD_ON_CODE"));
            new_element.Add(element.Element("RETAILER_NUMBER"));
            new_element.Add(element.Element("RECEIPT_NUMBER"));

            // The dates go out as year, month, day, each a DATE element whose id comes from
            // EnumConv. day, month and year must be set before serializing, because their Value is
            // read directly and a null field throws.
            XElement date_el = new XElement("DATE");
            date_el.Add(new XAttribute("id", EnumConv.ToString(AryIdDate.year)));
            date_el.SetValue(this.year.Value);
            new_element.Add(date_el);
            date_el = new XElement("DATE");
            date_el.Add(new XAttribute("id", EnumConv.ToString(AryIdDate.month)));
            date_el.SetValue(this.month.Value);
            new_element.Add(date_el);
            date_el = new XElement("DATE");
            date_el.Add(new XAttribute("id", EnumConv.ToString(AryIdDate.day)));
            date_el.SetValue(this.day.Value);
            new_element.Add(date_el);

            // Elements keeps every TIME element (three, per ArrayValueLen) in base order. If QTY
            // is missing, Element returns null and XElement.Add ignores it.
            new_element.Add(element.Elements("TIME"));
            new_element.Add(element.Element("QTY"));
            return new_element;
        }

        internal override void DeserializeXml(XElement xml)
        {
            base.DeserializeXml(xml);
            // An empty add-on code becomes five spaces, the SIZE_5 width. A null add_on_code is
            // left alone.
            if (this.add_on_code != null && this.add_on_code.Value.Length == 0) { this.add_on_code.Value = "     "; }

            // date
            var dates = xml.Elements().Where(el => el.Name == "DATE");
            // Exactly three DATE children are required. Any other count, including zero, throws
            // before any date field changes.
            if (dates.Count() != 3) { throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD node is wrong."); }
            var idList = new System.Collections.Generic.List<AryIdDate>();
            foreach (XElement el in dates)
            {
                var id = el.Attribute("id");
                if (id == null) { throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD node is wrong."); }
                AryIdDate aryid;
                try { aryid = EnumConv.ToEnum<AryIdDate>(id.Value); }
                catch (Exception) { throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD node is wrong."); }
                // A repeated id is rejected, so three accepted DATE elements always carry three
                // distinct ids. A missing id, or one EnumConv cannot convert, throws the same
                // exception.
                if (idList.Contains(aryid)) { throw new EcrFormatException(EcrFormatExceptionType.xml, "FIELD node is wrong."); }
                idList.Add(aryid);
                // Each match builds a new value object and assigns the element text, replacing
                // what the field held before.
                if (aryid == AryIdDate.month) { this.month = new V_C_X<SIZE_2>(); this.month.Value = el.Value; }
                if (aryid == AryIdDate.day) { this.day = new V_C_X<SIZE_2>(); this.day.Value = el.Value; }
                if (aryid == AryIdDate.year) { this.year = new V_C_X<SIZE_4>(); this.year.Value = el.Value; }
            }
        }

        protected override Object getStructData()
        {
            S_C_VMPData data = (S_C_VMPData)base.getStructData();
            // The CR and LF bytes are not fields of this class, so they are set here, 0x0D and
            // 0x0A, each time the struct is produced.
            data.fixed_cr = new byte[] { 0x0D };
            data.fixed_lf = new byte[] { 0x0A };
            return data;
        }
    }
    #endregion

    #region [register] EJ FILE

    #region EJ Data

    /// <summary>
    /// FIELD class of DATA in [register] EJ File class
    /// </summary>
    [XmlRoot(ElementName = "FIELD")]
    public class F_EjData : FIELD_BASE
    {
        /// <summary>
        /// Data
        /// </summary>
        [XmlElement(ElementName = "DATA", Type = typeof(V_C_BN<SIZE_30>))]
        public V_C_BN<SIZE_30> data;

        /// <summary>
        /// F_EjData has one DATA value, and its struct layout is S_EjData.
        /// </summary>
        protected override Type StructType { get { return typeof(S_EjData); } }
    }

    #endregion

    #endregion

    #region 【REGISTER.DEPT_TRAN_TERM】

    /// <summary>
    /// FIELD class of 【REGISTER.DEPT_TRAN】
    /// </summary>
    [XmlRoot(ElementName = "FIELD9")]
    public class F_DeptTransTerm_2 : FIELD_BASE
    {
        /// <summary>
        /// Dept.’s term
        /// </summary>
        [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_PS6))]
        public V_C_PS6 amount;

        /// <summary>
        /// Dept.’s term
        /// </summary>
        [XmlElement(ElementName = "QTY", Type = typeof(V_C_PS4))]
        public V_C_PS4 quantity;

        /// <summary>
        /// Amount and quantity convert through S_DeptTransTerm_2.
        /// </summary>
        protected override Type StructType { get { return typeof(S_DeptTransTerm_2); } }
    }
    #endregion


    #endregion

    /// @}
    /// @}

}
