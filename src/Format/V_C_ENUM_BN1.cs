namespace EcrDataCtrl.Format
{
  /// <summary>
  /// 1バイトの ECR 列挙型
  /// </summary>
  /// <typeparam name="T">列挙型</typeparam>
  public class V_C_ENUM_BN1<T> : V_C_ENUM_BASE<T>
  {
    /// <summary>
    /// ECR バイナリからオブジェクトに変換
    /// </summary>
    /// <param name="data">変換元バイナリ列</param>
    internal override void setBinary(byte[] data)
    {
      // Only the first byte is read; longer input is ignored.
      byte val = data[0];
      this._innner.setBitData(val, 0, 8);
    }
  }
}
