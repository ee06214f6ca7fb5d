/*
 * Gives the index values 0, 1 and 2 for year, month and day.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // 年月日添え字
  public enum AryIdDate { 
    year        = 0,   /* 年                 */
    month       = 1,   /* 月                 */
    day         = 2    /* 日                 */
  };
}
