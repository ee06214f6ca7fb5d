using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // サービスセクレット構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_ServiceSecret {
    // サービスセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] screct;
  }
}
