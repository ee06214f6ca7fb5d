using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // スプリットメッセージテキスト構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_SprtText {
    // スプリットメッセージテキスト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 30)]
    public byte[] text;
  }
}
