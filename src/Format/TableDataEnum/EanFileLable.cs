/*
 * Label type code: 0 for prefix code only, 1 for prefix plus article number.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // EAN設定ファイル(サブフィールドLABEL)のタイプ
  public enum EanFileLable { 
    PrefixCodeOnly  = 0,    /* プリフィックスコードのみ */
    PrefixArticle  = 1     /* プリフィックスコード＋品番号*/
  };
}
