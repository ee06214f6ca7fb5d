/*
 * Barcode type code, where C37 is 0 and ERA6HS1 is 1.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // バーコードタイプ
  public enum BcrType { 
    C37     = 0,   /* Ｃ３７             */
    ERA6HS1 = 1    /* ＥＲＡ６－ＨＳ１   */
  };
}
