/*
 * Old log print method code: 0 prints per issue, 1 uses preprinting.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 旧ログ印字方法
  public enum LogPrint { 
    EachIssue = 0,    /* 発行毎             */
    PrePrint = 1     /* 事前印字有り       */
  };
}
