using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // タックス流量構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Taxqty {
    // 流量
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] taxqty;
  }
}
