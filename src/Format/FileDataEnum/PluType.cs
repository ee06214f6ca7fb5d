namespace EcrDataCtrl.Format.FileDataEnum
{
  // ＰＬＵタイプ
  public enum PluType { 
    /// <summary>
    /// The value is the raw byte for the PLU kind, and only 0 to 2 are defined.
    /// </summary>
    Normal    = 0, /* 通常PLU             */
    LinkPLU   = 1, /* リンクPLU           */
    SetPLU    = 2  /* セットメニューPLU   */
  };
}
