using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // スキャナ初期値構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_ScannerPreset {
    // データビット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] data_bit;
    // パリティービット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] parity_bit;
    // ストップビット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] stop_bit;
    // ボーレート
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] baud_rate;
    // バーコードタイプ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] bcr_type;
  }
}
