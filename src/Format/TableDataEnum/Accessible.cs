/*
 * Access level code, where Public is 0 and Limited is 1.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // アクセス可能基準
  public enum Accessible { 
    Public  = 0,   /* PUBLIC             */
    Limited = 1    /* LIMITED            */
  };
}
