/*
 * Gives the index values 0, 1 and 2 for hour, minute and second.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // 時分秒添え字
  public enum AryIdTime { 
    hour        = 0,   /* 時                 */
    minute      = 1,   /* 分                 */
    second      = 2    /* 秒                 */
  };
}
