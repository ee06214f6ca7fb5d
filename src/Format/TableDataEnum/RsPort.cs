namespace EcrDataCtrl.Format.TableDataEnum
{
  // ポート番号
  public enum RsPort { 
    /// <summary>
    /// This is the port index, running from 0 to 3.
    /// </summary>
    Online  = 0,   /* オンライン         */
    Scanner = 1,   /* スキャナ           */
    Scale   = 2,   /* スケール           */
    EFT     = 3     /* ＥＦＴ             */
  };
}
