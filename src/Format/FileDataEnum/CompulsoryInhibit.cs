/*
 * Setting code where Inhibit is 0 and Compulsory is 1.
 */
namespace EcrDataCtrl.Format.FileDataEnum
{
  // コンパルソリーインヒビット
  public enum CompulsoryInhibit { 
    Inhibit    = 0,     /* (I)                */
    Compulsory = 1      /* (C)                */
  };
}
