using System;

namespace EcrDataCtrl.Format.FileDataEnum
{
  // StackingデータTYPE
  public enum StackDataType { 
    /// <summary>
    /// A value of 255 means not assigned, and the values 3 to 254 are undefined.
    /// </summary>
    NoRange     = 0,     /* 全社集計           */
                         /* both the departments and PLUs*/
    Range       = 1,     /* 範囲指定(部門/PLU) */
                         /* range of departments or PLUs*/
    NoOrCode    = 2,     /* 個別部門/PLU       */
                         /* individual department or PLU*/
    NotAssigned = 255     /* 指定なし           */
  };
}
