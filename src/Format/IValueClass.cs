namespace EcrDataCtrl.Format
{
    /// <summary>
    /// Marks a value class whose members are created and serialized as one value.
    /// </summary>
    public interface IValueClass
    {
    }
}
