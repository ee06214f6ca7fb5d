namespace EcrDataCtrl.Format.TableDataEnum
{
  // シフトの方法: ＡＵＴＯ／ＭＡＮＵＡＬ
  public enum ShiftMethod { 
    /// <summary>
    /// A value of 0 means automatic.
    /// </summary>
    Auto = 0,    /* 自動               */
    Manual = 1     /* 手動               */
  };
}
