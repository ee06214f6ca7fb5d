/*
 * Price source for press codes: 0 encoded, 1 preset, 2 open.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // プレスコードからの価額の扱い
  public enum PricePressCode { 
    EncodedPrice = 0,    /* エンコードされた価額*/
    PresetPrice = 1,    /* プリセット価額     */
    OpenPrice = 2     /* オープン価額       */
  };
}
