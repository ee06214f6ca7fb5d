using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // タックス構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Tax {
    // タックス
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 360)]
    public byte[] tax;
  }
}
