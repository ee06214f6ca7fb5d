/*
 * Baud rate code, where 0, 1 and 2 give 9600, 19200 and 38400 bps.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // シャッターモータ通信機能ボーレート
  public enum ControlUnitBautRate { 
    _9600bps = 0,    /* ９６００ＢＰＳ      */
    _19200bps = 1,    /* １９２００ＢＰＳ     */
    _38400bps = 2    /* ３８４００ＢＰＳ     */
  };
}
