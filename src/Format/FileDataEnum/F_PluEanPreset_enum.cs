/*
 * Enums that give fixed numeric codes to preset options; every member has an explicit value.
 */
using System;

namespace EcrDataCtrl.Format.FileDataEnum
{
    public enum CondimentEntry
    {
        Compulsory = 1,
        NotCompulsory = 0
    }

    /// <summary>
    /// Each level is stored one below its number: Level1 is 0, Level8 is 7.
    /// </summary>
    public enum PriceLevel
    {
        Level8 = 7,
        Level7 = 6,
        Level6 = 5,
        Level5 = 4,
        Level4 = 3,
        Level3 = 2,
        Level2 = 1,
        Level1 = 0
    }

    public enum ReciptType
    {
        Single = 0,
        Double = 1
    }

    public enum ScaleKbn
    {
        Compulsory = 1,
        Inhibit = 0
    }

}
