/*
 * A record gives its label and looks up each field by byte number.
 */
namespace EcrDataCtrl.Format
{
    public interface IRECORD
    {
        ILABEL GetLabel();
        IFIELD GetField(byte fieldNo);
    }
}
