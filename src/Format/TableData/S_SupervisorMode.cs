using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // サーボモード構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_SupervisorMode {
    // サーボモード
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] mode;
  }
}
