namespace EcrDataCtrl.Format.FileDataEnum
{
  // プロモーション方法種別
  public enum PromoWayKind { 
    /// <summary>
    /// The value is the raw method code, and only 0 to 2 are defined.
    /// </summary>
    AmountDiscount  = 0,   /* Amount Discount */
    PercentDiscount = 1,   /* Percent Discount */
    GiveFreeItem    = 2    /* Give Free Item */
  };
}
