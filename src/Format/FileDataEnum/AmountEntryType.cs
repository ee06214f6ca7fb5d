namespace EcrDataCtrl.Format.FileDataEnum
{
  // 価額キー入力タイプ
  public enum AmountEntryType { 
    /// <summary>
    /// Stored as a raw code, so the numeric values must stay as they are; only 0 to 3 are defined.
    /// </summary>
    Inhibit = 0,   /* INHIBIT            */
    Open    = 1,   /* OPEN               */
    Preset  = 2,   /* PRESET             */
    OpenPreset = 3 /* OPEN PRESET        */
  };
}
