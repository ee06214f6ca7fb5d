namespace EcrDataCtrl.Format.FileDataEnum
{
  // バッファタイプ指定
  public enum StackJob { 
    /// <summary>
    /// These codes are spaced in groups of 16, so the upper nibble picks the family (16 department,
    /// 32 PLU, 48 ID, 64 clerk) and the lower nibble picks the variant; 255 means not assigned.
    /// </summary>
    GENERAL             =  0,    /* 一般           */
    BALANCE             =  1,    /* バランスチェック用*/
    DEPT_GROUP          = 16,    /* 部門グループ   */
    DEPT_GROUP_TOTAL    = 19,    /* 部門・グループ*/
    PLU                 = 32,    /* ＰＬＵ         */
    PLU_GROUP_TOTAL     = 35,    /* ＰＬＵ・グループ*/
    PLU_STOCK           = 36,    /* ＰＬＵ・ストック*/
    PLU_ZERO_SALES      = 39,    /* ＰＬＵ・ゼロ売上*/
    PLU_HOURLY_GROUP    = 41,    /* ＰＬＵ・時間別グループ*/
    PLU_PRICE_CATEGORY  = 43,    /* ＰＬＵ・価格帯  */
    NON_ACCESSED_EAN    = 47,    /* Ｎｏｎ　Ａｃｃｅｓｓｅｄ ＥＡＮ*/
    /// <summary>
    /// From 48 to 50 these share one family, with 48 for the transaction counter, 49 for the TL-ID
    /// and 50 for commission.
    /// </summary>
    TRANSACTION         = 48,    /* ＩＤ・トランザクションカウンタ*/
    TL_ID               = 49,    /* ＴＬ－ＩＤ     */
    COMMISSION_SALES    = 50,    /* コミッション売上*/
    ALL_CLERK           = 64,    /* 全員登録       */
    ALL_CASHIER         = 80,    /* 全レジ登録     */
    HOURLY              = 96,    /* 時間別時間帯   */
    DAILY_NET           = 112,   /* 日計ネット     */
    GLU                 = 128,   /* ＧＬＵ         */
    NOT_ASSIGNED        = 255     /* 指定なし       */
  };
}
