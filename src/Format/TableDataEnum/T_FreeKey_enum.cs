/*
 * Enums giving fixed numeric codes for table options, each member with an explicit value.
 */
namespace EcrDataCtrl.Format.TableDataEnum
{
    public enum Creditupdate
    {
        Update = 1,
        Non = 0
    }
    public enum DoubleReceiptHeader
    {
        LINE = 1,
        NORMAL = 0
    }
    /// <summary>
    /// Values are sparse, so a stored number other than 0, 5, 11 or 17 has no name here.
    /// </summary>
    public enum PrintNumber
    {
        DISPLAY = 0,
        TM_T88 = 5,
        TM_U220_230 = 11,
        TM_T90 = 17,
    }
    /// <summary>
    /// An enum with the same name but other members exists in FileDataEnum, so code importing both
    /// must qualify it.
    /// </summary>
    public enum ReciptType
    {
        Addition = 0,
        SingleDouble = 1,
        AdditionSingle = 2
    }
    public enum TextJournalSize
    {
        Small = 0,
        Normal = 1
    }

}
