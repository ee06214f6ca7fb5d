namespace EcrDataCtrl.Format.TableDataEnum
{
  // ドロア手続出力の有無
  public enum FuncDrawer { 
    /// <summary>
    /// A value of 0 means the drawer output is on.
    /// </summary>
    Open    = 0,   /* ドロア手順出力有り */
    NotOpen = 1    /* ドロア手順出力無し */
  };
}
