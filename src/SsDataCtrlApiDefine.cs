using System;

namespace EcrDataCtrl
{
    /// <summary>
    /// SsDataCtrlApiのエラーコード定義
    /// </summary>
    public static class DEF_ECR_ERROR
    {
        #region 通信処理

        /// <summary>
        /// 正常に終了
        /// </summary>
        public const int ERR_COMM_NORMAL					= 0;

        /// <summary>
        /// FDSファイルアクセス時のエラー発生
        /// </summary>
        public const int ERR_COMM_ERR_FDS_FILE				= 3;

        /// <summary>
        /// ASCIIファイルアクセス時のエラー発生
        /// </summary>
        public const int ERR_COMM_ERR_ASC_FILE				= 4;

        /// <summary>
        /// Fdsの情報がデータと異なる
        /// </summary>
        public const int ERR_COMM_ERR_DATA_CNV1				= 11;

        /// <summary>
        /// プロトコル通りに通信できず
        /// </summary>
        public const int ERR_COMM_ERR_SEQ					= 21;

        /// <summary>
        /// FDSパケットのフォーマットが異なる
        /// </summary>
        public const int ERR_COMM_ERR_HTXT					= 23;

        /// <summary>
        /// ポート入出力エラー(DSR信号OFF)
        /// </summary>
        public const int ERR_COMM_ERR_DSR					= 31;

        /// <summary>
        /// ポート入出力エラー(DCD信号OFF)
        /// </summary>
        public const int ERR_COMM_ERR_DOF					= 32;

        /// <summary>
        /// ポート入出力エラー(DCD信号ON)
        /// </summary>
        public const int ERR_COMM_ERR_DON					= 33;

        /// <summary>
        /// ポート入出力エラー(CTS信号OFF)
        /// </summary>
        public const int ERR_COMM_ERR_CTS					= 34;

        /// <summary>
        /// ラインに接続されていない
        /// </summary>
        public const int ERR_COMM_ERR_CNNCT					= 35;

        /// <summary>
        /// 異常終了(通信中止)
        /// </summary>
        public const int ERR_COMM_ERR_BLK					= 36;

        /// <summary>
        /// EOT受信
        /// </summary>
        public const int ERR_COMM_ERR_EOT					= 37;

        /// <summary>
        /// 再送オーバー
        /// </summary>
        public const int ERR_COMM_ERR_OVR					= 38;

        /// <summary>
        /// ラインが応答しない
        /// </summary>
        public const int ERR_COMM_ERR_TIM					= 39;

        /// <summary>
        /// ラインに接続されていない
        /// </summary>
        public const int ERR_COMM_ERR_OFF					= 40;

        /// <summary>
        /// ラインが接続中
        /// </summary>
        public const int ERR_COMM_ERR_CNE					= 41;

        /// <summary>
        /// プログラム異常
        /// </summary>
        public const int ERR_COMM_ERR_BUG					= 50;

        /// <summary>
        /// メモリーが確保出来ない
        /// </summary>
        public const int ERR_COMM_ERR_MALLOC				= 55;

        /// <summary>
        /// mws open エラー
        /// </summary>
        public const int ERR_COMM_ERR_MWS_OPEN              = 80;

        /// <summary>
        /// mws not connect エラー
        /// </summary>
        public const int ERR_COMM_ERR_MWS_CNCT              = 81;

        /// <summary>
        /// mws read エラー
        /// </summary>
        public const int ERR_COMM_ERR_MWS_RCVE              = 82;

        /// <summary>
        /// mws write エラー
        /// </summary>
        public const int ERR_COMM_ERR_MWS_SEND              = 83;

        /// <summary>
        /// mws nack エラー
        /// </summary>
        public const int ERR_COMM_ERR_MWS_NAK               = 84;

        /// <summary>
        /// USBドライバのインストールに失敗
        /// </summary>
        public const int ERR_COMM_ERR_USB_OPEN              = 85;

        /// <summary>
        /// USBが接続されていない
        /// </summary>
        public const int ERR_COMM_ERR_USB_CONNECT           = 86;

        /// <summary>
        /// usb read エラー
        /// </summary>
        public const int ERR_COMM_ERR_USB_RECV              = 87;

        /// <summary>
        /// usb write エラー
        /// </summary>
        public const int ERR_COMM_ERR_USB_SEND              = 88;

        /// <summary>
        /// usb nack エラー
        /// </summary>
        public const int ERR_COMM_ERR_USB_NAK               = 89;

        /// <summary>
        /// 通信用dllが存在しない
        /// </summary>
        public const int ERR_COMM_NO_DLL					= 100;

        #endregion

        #region 変換処理

        #region XML <-> XElement/XDocument

        /// <summary>
        /// ファイルからXMLデータの読み込みでエラー
        /// </summary>
        public const int ERR_CONVERT_XML_LOAD = 100;

        /// <summary>
        /// XMLデータをファイルへ保存でエラー
        /// </summary>
        public const int ERR_CONVERT_XML_SAVE = 101;

        /// <summary>
        /// 登録対象以外のデータを無視（エラーではない）
        /// 例. FILEデータを渡したが、変換対象データはTABLEのみといったケース
        /// </summary>
        public const int ERR_CONVERT_XDOC_ECR_IGNORE = 102;

        #endregion

        #region XDocument <-> 構造体

        /// <summary>
        /// XDocumentから構造体データへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_XDOC_TO_FILE = 200;

        /// <summary>
        /// XDocumentからテーブルデータへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_XDOC_TO_TABLE = 201;

        /// <summary>
        /// 構造体データからXDocumentへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_FILE_TO_XDOC = 202;

        /// <summary>
        /// テーブルデータからXDocumentへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_TABLE_TO_XDOC = 203;

        #endregion

        #region CommonData <-> 構造体

        /// <summary>
        /// 構造体データからCommonDataへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_FILE_TO_COMMDATA = 300;

        /// <summary>
        /// テーブルデータからCommonDataへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_TABLE_TO_COMMDATA = 301;

        /// <summary>
        /// CommonDataから構造体データへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_COMMDATA_TO_FILE = 302;

        /// <summary>
        /// CommonDataからテーブルデータへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_COMMDATA_TO_TABLE = 303;

        #endregion

        #region CommonData <-> Fds/Dat

        /// <summary>
        /// CommonDataからFdsへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_COMMDATA_TO_FDS_SAVE = 400;

        /// <summary>
        /// CommonDataからDatへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_COMMDATA_TO_DAT_SAVE = 401;

        /// <summary>
        /// FdsからCommonDataへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_FDSBINARY_TO_COMMDATA_CREATE = 402;

        /// <summary>
        /// DatからCommonDataへの変換でエラー
        /// </summary>
        public const int ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE = 403;

        /// <summary>
        /// CommonDataからFdsバイナリを作成でエラー
        /// </summary>
        public const int ERR_CONVERT_FDS_TO_BINARY = 404;

        /// <summary>
        /// CommonDataからDatバイナリを作成でエラー
        /// </summary>
        public const int ERR_CONVERT_DAT_TO_BINARY = 405;

        #endregion

        #region NOTICE
        /// <summary>
        /// 不明なエラー
        /// </summary>
        public const int ERR_CONVERT_DAT_TO_FILE_UNKNOWN = 500;

        /// <summary>
        /// 不明なエラー
        /// </summary>
        public const int ERR_CONVERT_DAT_TO_TABLE_UNKNOWN = 500;
        #endregion

        #endregion

        #region その他処理

        /// <summary>
        /// 作業フォルダが不正
        /// </summary>
        public const int ERR_OTHER_WORK_FOLDER_INVALID = 100;

        /// <summary>
        /// ファイル番号が不正
        /// </summary>
        public const int ERR_OTHER_FILENO_INVALID = 101;

        /// <summary>
        /// ファイル名が不正
        /// </summary>
        public const int ERR_OTHER_FILENAME_INVALID = 102;

        /// <summary>
        /// ファイルが存在しない
        /// </summary>
        public const int ERR_OTHER_FILE_NOT_EXIST = 103;

        /// <summary>
        /// ジョブ通信の登録に失敗
        /// </summary>
        public const int ERR_OTHER_JOB_REGIST_FAILED = 200;

        /// <summary>
        /// 通信結果ファイルが存在しない
        /// </summary>
        public const int ERR_OTHER_COMM_OUTPUT_FILE_NOT_EXIST = 201;

        /// <summary>
        /// 不明なエラー
        /// </summary>
        public const int ERR_OTHER_UNKNOWN_ERROR = 300;

        /// <summary>
        /// 内部処理例外
        /// </summary>
        public const int ERR_OTHER_INTERNAL_EXCEPTION = 301;

        /// <summary>
        /// コマンド処理で内部エラー発生
        /// </summary>
        public const int ERR_OTHER_COMMAND_INTERNAL_ERROR = 302;

        #endregion
    }

    /// <summary>
    /// Register file numbers, each one byte.
    /// </summary>
    public static class DEF_FILE_NO
    {
        public const Byte DEPARTMENT                    = 1;    // 部門ファイル
        public const Byte PLU_EAN                       = 17;   // PLU/EAN ファイル
        public const Byte TRANSACTION                   = 49;   // 処理管理ファイル       
        public const Byte PLU_EAN_PGM_PICKUP            = 52;   // PLU/EAN(プログラム抜粋) ファイル
        public const Byte PLU_EAN_X_Z_PICKUP            = 54;   // PLU/EAN(リードオンリー抜粋) ファイル
        public const Byte CLERK_PRESET                  = 81;   // レジスタプリセットファイル
        public const Byte CLERK_TRANSACTION             = 82;   // レジスタ処理管理ファイル       
        public const Byte RESET_CLERK_TRANSACTION       = 83;   // リセットレジスタ処理管理ファイル
        public const Byte TOTAL_CLERK_TRANSACTION       = 84;   // 合計レジスタ処理管理ファイル
        public const Byte HOURLY                        = 97;   // 時別管理ファイル
        public const Byte DAILY_NET                     = 113;  // 個人別売上管理ファイル
        public const Byte GLU                           = 145;  // GLUファイル
        public const Byte EBILL_TEXT                    = 153;  // 電子レシート文言ファイル
        public const Byte EJ                            = 160;  // 電子ジャーナルファイル
        public const Byte LOGO_TEXT                     = 161;  // ロゴ文言ファイル
        public const Byte FUNCTION_TEXT                 = 162;  // ファンクション文言ファイル
        public const Byte CURRENCY_DESCRIPTOR_TEXT      = 166;  // 外貨記述子文言ファイル
        public const Byte SPRT_TEXT                     = 175;  // 割引文言ファイル
        public const Byte AUTO_KEY_TABLE                = 181;  // オートキーテーブルファイル
    }

    /// <summary>
    /// Table numbers all sit at 192 and above, above every file number listed, so one byte
    /// identifies either kind.
    /// </summary>
    public static class DEF_TABLE_NO
    {
        public const Byte SSR                   = 192;      // System Switch/Record
        public const Byte SERVICE_PARAMATER     = 193;      // サービスパラメータ設定
        public const Byte MANAGER               = 194;      // 管理者設定
        public const Byte CURRENT_GT            = 196;      // カレントGT情報
        public const Byte CURRENT_Z_COUNTER     = 200;      // カレントZ1/Z2情報
        public const Byte TRAINING_CLERK        = 201;      // トレーニングクラーク設定
        public const Byte TRAINING_CLERK_TEXT   = 202;      // トレーニングクラーク文字列
        public const Byte DATE_TIME             = 208;      // 日付

        public const Byte OPTIONAL              = 209;      // オプション設定
        public const Byte TAX                   = 214;      // 税設定
        public const Byte TAXQTY                = 215;      // 税累計
        public const Byte FUNCTION              = 216;      // ファンクション設定

        public const Byte SCANNER_PRESET        = 218;      // バーコードスキャナー設定
        public const Byte CONTROL_UNIT_PRESET   = 219;      // コントロールユニット設定
        public const Byte SUPERVISOR_MODE       = 221;      // スーパーバイザーモード設定
        public const Byte CURRENCY_SYMBOL       = 225;      // 通貨記述子

        public const Byte NON_PLU_FORMAT        = 232;      // ノンPLU設定
        public const Byte VAT_ID                = 234;      // VAT ID設定
        public const Byte THERMAL_LOGO_1        = 238;      // サーマルプリンター印字可能設定
        public const Byte THERMAL_LOGO_2        = 239;      // サーマルプリンター拡大縮小比設定
        public const Byte EFT                   = 242;      // EFT設定
        public const Byte LOGICAL_DEVICES       = 247;      // 論理デバイス設定
        public const Byte SERVICE_SECRET        = 251;      // サービスシークレット
        public const Byte VERSION               = 254;      // バージョン情報
    }

    /// <summary>
    /// エラーメッセージ定数(内部管理)
    /// </summary>
    internal static class MSG_ECR_ERROR
    {
        #region 通信処理

        /// <summary>
        /// 正常に終了
        /// </summary>
        public const string MSG_ERR_COMM_NORMAL					= "Normal end";

        /// <summary>
        /// FDSファイルアクセス時のエラー発生
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_FDS_FILE		= "FDS file access error";

        /// <summary>
        /// ASCIIファイルアクセス時のエラー発生
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_ASC_FILE		= "TEXT file access error";

        /// <summary>
        /// Fdsの情報がデータと異なる
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_DATA_CNV1		= "Text - Binary exchange error";

        /// <summary>
        /// プロトコル通りに通信できず
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_SEQ			= "Protocol error";

        /// <summary>
        /// FDSパケットのフォーマットが異なる
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_HTXT			= "FDS packet data error";

        /// <summary>
        /// ポート入出力エラー(DSR信号OFF)
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_DSR			= "DSR signal off error";

        /// <summary>
        /// ポート入出力エラー(DCD信号OFF)
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_DOF			= "DCD signal off error";

        /// <summary>
        /// ポート入出力エラー(DCD信号ON)
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_DON			= "DCD signal on error";

        /// <summary>
        /// ポート入出力エラー(CTS信号OFF)
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_CTS			= "CTS signal off error";

        /// <summary>
        /// ラインに接続されていない
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_CNNCT			= "Not Connected";

        /// <summary>
        /// 異常終了(通信中止)
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_BLK			= "Communication canceled";

        /// <summary>
        /// EOT受信
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_EOT			= "EOT was received";

        /// <summary>
        /// 再送オーバー
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_OVR			= "Retry over error";

        /// <summary>
        /// ラインが応答しない
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_TIM			= "Time out error";

        /// <summary>
        /// ラインに接続されていない
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_OFF			= "Line Not Connected";

        /// <summary>
        /// ラインが接続中
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_CNE			= "Already Connected";

        /// <summary>
        /// プログラム異常
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_BUG			= "Program error";

        /// <summary>
        /// メモリーが確保出来ない
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_MALLOC		    = "Memory allocate error";

        /// <summary>
        /// MWS 通信エラー
        /// </summary>  
        public const string MSG_ERR_COMM_MSG_ERR_MWS_OPEN       = "mws open error ";
        /// <summary>
        /// The MWS messages follow the order of codes 81 to 84.
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_MWS_CNCT       = "mws Not Connected";
        public const string MSG_ERR_COMM_MSG_ERR_MWS_RCVE       = "mws receive error";
        public const string MSG_ERR_COMM_MSG_ERR_MWS_SEND       = "mws send error";
        public const string MSG_ERR_COMM_MSG_ERR_MWS_NAK        = "mws nak error";

        /// <summary>
        /// USB 通信エラー
        /// </summary>  
        public const string MSG_ERR_COMM_MSG_ERR_USB_OPEN       = "usb open error";
        /// <summary>
        /// The USB messages follow the order of codes 86 to 89.
        /// </summary>
        public const string MSG_ERR_COMM_MSG_ERR_USB_CONNECT    = "usb not Connected";
        public const string MSG_ERR_COMM_MSG_ERR_USB_RECV       = "usb receive error";
        public const string MSG_ERR_COMM_MSG_ERR_USB_SEND       = "usb send error";
        public const string MSG_ERR_COMM_MSG_ERR_USB_NAK        = "usb nak error";

        /// <summary>
        /// 通信用dllが存在しない
        /// </summary>
        public const string MSG_ERR_COMM_NO_DLL					= "No Communication DLL";


        #endregion

        #region 変換処理

        #region XML <-> XElement/XDocument

        /// <summary>
        /// ファイルからXMLデータの読み込みでエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_XML_LOAD = "xml load error";

        /// <summary>
        /// XMLデータをファイルへ保存でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_XML_SAVE = "xml save error";

        /// <summary>
        /// 登録対象以外のデータを無視
        /// </summary>
        public const string MSG_ERR_CONVERT_XDOC_ECR_IGNORE = "xdoc invalid";

        #endregion

        #region XDocument <-> 構造体

        /// <summary>
        /// XDocumentから構造体データへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_XDOC_TO_FILE = "convert xdoc to FILE data error";

        /// <summary>
        /// XDocumentからテーブルデータへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_XDOC_TO_TABLE = "convert xdoc to TABLE data error";

        /// <summary>
        /// 構造体データからXDocumentへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_FILE_TO_XDOC = "convert FILE data to xdoc error";

        /// <summary>
        /// テーブルデータからXDocumentへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_TABLE_TO_XDOC = "convert TABLE data to xdoc error";

        #endregion

        #region CommonData <-> 構造体

        /// <summary>
        /// 構造体データからCommonDataへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_FILE_TO_COMMDATA = "convert FILE data to common data error";

        /// <summary>
        /// テーブルデータからCommonDataへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_TABLE_TO_COMMDATA = "convert TABLE data to common data error";

        /// <summary>
        /// CommonDataから構造体データへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_COMMDATA_TO_FILE = "convert common data to FILE data error";

        /// <summary>
        /// CommonDataからテーブルデータへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_COMMDATA_TO_TABLE = "convert common data to TABLE data error";

        #endregion

        #region CommonData <-> Fds/Dat

        /// <summary>
        /// CommonDataからFdsへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_COMMDATA_TO_FDS_SAVE = "convert common data to Fds file error";

        /// <summary>
        /// CommonDataからDatへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_COMMDATA_TO_DAT_SAVE = "convert common data to Dat file error";

        /// <summary>
        /// FdsからCommonDataへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_FDSBINARY_TO_COMMDATA_CREATE = "convert Fds data to common data error";

        /// <summary>
        /// DatからCommonDataへの変換でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_DATBINARY_TO_COMMDATA_CREATE = "convert Dat data to common data error";

        /// <summary>
        /// CommonDataからFdsバイナリを作成でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_FDS_TO_BINARY = "convert Fds data to binary data error";

        /// <summary>
        /// CommonDataからDatバイナリを作成でエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_DAT_TO_BINARY = "convert Dat data to binary data error";

        /// <summary>
        /// 不明なエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_DAT_TO_FILE_UNKNOWN = "convert Dat to FILE data unknown error";

        /// <summary>
        /// 不明なエラー
        /// </summary>
        public const string MSG_ERR_CONVERT_DAT_TO_TABLE_UNKNOWN = "convert Dat to TABLE data unknown error";
        #endregion

        #endregion

        #region その他処理

        /// <summary>
        /// 作業フォルダが不正
        /// </summary>
        public const string MSG_ERR_OTHER_WORK_FOLDER_INVALID = "work folder invalid";

        /// <summary>
        /// ファイル番号が不正
        /// </summary>
        public const string MSG_ERR_OTHER_FILENO_INVALID = "file no ivalid";

        /// <summary>
        /// ファイル名が不正
        /// </summary>
        public const string MSG_OTHER_FILENAME_INVALID = "file name invalid";

        /// <summary>
        /// ファイルが存在しない
        /// </summary>
        public const string MSG_ERR_OTHER_FILE_NOT_EXIST = "file not exist";

        /// <summary>
        /// ジョブ通信の登録に失敗
        /// </summary>
        public const string MSG_ERR_OTHER_JOB_REGIST_FAILED = "job command regist failed";

        /// <summary>
        /// 通信結果ファイルが存在しない
        /// </summary>
        public const string MSG_ERR_OTHER_COMM_OUTPUT_FILE_NOT_EXIST = "communication create file not exist";

        /// <summary>
        /// 不明なエラー
        /// </summary>
        public const string MSG_ERR_OTHER_UNKNOWN_ERROR = "unknown error";

        /// <summary>
        /// 内部処理例外
        /// </summary>
        public const string MSG_ERR_OTHER_INTERNAL_EXCEPTION = "internal exception";

        /// <summary>
        /// コマンド処理で内部エラー発生
        /// </summary>
        public const string MSG_ERR_OTHER_COMMAND_INTERNAL_ERROR = "command internal error";

        #endregion
    }
}
