using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
  // 通貨符号構造体
  [StructLayout(LayoutKind.Sequential,Pack=1,CharSet = CharSet.Unicode)]
  internal struct S_CurrencySymbol {
    // 通過符号
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
    public byte[] currency_symbol;
    // ナルターミネータ
    [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
    public byte[] null_terminator;
  }
}
