using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU設定(2)構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanPreset_2 {
    // 部門コード
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] dept_no;
    // プログラム
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] program;
    // 店別課税
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] program_tax;
    // コミッション
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] commission_no;
  }
}
