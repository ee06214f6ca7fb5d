/*
 * State code with Disable as 0 and Enable as 1, the reverse of StateEd.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 状態
  public enum StateDe { 
    Disable = 0,   /* 解除               */
    Enable  = 1     /* 確定               */
  };
}
