using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // 日付／時刻構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_DateTime {
    // 日付
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 3)]
    public byte[] date;
    // DUMMY
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] dummy;
    // 時刻
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 3)]
    public byte[] time;
  }
}
