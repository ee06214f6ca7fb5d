using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU在庫構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanStock {
    // 在庫点数
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] stock;
  }
}
