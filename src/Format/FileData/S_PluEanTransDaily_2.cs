using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 商品EAN PLU日計累計(2)構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_PluEanTransDaily_2 {
    // 登録金額
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 6)]
    public byte[] amount;
    // 登録点数
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] quantity;
  }
}
