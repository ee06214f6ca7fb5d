/*
 * Stop bit code, where 0 means one bit and 1 means two bits.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ストップビット
  public enum StopBit { 
    _1bit     = 0,   /*  １ビット          */
    _2bit     = 1    /*  ２ビット          */
  };
}
