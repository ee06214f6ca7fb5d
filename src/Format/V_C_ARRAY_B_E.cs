/*
 * Wraps an inner value of type B as one element of an array that carries an id attribute. The
 * value, the binary form and the size all pass straight through to the inner B; the wrapper only
 * adds the id, writing it as an attribute before the inner XML and reading it back before B reads.
 * V_C_ARRAY_B holds a byte id limited to 1 through the size of L, V_C_ARRAY_E holds an unchecked
 * id of type E, and the abstract V_C_ARRAY_E leaves the id to XmlSerializer through an attribute.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format {
    public class V_C_ARRAY_B<B, T, L> : EcrBinaryIO, IXmlSerializable, IArrayValueClass<byte>, IArrayId<byte>, IValueClass
        where B : EcrTypeBase<T>, IValueClass, IXmlSerializable, new()
        where L : ECR_TYPE_SIZE, new() {
        protected B _inner;
        private byte _id;
        /// <summary>
        /// Fixed at construction from L's Size; e.g. with a Size of 3, id 3 is accepted while 4 and
        /// 0 throw OverflowException.
        /// </summary>
        private int _ary_len;

        public byte id {
            get { return _id; }
            set {
                if (value < 1 || _ary_len < value) {
                    throw new OverflowException();
                }
                _id = value;
            }
        }

        public T Value {
            get {
                return _inner.Value;
            }
            set {
                _inner.Value = value;
            }
        }
        public V_C_ARRAY_B() {
            _inner = new B();
            _ary_len = new L().Size;
        }

        public XmlSchema GetSchema() {
            return null;
        }
        public void ReadXml(XmlReader reader) {
            // byte.Parse throws on a missing or non-numeric attribute, and the setter then rejects
            // values outside 1 to _ary_len, so a bad id stops the read before B sees the element.
            id = byte.Parse(reader.GetAttribute("id"));
            _inner.ReadXml(reader);
        }
        public void WriteXml(XmlWriter writer) {
            writer.WriteAttributeString("id", id.ToString());
            _inner.WriteXml(writer);
        }

        internal override void setBinary(byte[] data) {
            _inner.setBinary(data);
        }
        internal override byte[] getBinary() {
            return _inner.getBinary();
        }
        internal override int Size {
            get { return _inner.Size; }
        }
    }

    public class V_C_ARRAY_E<B, T, E> : EcrBinaryIO, IXmlSerializable, IArrayValueClass<E>, IArrayId<E>, IValueClass
        where B : EcrTypeBase<T>, IValueClass, IXmlSerializable, new()
        where E : IConvertible {
        protected B _inner;

        public T Value {
            get { return _inner.Value; }
            set { _inner.Value = value; }
        }
        /// <summary>
        /// No range check here, unlike V_C_ARRAY_B; any E value is kept.
        /// </summary>
        public E id {
            get;
            set;
        }
        public V_C_ARRAY_E() {
            _inner = new B();
        }

        public XmlSchema GetSchema() {
            return null;
        }
        public void ReadXml(XmlReader reader) {
            id = EnumConv.ToEnum<E>(reader.GetAttribute("id"));
            _inner.ReadXml(reader);
        }
        public void WriteXml(XmlWriter writer) {
            writer.WriteAttributeString("id", EnumConv.ToString(id));
            _inner.WriteXml(writer);
        }

        internal override void setBinary(byte[] data) {
            _inner.setBinary(data);
        }
        internal override byte[] getBinary() {
            return _inner.getBinary();
        }
        internal override int Size {
            get { return _inner.Size; }
        }
    }

    public abstract class V_C_ARRAY_E<E> : EcrBinaryIO, IArrayValueClass<E>, IArrayId<E>, IValueClass
        where E : IConvertible {
        [XmlAttribute(AttributeName = "id")]
        public E id {
            get;
            set;
        }
    }
}
