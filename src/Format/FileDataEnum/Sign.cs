namespace EcrDataCtrl.Format.FileDataEnum
{
  // サイン
  public enum Sign { 
    /// <summary>
    /// The sign is a flag, with 0 for plus and 1 for minus.
    /// </summary>
    Plus = 0,       /* プラス             */
    Minus = 1       /* マイナス           */
  };
}
