/*
 * PLU print mode: 0 prints each PLU, 1 prints the parent PLU text.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ＰＬＵプリント
  public enum PluPrinting { 
    EachPlu = 0,   /* ＰＬＵ毎印字       */
    ParentPluTextWithTotalizer = 1     /* 親ＰＬＵ名称印字 */
  };
}
