/*
 * Converts a value object to and from bytes through a marshalled struct type chosen by the
 * subclass. getBinary creates the struct, copies the object's members into it and converts it to
 * bytes, and setBinary converts bytes to the struct and copies it back. Subclasses may override
 * getStructData or setStructData to adjust the struct around the base copy. Size is the marshalled
 * size of the same struct, so all three stay consistent with StructType.
 */
using System;
using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format
{
    public abstract partial class StructuralValueBase : EcrBinaryIO, IValueClass
    {
        protected abstract Type StructType { get; }

        /// <summary>
        /// 派生クラスが構造体の構成に必要な内容をもって、実装する
        /// </summary>
        /// <returns></returns>
        protected virtual object getStructData()
        {
            object struct_data = StructUtil.CreateStruct(StructType);
            ObjectUtil.GetBinaryClassToStruct(struct_data, this);

            return struct_data;
        }

        /// <summary>
        /// 派生クラスが構造体からデータをとり、クラス内保持データに適用する場合に実装する。
        /// なくても動作する。
        /// </summary>
        /// <param name="struct_data"></param>
        protected virtual void setStructData(object struct_data)
        {
            ObjectUtil.SetBinaryStructToClass(struct_data, this);
        }

        internal override void setBinary(byte[] data)
        {
            try
            {
                // An EcrFormatException passes out unchanged; any other failure is wrapped with
                // type binary.
                object struct_data = StructUtil.ConvBinToStruct(data, StructType);

                setStructData(struct_data);
            }
            catch (EcrFormatException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new EcrFormatException(EcrFormatExceptionType.binary, "Faild Binary Deserialize", e);
            }
        }

        internal override byte[] getBinary()
        {
            try
            {
                object struct_data = getStructData();
                byte[] ret = StructUtil.ConvStructToBin(struct_data, StructType);

                return ret;
            }
            catch (EcrFormatException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                // Write failures are wrapped with type unknown, while read failures use binary.
                throw new EcrFormatException(EcrFormatExceptionType.unknown, "Faild Binary Serialize", e);
            }
        }

        internal override int Size
        {
            // Counts each ByValArray at its SizeConst under Pack = 1. For example, the printer
            // entry struct in T_LogicalDevices is 2 + 1 + 4 = 7 bytes.
            get { return Marshal.SizeOf(StructType); }
        }
    }
}
