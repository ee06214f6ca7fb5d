using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // オプション構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Optional {
    // IN/OUT
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 11)]
    public byte[] function_prohibit;
    // 自動ファンクション
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 3)]
    public byte[] function_select;
    // 自動プリント
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 11)]
    public byte[] print_select;
    // レポートスキップ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 6)]
    public byte[] report_skip;
    // OPXZ2セクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_opxz;
    // X2Z2セクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_x2z2;
    // Ｘセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_x1;
    // Ｚセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_z1;
    // フラッシュセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_flash;
    // ボイドセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_void;
    // セールス／プログラミングセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_pgm;
    // サプル／デバイスセクレット
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] secret_sd;
    // スクリーンセーブ時間
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] screen_save_time;
    // アットタイムプリント
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] psave_at_time;
  }
}
