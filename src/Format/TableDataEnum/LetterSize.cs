/*
 * Logo print size code: 0 is small and 1 is normal.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ロゴの印字サイズ
  public enum LetterSize { 
    Small  = 0,   /* スモールサイズ     */
    Normal = 1     /* ノーマルサイズ     */
  };
}
