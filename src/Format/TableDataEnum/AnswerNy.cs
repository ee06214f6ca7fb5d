/*
 * Answer code with No as 0 and Yes as 1.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 回答NY
  public enum AnswerNy { 
    No      = 0,   /* NO                 */
    Yes     = 1    /* YES                */
  };
}
