namespace EcrDataCtrl.Format
{
    /// <summary>
    /// The data of one table.
    /// </summary>
    public interface ITABLE_DATA
    {
    }
}
