namespace EcrDataCtrl.Format.TableDataEnum
{
  // Ｚカウンタ添え字
  public enum AryIdZcounter { 
    /// <summary>
    /// Index 0 is general_z1 and index 1 is clerk_z, so the indexes skip the dummy counters in
    /// S_CurrentZCounter and do not match the field order there.
    /// </summary>
    general_z1 = 0,   /* UGEN-Z1カウンタ    */
    clerk_z = 1,    /* Ｚクラーク         */
    cashier_z = 2,    /* Ｚキャッシャ       */
    hourly_z1 = 3,    /* 時間別Ｚ１         */
    plu_z   = 4,    /* ＰＬＵ　Ｚ         */
    glu_z1  = 5,    /* グループＺ１       */
    general_z2 = 6,    /* ＧＥＮ－Ｚ２       */
    daily_z2 = 7     /* Ｚ２カウンタ       */
  };
}
