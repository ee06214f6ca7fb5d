/*
 * Answer code with Yes as 0 and No as 1, the reverse of AnswerNy.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 回答YN
  public enum AnswerYn { 
    Yes     = 0,   /* YES                */
    No      = 1    /* NO                 */
  };
}
