using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU価格(2)構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanPrice_2 {
    // 商品価格
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] price;
  }
}
