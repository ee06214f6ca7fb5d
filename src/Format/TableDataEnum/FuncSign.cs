/*
 * Sign code for percent functions, where 0 is plus and 1 is minus.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ％＋／％－ファンクションのサイン
  public enum FuncSign { 
    Plus    = 0,   /* ％＋               */
    Minus   = 1     /* ％－               */
  };
}
