namespace EcrDataCtrl.Format.FileDataEnum
{
  // ドロア番号
  public enum DrawerNo { 
    /// <summary>
    /// A value of 0 means no drawer opens, and only drawers 1 and 2 exist.
    /// </summary>
    NotOpen = 0,     /* 開放しない         */
    Drawer1 = 1,     /* ドロア１           */
    Drawer2 = 2      /* ドロア２           */
  };
}
