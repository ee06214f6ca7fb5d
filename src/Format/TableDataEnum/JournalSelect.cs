/*
 * Journal print mode code: 0 is full and 1 is partial.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ジャーナル印字モード
  public enum JournalSelect { 
    Full    = 0,   /* フルモード         */
    Partial = 1     /* パーシャルモード   */
  };
}
