namespace EcrDataCtrl.Format.TableDataEnum
{
  // 国別キーパッドタイプ添え字
  public enum AryIdPressCode { 
    /// <summary>
    /// This is the index of the country keypad slot, running from 0 to 4.
    /// </summary>
    german1 = 0,    /* ドイツ１           */
    uk      = 1,    /* ＵＫ              */
    france  = 2,    /* フランス           */
    sweden  = 3,    /* スウェーデン       */
    german2 = 4     /* ドイツ２           */
  };
}
