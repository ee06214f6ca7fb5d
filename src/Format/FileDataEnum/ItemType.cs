namespace EcrDataCtrl.Format.FileDataEnum
{
  // アイテム番号
  public enum ItemType { 
    /// <summary>
    /// These values are indexes 0 to 2 stored directly in the record.
    /// </summary>
    NORMAL  = 0,     /* 通常               */
    SICS    = 1,     /* ＳＩＣＳ           */
    SIF     = 2      /* ＳＩＦ             */
  };
}
