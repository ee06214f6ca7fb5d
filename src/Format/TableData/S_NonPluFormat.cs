using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // 非サーチＰＬＵフォーマット構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_NonPluFormat {
    // ＰＬＵフォーマット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 96)]
    public byte[] format;
  }
}
