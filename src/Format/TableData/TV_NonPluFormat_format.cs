/*
 * One entry of the non-PLU format table, converted both to an 8-byte binary block and to a
 * NON_PLU_FORMAT XML element. In the binary layout, type is at byte 0 and signature at 1. The two
 * field lengths are at 2 and 3, field2's kind at 5, the check-digit flag at 6 and field2's tab at
 * 7. Byte 4 is neither read nor set. The nested f_field1 and f_field2 classes are the two FIELD
 * sub-elements, serialized through EcrXmlSerializer and told apart by a fixed id.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace EcrDataCtrl.Format.TableData
{
  using global::EcrDataCtrl.Format.TableDataEnum;

  public class TV_NonPluFormat_format : V_C_ARRAY_B<SIZE_12>
  {
    public V_C_enum<EanType> type;
    public V_C_P1 signature;



    [System.Xml.Serialization.XmlRootAttribute(ElementName = "FIELD")]
    public class f_field1 : IValueClass
    {
      [System.Xml.Serialization.XmlAttributeAttribute("id")]
      public byte id
      {
        // The id is fixed at 1, so field1's FIELD element always carries id="1"; the setter lets
        // deserialization accept that value and throws OverflowException for any other.
        get { return 1; }
        set { if (value != 1) { throw new OverflowException(); } }
      }

      [System.Xml.Serialization.XmlElementAttribute("LENGTH", Type = typeof(V_C_P1))]
      public V_C_P1 length;

    }

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "FIELD")]
    public class f_field2 : IValueClass
    {
      [System.Xml.Serialization.XmlAttributeAttribute("id")]
      public byte id
      {
        // Fixed at 2, which orders this element after field1 when the XML is read.
        get { return 2; }
        set { if (value != 2) { throw new OverflowException(); } }
      }

      [System.Xml.Serialization.XmlElementAttribute("LENGTH", Type = typeof(V_C_P1))]
      public V_C_P1 length;
      [System.Xml.Serialization.XmlElementAttribute("KIND", Type = typeof(V_C_enum<KindOfFiled2>))]
      public V_C_enum<KindOfFiled2> kind;
      [System.Xml.Serialization.XmlElementAttribute("TAB", Type = typeof(V_C_P1))]
      public V_C_P1 tab;
    }
    public f_field1 field1;
    public f_field2 field2;

    public V_C_enum<AnswerNy> digit;

    internal override void setBinary(byte[] data)
    {
      // Each member, including those inside field1 and field2, must already exist because it is
      // filled in place; data must hold at least 8 bytes.
      byte val = data[0];
      this.type.setBitData(val, 0, 8);

      // One reused one-byte buffer carries each single-byte value to its member's setBinary.
      byte[] buf = new byte[1];

      buf[0] = data[1];
      this.signature.setBinary(buf);

      buf[0] = data[2];
      this.field1.length.setBinary(buf);

      buf[0] = data[3];
      this.field2.length.setBinary(buf);

      val = data[5];

      this.field2.kind.setBitData(val, 0, 8);

      val = data[6];

      this.digit.setBitData(val, 0, 8);

      buf[0] = data[7];

      this.field2.tab.setBinary(buf);
    }

    internal override byte[] getBinary()
    {
      // The new block starts as zeros, so byte 4 is written as 0.
      byte[] buf = new byte[8];
      byte val = 0;

      val |= this.type.getBitData(0, 8);
      buf[0] = val;

      byte[] binAry = this.signature.getBinary();
      buf[1] = binAry[0];

      binAry = this.field1.length.getBinary();
      buf[2] = binAry[0];

      binAry = this.field2.length.getBinary();
      buf[3] = binAry[0];

      val = 0;
      val |= this.field2.kind.getBitData(0, 8);
      buf[5] = val;

      val = 0;
      val |= this.digit.getBitData(0, 8);
      buf[6] = val;


      binAry = this.field2.tab.getBinary();
      buf[7] = binAry[0];

      return buf;
    }

    internal override int Size
    {
      get
      {
        return 8;
      }
    }

    internal XElement SerializeXml()
    {

      XElement xml = new XElement("NON_PLU_FORMAT");
      try
      {
        xml.Add(new XAttribute("id", this.id));
        xml.Add(new XElement("TYPE", this.type.Value));
        xml.Add(new XElement("SIGNATURE", this.signature.Value));
        xml.Add(EcrXmlSerializer.SerializeXml(field1));
        xml.Add(EcrXmlSerializer.SerializeXml(field2));
        xml.Add(new XElement("CHECK_DIGIT", this.digit.Value));
      }
      catch (EcrFormatException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        // Errors already typed as EcrFormatException pass through; any other exception is wrapped
        // as a format error of the unknown type.
        throw new EcrFormatException(EcrFormatExceptionType.unknown, "Faild XML Serialize", ex);
      }
      return xml;
    }


    internal void DeserializeXml(System.Xml.Linq.XElement xml)
    {
      try
      {
        this.id = byte.Parse(xml.Attribute("id").Value);

        this.type.Value = EnumConv.ToEnum<EanType>(xml.Element("TYPE").Value);
        this.signature.Value = byte.Parse(xml.Element("SIGNATURE").Value);
        // FIELD elements are sorted by their id attribute, so the XML may list them in any order;
        // the first becomes field1 and the second field2.
        var elems = xml.Elements().Where(el => el.Name == "FIELD")
          .OrderBy(el => byte.Parse(el.Attribute("id").Value));
        var iElems = elems.GetEnumerator();
        iElems.MoveNext();
        this.field1 = EcrXmlSerializer.DeserializeXml<f_field1>(iElems.Current);
        iElems.MoveNext();
        this.field2 = EcrXmlSerializer.DeserializeXml<f_field2>(iElems.Current);
        this.digit.Value = EnumConv.ToEnum<AnswerNy>(xml.Element("CHECK_DIGIT").Value);
      }
      catch (EcrFormatException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        // Unlike SerializeXml, other failures here, such as a missing element or an unparsable
        // number, are wrapped with the xml error type.
        throw new EcrFormatException(EcrFormatExceptionType.xml, "Faild XML Deserialize", ex);
      }
    }
  }
}
