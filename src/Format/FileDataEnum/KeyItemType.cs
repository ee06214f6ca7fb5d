namespace EcrDataCtrl.Format.FileDataEnum
{
  // アイテム番号
  public enum KeyItemType { 
    PLU     = 0,   /* PLU指定            */
    /// <summary>
    /// The special codes sit at the top of the byte range, with 254 for department and 255 for
    /// inhibit, and 0 is PLU.
    /// </summary>
    DEPT    = 254, /* 部門指定           */
    INHIBIT = 255  /* INHIBIT            */
  };
}
