using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // ＥＦＴ情報構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Eft {
    // チャージメソッド
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] charge;
    // チャージメソッド2
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] charge2;
    // ACKタイムアウト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] timeout_ack;
    // オーソリタイムアウト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] timeout_auth;
    // クローズタイムアウト
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 2)]
    public byte[] timeout_close;
  }
}
