/*
 * Defines one index value, 0, for the online connector entry.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // オンラインコネクター状態添え字
  public enum AryIdOnline { 
    online  = 0    /* ＯＮＬＩＮＥ       */
  };
}
