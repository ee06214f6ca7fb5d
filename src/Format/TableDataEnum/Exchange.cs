/*
 * Exchange rate calculation code: 0 multiplies and 1 divides.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 為替レートの演算方法
  public enum Exchange { 
    Multiplication  = 0,    /* 掛け算             */
    Division   = 1     /* 割り算             */
  };
}
