using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // サービスパラメータ構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_ServiceParameter {
    // サービスパラメータ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 76)]
    public byte[] preset;
  }
}
