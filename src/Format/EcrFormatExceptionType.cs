namespace EcrDataCtrl.Format
{
    /// <summary>
    /// Classifies format errors so callers can tell parse, conversion and validation failures
    /// apart.
    /// </summary>
    enum EcrFormatExceptionType
    {
        unknown,
        type_p,      // IRECORD/IFIELDパースエラー 属性R/P
        type_ps,     // IRECORD/IFIELDパースエラー 属性P/S
        type_bn,     // IRECORD/IFIELDパースエラー ビットネーム
        type_x,      // IRECORD/IFIELDパースエラー X構造
        xml,         // XDocument/StructData間の変換エラー
        binary,      // bytes/StructData間の変換エラー
        bit_pattern, // 型変換ビットパターン異常
        enum_undefined,// enum の Undefined 検出
        /// <summary>
        /// Also used for any failure when parsing a string into an enum.
        /// </summary>
        date_format, // 文字列->enum変換エラー

        data_validate,       // データチェックエラー->PARAMETER
        data_adjustment,     // データ補正->EXCEPTION
    }
}
