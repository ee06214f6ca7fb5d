/*
 * Encodes a no or yes setting, with No as 0 and Yes as 1.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // 回答
  public enum Answer { 
    No  = 0,      /* NO                 */
    Yes = 1       /* YES                */
  };
}
