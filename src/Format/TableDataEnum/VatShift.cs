/*
 * Shift type code: 0 shifts by clerk and 1 shifts by shift key.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // シフトタイプ
  public enum VatShift { 
    ByClerk = 0,    /* 継続クラーク       */
    ByShiftKey = 1     /* シフトキー         */
  };
}
