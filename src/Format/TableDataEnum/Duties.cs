/*
 * Cover requirement code: 0 means no cover is needed, 1 means a cover is required.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // 担当者登録での担当者テンキーのカバーの必要性
  public enum Duties { 
    NonCompulsory = 0,    /* カバー不要         */
    Compulsory = 1     /* カバー必要         */
  };
}
