using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // バージョン情報構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_Version {
    // モデル名
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 14)]
    public byte[] model_name;
    // ヌルターミネータ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] null_terminator1;
    // バージョン
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 12)]
    public byte[] version;
    // ヌルターミネータ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] null_terminator2;
  }
}
