/*
 * Two-valued switch in which no is 0 and yes is 1.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format
{
    public enum PS_OF
    {
        no,
        yes
    }
}
