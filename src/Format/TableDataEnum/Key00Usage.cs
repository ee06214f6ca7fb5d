/*
 * Zero key setting: 0 gives a double zero and 1 gives a triple zero.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ０／００キーの設定
  public enum Key00Usage { 
    _00    = 0,    /* ００               */
    _000   = 1     /* ０００             */
  };
}
