/*
 * Reflection helpers for the file and table value classes. Two of them move binary data between a
 * struct's byte[] fields and an object's EcrBinaryIO fields, pairing fields by name through
 * FieldInfoPair; in both directions the single fields are handled first and the arrays second.
 * Other helpers fill an object's value members, check that all of them are present, sort arrays of
 * id-bearing elements and copy public fields. The array helpers act only on fields marked with
 * ArrayValueLen, and for the sort, create and check steps the element type must also implement
 * IArrayId<T>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using EcrDataCtrl.Format;

namespace EcrDataCtrl.Format
{
    internal static class ObjectUtil
    {

        /// <summary>
        /// Unpacks a struct into a value class. Each public non-array field of class_obj that has a
        /// same-named public field in struct_obj is filled by calling setBinary with that struct
        /// field's bytes. This loop casts without checking types, so each such pair must be an
        /// EcrBinaryIO and a byte[], or an InvalidCastException is thrown. The class fields must
        /// already hold objects.
        /// </summary>
        public static void SetBinaryStructToClass(object struct_obj, object class_obj)
        {
            FieldInfoPair[] fields = FieldInfoPair.CreatePairList(struct_obj, class_obj);

            // byte[]のバイナリデータをEcrBinaryIOに書き込む。
            foreach (FieldInfoPair p in fields)
            {
                if (p.class_field.FieldType.IsArray == false)
                {
                    // p1はEcrBinaryIO継承クラス
                    object class_value = p.class_field.GetValue(class_obj);

                    // p2はbyte[]
                    object struct_value = p.struct_field.GetValue(struct_obj);
                    ((EcrBinaryIO)class_value).setBinary((byte[])struct_value);
                }
            }
            // Array fields are filled only if they are marked ArrayValueLen, their element type
            // derives from EcrBinaryIO and the struct side is byte[]; any other array pair is
            // skipped.
            foreach (FieldInfoPair p in fields)
            {
                if (p.class_field.FieldType.IsArray == true)
                {
                    // p1はEcrBinaryIO継承クラス配列 
                    // p2はbyte[]配列 

                    ArrayValueLenAttribute len_attr = (ArrayValueLenAttribute)Attribute.GetCustomAttribute(p.class_field, typeof(ArrayValueLenAttribute));
                    if (len_attr != null)
                    {
                        Type element_type = p.class_field.FieldType.GetElementType();
                        if (element_type.IsSubclassOf(typeof(EcrBinaryIO)) && (p.struct_field.FieldType == typeof(byte[])))
                        {
                            object class_value = p.class_field.GetValue(class_obj);
                            object struct_value = p.struct_field.GetValue(struct_obj);
                            setBinaryArray((byte[])struct_value, (EcrBinaryIO[])class_value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Packs a value class into a struct, the reverse of SetBinaryStructToClass. Single fields
        /// receive a new byte[] from getBinary by SetValue. Array fields are copied into the byte[]
        /// the struct already holds. Because struct_obj is an object, a value-type struct passed
        /// here is boxed, and SetValue changes that box, so the caller must read the result from
        /// the same boxed reference.
        /// </summary>
        public static void GetBinaryClassToStruct(object struct_obj, object class_obj)
        {
            FieldInfoPair[] fields = FieldInfoPair.CreatePairList(struct_obj, class_obj);

            // EcrBinaryIOのバイナリデータをbyte[]に書き込む。
            foreach (FieldInfoPair p in fields)
            {
                if (p.class_field.FieldType.IsArray == false)
                {
                    // Unlike the unpack path, this loop checks both field types and skips pairs
                    // that don't match.
                    if (p.class_field.FieldType.IsSubclassOf(typeof(EcrBinaryIO)) && (p.struct_field.FieldType == typeof(byte[])))
                    {
                        // p1はEcrBinaryIO継承クラス
                        object class_value = p.class_field.GetValue(class_obj);
                        byte[] binary_data = ((EcrBinaryIO)class_value).getBinary();
                        p.struct_field.SetValue(struct_obj, binary_data);
                    }
                }
            }
            // Element bytes are written in place into the struct's existing array, so that array
            // must already exist and be large enough.
            foreach (FieldInfoPair p in fields)
            {
                if (p.class_field.FieldType.IsArray == true)
                {
                    // p1はEcrBinaryIO継承クラス配列
                    // p2はbyte[]配列

                    ArrayValueLenAttribute len_attr = (ArrayValueLenAttribute)Attribute.GetCustomAttribute(p.class_field, typeof(ArrayValueLenAttribute));
                    if (len_attr != null)
                    {
                        Type element_type = p.class_field.FieldType.GetElementType();
                        if (element_type.IsSubclassOf(typeof(EcrBinaryIO)) && (p.struct_field.FieldType == typeof(byte[])))
                        {
                            object class_value = p.class_field.GetValue(class_obj);
                            object struct_value = p.struct_field.GetValue(struct_obj);
                            getBinaryArray((EcrBinaryIO[])class_value, (byte[])struct_value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits src into consecutive slices of ary[0].Size and hands slice i to element i. With
        /// Size 8 and two elements, bytes 0–7 go to element 0 and bytes 8–15 to element 1, which
        /// needs at least 16 bytes in src. An empty ary throws at ary[0], and a src that is too
        /// short makes Array.Copy throw. Each element is passed the same unit buffer, which is
        /// overwritten on the next turn of the loop.
        /// </summary>
        public static void setBinaryArray(byte[] src, EcrBinaryIO[] ary)
        {
            int unit_size = ary[0].Size;
            byte[] unit = new byte[unit_size];

            for (int i = 0; i < ary.Length; i++)
            {
                Array.Copy(src, i * unit_size, unit, 0, unit_size);
                ary[i].setBinary(unit);
            }
        }

        /// <summary>
        /// Copies the first ary[0].Size bytes of each element's getBinary result to offset i × Size
        /// in dest. If an element returns fewer bytes, or dest is shorter than Length × Size,
        /// Array.Copy throws.
        /// </summary>
        public static void getBinaryArray(EcrBinaryIO[] ary, byte[] dest)
        {
            int unit_size = ary[0].Size;

            for (int i = 0; i < ary.Length; i++)
            {
                byte[] data = ary[i].getBinary();
                Array.Copy(data, 0, dest, i * unit_size, unit_size);
            }
        }

        /// <summary>
        /// Shallow copy of every public field declared on src's runtime type, including static
        /// ones: referenced objects are shared between src and dest, not cloned. dest must be of a
        /// type that has these fields, or SetValue throws.
        /// </summary>
        public static void CopyMember(object src, object dest)
        {
            Type type = src.GetType();
            FieldInfo[] fields = type.GetFields();

            foreach (FieldInfo f in fields)
            {
                f.SetValue(dest, f.GetValue(src));
            }
        }

        /// <summary>
        /// Walks obj's public fields and skips nulls. An array whose element implements
        /// IArrayId&lt;T&gt; is passed to ArrayIdUtil.Sort&lt;T&gt;, built for T by reflection. A
        /// non-array IValueClass is searched in the same way by recursion. Elements inside arrays
        /// are not searched.
        /// </summary>
        public static void SortArrayMember(IValueClass obj)
        {
            object[] objects = GetMemberFieldObjects(obj);

            foreach (object o in objects)
            {
                if (o != null)
                {
                    Type o_type = o.GetType();

                    if (o_type.IsArray)
                    {
                        Type id_type = GetArrayIdType(o_type);
                        if (id_type != null)
                        {
                            MethodInfo method = typeof(ArrayIdUtil).GetMethod("Sort");
                            MethodInfo generic_method = method.MakeGenericMethod(new Type[] { id_type });
                            generic_method.Invoke(null, new object[] { o });
                        }
                    }
                    else if (o_type.GetInterfaces().Contains(typeof(IValueClass)))
                    {
                        SortArrayMember((IValueClass)o);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every non-array IValueClass field, public or not, with a new instance made by
        /// its public parameterless constructor, filled in depth first. Any value already in the
        /// field is discarded, and a type without such a constructor causes a
        /// NullReferenceException.
        /// </summary>
        public static void CreateValueMember(IValueClass target)
        {
            FieldInfo[] fields = target.GetType().GetFields(
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            foreach (FieldInfo field in fields)
            {
                if (field.FieldType.IsArray == false && field.FieldType.GetInterfaces().Contains(typeof(IValueClass)))
                {
                    object val = field.FieldType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                    CreateValueMember((IValueClass)val);
                    field.SetValue(target, val);
                }
            }

            // Second pass: every ArrayValueLen array whose element implements IArrayId<T> gets a
            // new array. When T is an enum, ArrayIdUtil.CreateArray<Element, T>() is called with
            // no length; otherwise CreateArray<Element>(Len) is called, so for example an
            // ArrayValueLen(2) field gets a two-element array. Other arrays are left as they are.
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType.IsArray == true)
                {
                    ArrayValueLenAttribute len_attr = (ArrayValueLenAttribute)Attribute.GetCustomAttribute(field, typeof(ArrayValueLenAttribute));
                    if (len_attr != null)
                    {
                        Type id_type = GetArrayIdType(field.FieldType);
                        if (id_type != null)
                        {
                            Type type = typeof(ArrayIdUtil);

                            object val;

                            if (id_type.IsEnum)
                            {
                                MethodInfo method = type.GetMethod("CreateArray", Type.EmptyTypes);
                                MethodInfo generic_method = method.MakeGenericMethod(new Type[] { field.FieldType.GetElementType(), id_type });
                                val = generic_method.Invoke(null, new object[] { });
                            }
                            else
                            {
                                MethodInfo method = type.GetMethod("CreateArray", new Type[] { typeof(int) });
                                MethodInfo generic_method = method.MakeGenericMethod(new Type[] { field.FieldType.GetElementType() });
                                val = generic_method.Invoke(null, new object[] { len_attr.Len });
                            }

                            field.SetValue(target, val);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when target is non-null, every non-array IValueClass field is non-null
        /// and passes this same check in turn, and every id-bearing ArrayValueLen array is non-null
        /// and passes ArrayIdUtil.IsValid&lt;T&gt;(array, Len). It checks the same set of fields
        /// that CreateValueMember fills.
        /// </summary>
        public static bool IsExistValueMember(IValueClass target)
        {
            if (target == null)
            {
                return false;
            }
            FieldInfo[] fields = target.GetType().GetFields(
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            foreach (FieldInfo field in fields)
            {
                if (field.FieldType.IsArray == false && field.FieldType.GetInterfaces().Contains(typeof(IValueClass)))
                {
                    object val = field.GetValue(target);
                    if (val == null)
                    {
                        return false;
                    }
                    if (IsExistValueMember((IValueClass)val) == false)
                    {
                        return false;
                    }
                }
            }

            foreach (FieldInfo field in fields)
            {
                if (field.FieldType.IsArray == true)
                {
                    ArrayValueLenAttribute len_attr = (ArrayValueLenAttribute)Attribute.GetCustomAttribute(field, typeof(ArrayValueLenAttribute));
                    if (len_attr != null)
                    {
                        Type id_type = GetArrayIdType(field.FieldType);
                        if (id_type != null)
                        {
                            object val = field.GetValue(target);
                            if (val == null)
                            {
                                return false;
                            }

                            MethodInfo method = typeof(ArrayIdUtil).GetMethod("IsValid");
                            MethodInfo generic_method = method.MakeGenericMethod(new Type[] { id_type });
                            bool ret = (bool)generic_method.Invoke(null, new object[] { val, len_attr.Len });
                            if (ret == false)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns T for arrays whose element type implements IArrayId&lt;T&gt;, found by the
        /// generic name "IArrayId`1", and returns null for non-arrays or other elements. An element
        /// implementing IArrayId&lt;AryIdMode&gt; gives AryIdMode.
        /// </summary>
        private static Type GetArrayIdType(Type array_type)
        {
            if (array_type.IsArray == false)
            {
                return null;
            }

            Type id_type = array_type.GetElementType().GetInterface("IArrayId`1");
            if (id_type == null)
            {
                return null;
            }
            return id_type.GetGenericArguments()[0];
        }

        /// <summary>
        /// Collects the values of all public fields, nulls included. A value-type parent gives an
        /// empty array, so structs are never searched by SortArrayMember.
        /// </summary>
        private static object[] GetMemberFieldObjects(object parent)
        {
            List<object> objects = new List<object>();

            Type type = parent.GetType();
            if (type.IsValueType)
            {
                return objects.ToArray();
            }

            FieldInfo[] fields = type.GetFields();
            foreach (FieldInfo f in fields)
            {
                objects.Add(f.GetValue(parent));
            }
            return objects.ToArray();
        }

        /// <summary>
        /// Links a public field of the value class to the public field of the same name in the
        /// struct.
        /// </summary>
        private class FieldInfoPair
        {
            public FieldInfo class_field;
            public FieldInfo struct_field;

            /// <summary>
            /// Compares every class field with every struct field and keeps the pairs whose names
            /// match exactly, case-sensitively, in the order of the class fields. Fields with no
            /// partner on the other side are left out.
            /// </summary>
            public static FieldInfoPair[] CreatePairList(object struct_obj, object class_obj)
            {
                List<FieldInfoPair> list = new List<FieldInfoPair>();

                FieldInfo[] class_fields = class_obj.GetType().GetFields();
                FieldInfo[] struct_fields = struct_obj.GetType().GetFields();

                foreach (FieldInfo class_field in class_fields)
                {
                    foreach (FieldInfo struct_field in struct_fields)
                    {
                        if (class_field.Name == struct_field.Name)
                        {
                            FieldInfoPair pair = new FieldInfoPair();
                            pair.class_field = class_field;
                            pair.struct_field = struct_field;
                            list.Add(pair);
                        }
                    }
                }

                return list.ToArray();
            }
        }
    }
}
