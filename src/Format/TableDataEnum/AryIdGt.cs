namespace EcrDataCtrl.Format.TableDataEnum
{
  // GT添え字
  public enum AryIdGt { 
    /// <summary>
    /// These indexes 0 to 9 cover ten GT slots: three normal, then training, then balance, with the
    /// five RJE-error counterparts following in the same order.
    /// </summary>
    _1      = 0,   /* ＧＴ１             */
    _2      = 1,   /* ＧＴ２             */
    _3      = 2,   /* ＧＴ３             */
    training = 3,   /* トレーニングＧＴ   */
    balance = 4,    /* バランスＧＴ       */
    rje_differ_1 = 5,    /* ＲＪＥ異常ＧＴ１   */
    rje_differ_2 = 6,    /* ＲＪＥ異常ＧＴ２   */
    rje_differ_3 = 7,    /* ＲＪＥ異常ＧＴ３   */
    rje_differ_training = 8,    /* ＲＪＥ異常Ｔｒａｉｎ*/
    rje_differ_balance = 9     /* ＲＪＥ異常バランス */
  };
}
