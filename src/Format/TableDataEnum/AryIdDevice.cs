namespace EcrDataCtrl.Format.TableDataEnum
{
  // 装置別許可状態添え字
  public enum AryIdDevice { 
    /// <summary>
    /// This is the per-device permission slot index, running from 0 to 2.
    /// </summary>
    scanner = 0,    /* スキャナ           */
    no_eft  = 1,    /* ＥＦＴ未接続       */
    no_srm  = 2     /* スケール未接続     */
  };
}
