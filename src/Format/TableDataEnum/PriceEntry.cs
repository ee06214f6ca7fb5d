/*
 * Price entry rule code, where 0 is compulsory and 1 is inhibited.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 価額入力
  public enum PriceEntry { 
    Compulsory = 0,    /* 入力必須           */
    Inhibit = 1     /* 入力不可           */
  };
}
