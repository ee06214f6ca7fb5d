/*
 * Sets the contract for binary-backed values: load from bytes, produce bytes, and report their
 * byte size.
 */
namespace EcrDataCtrl.Format
{
    /// <summary>
    /// バイナリデータの入出力を行うクラス
    /// </summary>
    public abstract class EcrBinaryIO
    {
        internal abstract void setBinary(byte[] data);
        internal abstract byte[] getBinary();
        internal abstract int Size { get; }
    }
}
