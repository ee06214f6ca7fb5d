/*
 * Implementers expose a read-write id whose type must implement IConvertible.
 */
using System;

namespace EcrDataCtrl.Format
{
    public interface IArrayId<T> where T : IConvertible
    {
        T id
        {
            get;
            set;
        }
    }
}
