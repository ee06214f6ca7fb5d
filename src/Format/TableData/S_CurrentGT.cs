using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // GT現状域構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_CurrentGT {
    // GT
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 70)]
    public byte[] gt;
  }
}
