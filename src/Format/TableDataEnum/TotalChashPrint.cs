namespace EcrDataCtrl.Format.TableDataEnum
{
  // トータル印字タイプ: オーストリアのユーロ・キャッシュ等の外貨レートの印刷 
  public enum TotalChashPrint { 
    /// <summary>
    /// A value of 0 prints domestic currency only.
    /// </summary>
    DomesticOnly = 0,   /* 国内通貨のみ       */
    WithForeign = 1    /* 外貨金積表のみ     */
  };
}
