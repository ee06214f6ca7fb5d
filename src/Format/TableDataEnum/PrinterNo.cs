namespace EcrDataCtrl.Format.TableDataEnum
{
  // プリンタ番号
  public enum PrinterNo { 
    /// <summary>
    /// This is the output destination code, running from 0 to 2.
    /// </summary>
    DISPLAY = 0,    /* ディスプレイ       */
    EJ_FILE = 1,    /* ＥＪ              */
    INTERNAL = 2     /* 内部情報(LOG)      */
  };
}
