/*
 * Defines one printer index value, 0, named no_continuous.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
  // プリンター添え字
  public enum AryIdPrinter { 
    no_continuous   = 0
  };
}
