namespace EcrDataCtrl.Format.TableDataEnum
{
  // インヒビットＥＡＮタイプ
  public enum EanType { 
    /// <summary>
    /// A value of 0 disables EAN, 1 is EAN-13 and 2 is EAN-8.
    /// </summary>
    Inhibit = 0,   /* インヒビット       */
    EAN13   = 1,   /* ＥＡＮ－１３       */
    EAN8    = 2    /* ＥＡＮ－８         */
  };
}
