using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // ロゴ用テキスト構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_LogoText {
    // ロゴ用テキスト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 30)]
    public byte[] text;
  }
}
