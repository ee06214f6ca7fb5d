/*
 * A file exposes its number, name, block limit, a settable record limit and its blocks.
 */
namespace EcrDataCtrl.Format
{
    public interface IFILE
    {
        byte FileNo { get; }
        string FileName { get; }
        byte MaxBlockNum { get; }
        ushort MaxRecordNum { get; set; }
        IBLOCK[] Block { get; }
    }
}
