/*
 * Base for array elements that carry a 1-based id, whose upper bound comes from the size class L,
 * read once in the constructor.
 */
using System;

namespace EcrDataCtrl.Format
{
  public abstract class V_C_ARRAY_B<L> : EcrBinaryIO, IArrayValueClass<byte>, IArrayId<byte> where L : ECR_TYPE_SIZE, new()
  {
    private byte _id;

    [System.Xml.Serialization.XmlAttributeAttribute("id")]
    public byte id
    {
      get { return this._id; }
      set
      {
        // Values outside 1 to _ary_len throw OverflowException, and _id keeps 0 until a valid id
        // is set.
        if ((value < 1) || (this._ary_len < value))
        {
          throw new OverflowException();
        }

        this._id = value;
      }
    }

    protected int _ary_len;

    public V_C_ARRAY_B()
    {
      this._ary_len = new L().Size;
    }

  }
}
