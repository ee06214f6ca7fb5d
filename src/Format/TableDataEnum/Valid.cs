/*
 * Validity flag with Invalid as 0 and Valid as 1.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 有効無効の設定
  public enum Valid { 
    Invalid = 0,   /* 無効               */
    Valid   = 1     /* 有効               */
  };
}
