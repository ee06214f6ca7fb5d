using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // ＶＡＴ　ＩＤ構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_VatId {
    // ＶＡＴ　ＩＤ番号
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 5)]
    public byte[] vat_id;
  }
}
