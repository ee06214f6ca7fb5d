/*
 * State code with Enable as 0 and Disable as 1, the reverse of StateDe.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 状態
  public enum StateEd { 
    Enable  = 0,   /* 確定               */
    Disable = 1     /* 解除               */
  };
}
