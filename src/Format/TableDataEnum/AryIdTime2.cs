/*
 * Defines only the hour index, 0, for an hour and minute value.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 時分添え字
  public enum AryIdTime2 { 
    hour    = 0     /* 時                 */
  };
}
