/*
 * Control unit code: 0 for GDCashControlUnit, 1 for RICleanCash.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 制御セレクション
  public enum ControlUnitSelection { 
    GDCashControlUnit  = 0,    /* まるごとキャッシュ制御基板*/
    RICleanCash        = 1     /* ＲＩクリーンキャッシュ */
  };
}
