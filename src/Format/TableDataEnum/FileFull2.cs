/*
 * File-full action code: 0 keeps overwriting and 1 rejects with an error.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ファイルフルに対する指示
  public enum FileFull2 { 
    Continue   = 0,    /* 上書き継続         */
    Error      = 1     /* エラー拒絶         */
  };
}
