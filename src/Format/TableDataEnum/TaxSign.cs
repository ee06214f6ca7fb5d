/*
 * Sign code where Plus is 0 and Minus is 13 rather than 1.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // サイン
  public enum TaxSign { 
    Plus    = 0,   /* プラス             */
    Minus   = 13    /* マイナス           */
  };
}
