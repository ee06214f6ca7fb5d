using System;

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// A value class that is one element of an array and carries its own ID.
    /// </summary>
    public interface IArrayValueClass<T> : IArrayId<T>, IValueClass where T : IConvertible
    {
    }
}
