using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU価格PL-1構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanPriceL1 {
    // 商品価格
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] price;
  }
}
