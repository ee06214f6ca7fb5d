/*
 * Encodes a yes or no setting, with Yes as 0 and No as 1.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // 回答YN
  public enum AnswerYn { 
    No  = 1,      /* NO                 */
    Yes = 0       /* YES                */
  };
}
