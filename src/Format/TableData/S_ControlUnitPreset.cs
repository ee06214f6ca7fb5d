using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // レジ周辺設定キャッシュコントロール構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_ControlUnitPreset {
    // 接続機器
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] control_unit;
  }
}
