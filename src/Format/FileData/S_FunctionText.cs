using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // ファンクションコメント構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_FunctionText {
    // ファンクションコメント
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 12)]
    public byte[] text;
  }
}
