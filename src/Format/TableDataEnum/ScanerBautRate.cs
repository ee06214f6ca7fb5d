namespace EcrDataCtrl.Format.TableDataEnum
{
  // スキャナボーレート
  public enum ScanerBautRate { 
    /// <summary>
    /// This is a rate code, not the baud value: 0 means 4800.
    /// </summary>
    _4800bps  = 0,    /* ４８００ＢＰＳ      */
    _9600bps = 1,    /* ９６００ＢＰＳ      */
    _19200bps = 2     /* １９２００ＢＰＳ     */
  };
}
