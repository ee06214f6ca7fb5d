/*
 * A table exposes its contents through a single read-only Data property.
 */
namespace EcrDataCtrl.Format
{
    public interface ITABLE
    {
        ITABLE_DATA Data { get; }
    }
}
