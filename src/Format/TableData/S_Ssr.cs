using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // ＳＳＲ構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Ssr {
    // ＳＳＲ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4048)]
    public byte[] ssr;
  }
}
