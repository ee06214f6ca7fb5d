/*
 * Builds and checks arrays of IArrayId elements whose id values run in ascending order. The two
 * CreateArray overloads make one instance per slot, fill in the members of any element type that
 * implements IValueClass, and then assign ids. One overload takes the ids from an enum, the other
 * numbers them 1..len. IsValid checks that an array has the expected length, unique and ascending
 * ids, ids defined in the enum when T is an enum, and complete value members. Sort puts an array
 * back into id order with CompArrayId.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EcrDataCtrl.Format
{
    internal class ArrayIdUtil
    {
        /// <summary>
        /// メンバidの小さい順に、インスタンスを生成する。
        /// idがenum型の場合、再定義された(enum型に対応する)すべての値分のインスタンスを生成する。
        /// ただし、プロパティ の同時使用(たとえばidは定義されているのにnameがない)等には対応していないため要注意
        /// </summary>
        /// <typeparam name="A"> A interface of IArrayId<T> </typeparam>
        /// <typeparam name="T"> enum of data type </typeparam>
        public static A[] CreateArray<A, T>() where A : IArrayId<T>, new() where T : IConvertible
        {
            // Enum.GetValues throws ArgumentException unless T is an enum type; the array it
            // returns is ordered by underlying value, and its length sets how many elements are
            // made.
            System.Array enum_vals = Enum.GetValues(typeof(T));

            A[] arr = new A[enum_vals.Length];

            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = new A();

                // if A is reference value class ,create all value member in reference value class.
                if (typeof(A).GetInterface("IValueClass") != null)
                {
                    // The IValueClass members are filled in before the id is set, so every element
                    // is complete when it is stored in the array.
                    ObjectUtil.CreateValueMember((IValueClass)arr[i]);
                }

                // SrcXxx.id Property (Must to have)
                PropertyInfo pi = typeof(A).GetProperty("id");

                // A lacks a public property named exactly "id", so pi is null and this call throws
                // NullReferenceException; element i gets the i-th enum value.
                pi.SetValue(arr[i], enum_vals.GetValue(i), null);
            }

            return arr;
        }

        // create_array (※効率を優先し、byte専用として作成。
        //               enum_valsのほうで違和感のある連番はbyte専用でないとdefineに依存することが回避できない等の理由)

        /// <summary>
        /// プロパティ id=1～len のインスタンスを生成する
        /// </summary>
        /// <typeparam name="A"> A interface of IArrayId<T> </typeparam>
        public static A[] CreateArray<A>(int len) where A : IArrayId<byte>, new()
        {
            // For len 3 this gives ids 1, 2 and 3; a len of 0 gives an empty array.
            A[] arr = new A[len];

            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = new A();

                // if A is value class ,create all value member in value class.
                if (typeof(A).GetInterface("IValueClass") != null)
                {
                    ObjectUtil.CreateValueMember((IValueClass)arr[i]);
                }

                // SrcXxx.id Property (Must to have)
                arr[i].id = (byte)(i + 1);
            }

            return arr;
        }

        public static bool IsValid<T>(IArrayId<T>[] ary, int ary_len) where T : IConvertible
        {
            // A null array or a length other than ary_len fails before any id is read.
            if (ary == null || ary.Length != ary_len)
            {
                return false;
            }

            List<T> list = new List<T>();

            foreach (IArrayId<T> id in ary)
            {
                // Equal ids are found with default equality, and the first repeat fails the array.
                if (list.Contains(id.id) == true)
                {
                    // 重複idあり
                    return false;
                }

                list.Add(id.id);
            }

            // Each id must be greater than the one before it. For ids 1, 3, 2 the duplicate check
            // passes, but the pair 3 > 2 fails here.
            for (int i=1; i<ary_len;i++)
            {
                T pre = ary[i - 1].id;
                if (pre.ToInt32(null) > ary[i].id.ToInt32(null))
                {
                    return false;
                }

            }

            // enum型の場合は定義済みid値のセットであること
            if (typeof(T).IsEnum == true)
            {
                // This runs only when T is an enum, and every id must be a named value of T.
                foreach (T val in list)
                {
                    if (Enum.IsDefined(typeof(T), val) == false)
                    {
                        return false;
                    }
                }
            }

            // 配列のdim1要素をvalue classとして判定する。
            if (ary.GetType().GetElementType().GetInterface("IValueClass") != null)
            {
                // The element type comes from the array's runtime type, not from T, so an A[]
                // passed in is checked as A.
                foreach (IArrayId<T> id in ary)
                {
                    if (ObjectUtil.IsExistValueMember((IValueClass)id) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public static void Sort<T>(IArrayId<T>[] ary) where T : IConvertible
        {
            if (ary != null)
            {
                // A null array is ignored; otherwise the array is sorted in place, ascending by
                // id.
                Array.Sort(ary, new CompArrayId<T>());
            }
        }

        class CompArrayId<T> : IComparer<IArrayId<T>> where T : IConvertible
        {
            #region IComparer<IArrayId<T>> メンバ

            int IComparer<IArrayId<T>>.Compare(IArrayId<T> x, IArrayId<T> y)
            {
                if (x == null || y == null)
                {
                    return 0;
                }

                // The sign of the difference of the ToInt32 values orders the ids, and a null on
                // either side counts as equal.
                return x.id.ToInt32(null) - y.id.ToInt32(null);
            }

            #endregion
        }
    }
}
