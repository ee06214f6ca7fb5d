namespace EcrDataCtrl.Format
{
    /// <summary>
    /// The label of a record.
    /// </summary>
    public interface ILABEL
    {
    }
}
