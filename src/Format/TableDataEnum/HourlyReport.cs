/*
 * Hourly reset interval code: 30 minutes is 0, 60 minutes is 2, and 1 has no member.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 全レジ時間別のリセットタイム
  public enum HourlyReport { 
    _30min  = 0,   /* ３０分             */
    _60min  = 2     /* ６０分             */
  };
}
