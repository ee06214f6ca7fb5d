/*
 * Status code where Enable is 0 and Disable is 1.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // 状態
  public enum State { 
    Enable  = 0,   /* ENABLE             */
    Disable = 1    /* DISABLE            */
  };
}
