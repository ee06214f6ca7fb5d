using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU設定構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanPreset {
    // 部門コード
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] dept_no;
    // プログラム
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] program;
    // プログラム2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] program2;
    // コミッション
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] commission_no;
  }
}
