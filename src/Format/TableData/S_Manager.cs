using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // 管理者番号構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Manager {
    // 管理者番号   
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secretCode;
  }
}
