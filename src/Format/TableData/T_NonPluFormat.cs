/*
 * Table of non-PLU format entries, each a TV_NonPluFormat_format, written as a TABLE element with
 * one NON_PLU_FORMAT child per entry.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace EcrDataCtrl.Format.TableData
{
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "TABLE")]
  public sealed class T_NonPluFormat : TABLE_BASE
  {
    protected override Type StructType
    {
      get
      {
        return typeof(S_NonPluFormat);
      }
    }

    [System.Xml.Serialization.XmlElementAttribute("NON_PLU_FORMAT",
       Type = typeof(TV_NonPluFormat_format))]
    [ArrayValueLen(12)]
    public TV_NonPluFormat_format[] format;

    internal override System.Xml.Linq.XElement SerializeXml()
    {
      var xml = new XElement("TABLE");
      foreach (var val in this.format)
      {
        xml.Add(val.SerializeXml());
      }

      return xml;
    }

    internal override void DeserializeXml(System.Xml.Linq.XElement xml)
    {
      // Reading goes into a fresh clone, so this table keeps its current contents if any entry
      // fails; members are copied over only after every entry has been read.
      T_NonPluFormat clone = new T_NonPluFormat();
      clone.InitMember();

      try
      {

        // Entries are ordered by their id attribute and must number exactly 12; the i-th by id
        // fills format[i], e.g. ids 1 to 12 go to indexes 0 to 11.
        var nodes = xml.Elements()
          .Where(el => el.Name == "NON_PLU_FORMAT").OrderBy(el => byte.Parse(el.Attribute("id").Value));
        if (nodes.Count() != 12)
        {
          throw new EcrFormatException(EcrFormatExceptionType.xml, "too few NON_PLU_FORMAT nodes");
        }

        var ary = nodes.ToArray();
        for (int i = 0; i < ary.Length; i++)
        {
          clone.format[i].DeserializeXml(ary[i]);
        }


      }
      catch (EcrFormatException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        throw new EcrFormatException(EcrFormatExceptionType.xml, "xml format is wrong", ex);
      }

      // Xml読込でデシリアライズされた場合、不連続部分を削除
      ObjectUtil.SortArrayMember(clone);

      // デシリアライズ成功したら、メンバーをコピー
      ObjectUtil.CopyMember(clone, this);

    }

  }
}
