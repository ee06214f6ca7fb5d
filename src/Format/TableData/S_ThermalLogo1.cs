using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // サーマルロゴ１構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_ThermalLogo1 {
    // gn_graphic_logo[960][52]
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 6240)]
    public byte[] graphic_logo;
  }
}
