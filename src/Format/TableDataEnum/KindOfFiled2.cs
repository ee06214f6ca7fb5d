/*
 * Data kind for direct barcode entry: 0 is price, 1 is quantity.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ダイレクトバーコード登録で使用するデータタイプ
  public enum KindOfFiled2 { 
    Price   = 0,   /* 価格               */
    Quantity = 1    /* 点数               */
  };
}
