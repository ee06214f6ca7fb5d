using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 電子レシートテキスト構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_EBillText {
    // 電子レシートテキスト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 30)]
    public byte[] text;
  }
}
