/*
 * Selects detail output with 0 and total output with 1.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 明細／合計指定
  public enum Contents { 
    Detail  = 0,   /* 明細               */
    Total   = 1    /* 合計               */
  };
}
