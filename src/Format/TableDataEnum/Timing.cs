/*
 * Drawer-open timing code: 0 opens per item, 1 opens per receipt.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // クリーンキャッシュもしくはＲＩ－３８０を使って、ドロア開放を行うタイミング
  public enum Timing { 
    ByOneItem = 0,  /* ワンアイテムごと   */
    ByOneReceipt = 1   /* ワンレシートごと   */
  };
}
