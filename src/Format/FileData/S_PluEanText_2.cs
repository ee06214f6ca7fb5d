using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU名称(2)構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanText_2 {
    // 商品名称
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 16)]
    public byte[] name;
  }
}
