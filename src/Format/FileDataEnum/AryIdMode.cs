namespace EcrDataCtrl.Format.FileDataEnum
{
  // [OFFLINE][ONLINE(R/S,CO)] モード指定
  public enum AryIdMode { 
    /// <summary>
    /// This is the only defined index, so the mode array holds just one slot.
    /// </summary>
    auto_key    = 0    /* 自動ファイルのキー指定*/
  };
}
