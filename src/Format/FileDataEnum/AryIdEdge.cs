/*
 * Gives the index values 0 and 1 for the start and end of a range.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // 開始・終了指定
  public enum AryIdEdge { 
    start       = 0,   /* 開始               */
    end         = 1    /* 終了               */
  };
}
