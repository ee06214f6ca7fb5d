/*
 * Payment key assignment code: 0 is the cash key only, 1 is all media keys.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ペイメント(プリセットトータル)のＫＥＹアサイン
  public enum PayMent { 
    CashOnly = 0,    /* ＣＡＳＨキーアサインのみ*/
    AllMedia = 1    /* 全メディアキーアサイン*/
  };
}
