using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // 論理デバイス構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_LogicalDevices {
    // FIXED1
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
    public byte[] fixed_1;
    // FIXED2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
    public byte[] fixed_2;
    // FIXED3
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
    public byte[] fixed_3;
    // FIXED4
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
    public byte[] fixed_4;
    // PRINTER
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
    public byte[] printer;
    // ONLINE
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 7)]
    public byte[] online;
    // DEVICE
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 21)]
    public byte[] device;
  }
}
