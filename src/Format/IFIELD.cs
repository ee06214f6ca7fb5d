namespace EcrDataCtrl.Format
{
    /// <summary>
    /// One field of a record.
    /// </summary>
    public interface IFIELD
    {
    }
}
