using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // トレーニングクラークテキスト構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_TrainingClerkText {
    // トレーニングクラークテキスト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 12)]
    public byte[] training_title;
    // ナルターミネータ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] null_terminator;
  }
}
