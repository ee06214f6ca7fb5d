/*
 * A block exposes its block number and the records it holds.
 */
namespace EcrDataCtrl.Format
{
    public interface IBLOCK
    {
        byte BlockNo { get; }
        IRECORD[] Record { get; }
    }
}
