/*
 * Total type code for media and percent functions: ST 0, Item 1, RA 2.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // メディア／％＋／％－のファンクションの合計タイプ
  public enum FuncType { 
    ST      = 0,   /* ＳＴ               */
    Item    = 1,   /* アイテム           */
    RA      = 2     /* ＲＡ               */
  };
}
