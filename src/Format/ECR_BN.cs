/*
 * Holds a fixed-length byte array whose length comes from the size type T and is set once in the
 * constructor. Value and setBinary reject arrays of any other length, and both directions clone
 * the array so the stored buffer is never handed out or taken in directly.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format {
    public class ECR_BN<T> : EcrTypeBase<byte[]>
      where T :ECR_TYPE_SIZE ,new() {
        protected int _size;
        public override byte[] Value {
            get {
                return getBinary();
            }
            set {
                setBinary(value);
            }
        }
        internal override void setBinary (byte[] data) {
            // Example: when T gives a size of 4, a 3-byte array throws type_bn with define=[4]
            // size=[3].
            if ( data.Length != _size ) {
                throw new EcrFormatException(EcrFormatExceptionType.type_bn,string.Format("Binary Size is wrong. define=[{0}] size=[{1}]",_size,data.Length ));
            }
            _Value = (byte[])data.Clone();
        }

        internal override byte[] getBinary () {
            return (byte[])_Value.Clone();
        }

        internal override int Size {
            get {
                return _size;
            }
        }

        public ECR_BN () {
            T t = new T();
            _size = t.Size;
            _Value = new byte[_size];
        }
    }
}
