using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // ファンクション構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Function {
    // % ＋
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 16)]
    public byte[] percent;
    // － ＋
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 10)]
    public byte[] discount;
    // 返品　／　交換
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 14)]
    public byte[] exchange;
    // 税コード＋ＨＡＬＯ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] tax_halo;
    // ＭＩＳＣ　－　＋
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 10)]
    public byte[] misc_h;
    // メディア＋
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 20)]
    public byte[] media;
    // ＭＩＳＣ　－　＋
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 11)]
    public byte[] misc_l;
  }
}
