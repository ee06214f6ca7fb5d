using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // トレーニングクラーク構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_TrainingClerk {
    // クラーク番号
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] clerk;
  }
}
