/*
 * Index 0 selects the deposit side and index 1 the withdrawal side.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 入出金設定のサイン
  public enum AryIdDeposit { 
    plus    = 0,   /* 入金               */
    minus   = 1    /* 出金               */
  };
}
