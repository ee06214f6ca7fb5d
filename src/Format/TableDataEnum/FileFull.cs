/*
 * File-full action code: 0 locks the file and 1 keeps overwriting.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // ファイルフルに対する指示
  public enum FileFull { 
    Lock = 0,    /* ファイルロック     */
    Continue   = 1    /* 上書き継続         */
  };
}
