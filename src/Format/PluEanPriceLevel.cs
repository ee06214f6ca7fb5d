/*
 * Mind the order: level2 is 0, level1 is 1 and unknown is 2.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format
{
    public enum PluEanPriceLevel
    {
        level2,
        level1,
        unknown
    };
}
