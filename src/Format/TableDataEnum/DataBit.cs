/*
 * Data bit code, where 0 means 7 bits and 1 means 8 bits.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // データビット
  public enum DataBit { 
    _7bit     = 0,   /*  ７ビット          */
    _8bit     = 1    /*  ８ビット          */
  };
}
