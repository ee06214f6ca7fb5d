/*
 * Holds a string field with a fixed binary width taken from the size class T, and converts it to
 * and from binary through ParserEcrString. The width is read once in the constructor. The Value
 * setter rejects strings whose size, as measured by ParserEcrString, exceeds that width. setBinary
 * accepts only data of exactly that width.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// XML DataType(&quot;x&quot;用)
    /// </summary>
    /// <typeparam name="T">サイズ指定クラス</typeparam>
    public class ECR_X<T> : EcrTypeBase<string> where T : ECR_TYPE_SIZE, new()
    {
        /// <summary>
        /// サイズの指定
        /// </summary>
        private int _size;

        /// <summary>
        /// 値
        /// </summary>
        public override string Value
        {
            get
            {
                return this._Value;
            }

            set
            {
                // A value over the limit throws before _Value is assigned, so the previous value
                // is kept.
                int size = ParserEcrString.GetBinarySize(value);
                if (size > this._size)
                {
                    throw new EcrFormatException(EcrFormatExceptionType.type_x
                    , string.Format("string encoding Size is max over. limit=[{0}] size=[{1}]", this._size, size));
                }

                this._Value = value;
            }
        }

        /// <summary>
        /// ECR バイナリからオブジェクトに変換
        /// </summary>
        /// <param name="data">変換元バイナリ列</param>
        internal override void setBinary(byte[] data)
        {
            if (data.Length != this._size)
            {
                throw new EcrFormatException(EcrFormatExceptionType.type_x
                    , string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", this._size, data.Length));
            }

            // Assigning through Value rather than _Value repeats the size check on the decoded
            // string.
            Value = ParserEcrString.ToString(data);
        }
        /// <summary>
        /// オブジェクトから変換したＥＣＲバイナリを返す
        /// </summary>
        /// <returns></returns>
        internal override byte[] getBinary()
        {
            return ParserEcrString.ToBytes(this._size, this._Value);
        }
        /// <summary>
        /// Size
        /// </summary>
        internal override int Size
        {
            get { return this._size; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ECR_X()
        {
            // A new T is created only to read its Size; e.g. a size class reporting 12 makes this
            // field 12 bytes wide for both reading and writing.
            this._size = new T().Size;
            this._Value = string.Empty;
        }

    }
}
