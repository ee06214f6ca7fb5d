namespace EcrDataCtrl.Format.TableDataEnum
{
  // タックスの演算方法
  public enum TaxType { 
    /// <summary>
    /// This is the tax method code, running from 0 to 3.
    /// </summary>
    Inhibit = 0,    /* インヒビット       */
    Percent = 1,    /* パーセント         */
    Table1BytePitch = 2,    /* １バイトピッチテーブル*/
    Table2BytePitch = 3     /* ２バイトピッチテーブル*/
  };
}
