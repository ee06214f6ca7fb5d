using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // EJ集計データ構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_EjData {
    // EJ集計データ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 30)]
    public byte[] data;
  }
}
