using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // Zカウンタ現状域構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_CurrentZCounter {
    // UGEN-Z1カウンタ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] general_z1;
    // HGEN-Z1カウンタ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] dummy1;
    // Ｚクラーク
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] clerk_z;
    // Ｚキャッシャ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] cashier_z;
    // 時間別Ｚ１
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] hourly_z1;
    // ＰＬＵ　Ｚ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] plu_z;
    // グループＺ１
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] glu_z1;
    // ＧＥＮ－Ｚ２
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] general_z2;
    // HLY-Z2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] dummy2;
    // Z2カウンタ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] daily_z2;
    // GRP-Z2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] dummy3;
    // PLU-Z2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] dummy4;
    // HLY・G-Z2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] dummy5;
    // PLU・G-Z2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] dummy6;
  }
}
