namespace EcrDataCtrl.Format.TableDataEnum
{
  // パリティービット
  public enum ParityBit { 
    /// <summary>
    /// This is the parity code, with 0 for none, 1 for odd and 2 for even.
    /// </summary>
    NON     = 0,   /* ノン               */
    ODD     = 1,   /* オッド             */
    EVEN    = 2    /* イーブン           */
  };
}
