using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
  // 部門設定-ターム設定(2)構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_DeptTransTerm_2 {
    // ターム金額
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 6)]
    public byte[] amount;
    // ターム点数
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] quantity;
  }
}
