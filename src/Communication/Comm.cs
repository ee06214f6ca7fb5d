using System;
using System.Windows.Forms;

namespace EcrDataCtrl.Communication
{
	/// <summary>
	/// Carries no arguments; the caller only learns that the event happened.
	/// </summary>
	internal delegate void NotifyDelegate();

    /// <summary>
    /// ローカル通信の通信状態
    /// </summary>
    [Flags]
    public enum ELMidResult
    {
        /// <summary>
        /// Values match the ERR_COMM_* codes one for one, so a result can be cast straight to an
        /// error code. The Flags attribute does not fit these values, because they are plain codes
        /// and not bits.
        /// </summary>
        NORMAL          = 0,    // 正常に終了
        ERR_FDS_FILE    = 3,    // FDSファイルアクセス時のエラー発生
        ERR_ASC_FILE    = 4,    // ASCIIファイルアクセス時のエラー発生
        ERR_DATA_CNV1   = 11,   // Fdsの情報がデータと異なる
        ERR_SEQ         = 21,   // プロトコル通りに通信できず
        ERR_HTXT        = 23,   // FDSパケットのフォーマットが異なる
        ERR_DSR         = 31,   // ポート入出力エラー(DSR信号OFF)
        ERR_DOF         = 32,   // ポート入出力エラー(DCD信号OFF)
        ERR_DON         = 33,   // ポート入出力エラー(DCD信号ON)
        ERR_CTS         = 34,   // ポート入出力エラー(CTS信号OFF)
        ERR_CNNCT       = 35,   // ラインに接続されていない
        ERR_BLK         = 36,   // 異常終了(通信中止)
        ERR_EOT         = 37,   // EOT受信
        ERR_OVR         = 38,   // 再送オーバー
        ERR_TIM         = 39,   // ラインが応答しない
        ERR_OFF         = 40,   // ラインに接続されていない
        ERR_CNE         = 41,   // ラインが接続中
        ERR_BUG         = 50,   // プログラム異常
        ERR_MALLOC      = 55,   // メモリーが確保出来ない
        ERR_MWS_OPEN    = 80,   // mws open エラー
        ERR_MWS_CNCT    = 81,   // mws not connect エラー
        ERR_MWS_RCVE    = 82,   // mws read エラー
        ERR_MWS_SEND    = 83,   // mws write エラー
        ERR_MWS_NAK     = 84,   // mws nack エラー
        ERR_USB_OPEN    = 85,   // usb open エラー
        ERR_USB_CONNECT = 86,   // usb not connect エラー
        ERR_USB_RECV    = 87,   // usb read エラー
        ERR_USB_SEND    = 88,   // usb write エラー
        ERR_USB_NAK     = 89,   // usb nack エラー
        NO_DLL          = 100,  // 通信用dllが存在しない
    }

    /// <summary>
    /// Parameter selectors; the MWS-suffixed ones only take effect on MWS or USB lines.
    /// </summary>
    public enum ELMidParam
    {
        SET_FDS_TIMEOUT                 = 0,    // ＦＤＳ回線の回線断検出用時間
        SET_DAT_TIMEOUT                 = 1,    // ＤＡＴ回線の回線断検出用時間
        SET_RCV_TIMEOUT                 = 2,    // 回線接続後、回線上でのタイムアウト値を設定
        SET_RETRY_COUNT                 = 3,    // 失敗時の再送回数を設定
        SET_RESEND_INTERVAL             = 4,    // リトライ時のインターバルを設定
        SET_TEXT_RCV_TIMEOUT	        = 5,	// 回線接続後、受信データ中のキャラクタ間のタイムアウト値を設定
        SET_IDENQ_RETRY_COUNT	        = 6,	// 回線接続失敗時の再送回数を設定
        SET_IDENQ_RESEND_INTERVAL	    = 7,	// 回線接続失敗時のリトライ間隔を設定
        SET_TCP_PORT_NO                 = 8,    // Ethernet通信用の TCP/IP のポート番号
        SET_RCV_TIMEOUT_MWS             = 9,    // mws/usb受信タイムアウト	MWS/USB 接続時のみ有効
        SET_RETRY_COUNT_MWS             = 10,   // mws/usb失敗時の再送回数	MWS/USB 接続時のみ有効
        SET_RESEND_INTERVAL_MWS         = 11,   // mws/usbリトライ時のインターバル	MWS/USB 接続時のみ有効
    }

    /// <summary>
    /// 通信速度
    /// </summary>
    public enum ELMidBaudrate
    {
        /// <summary>
        /// Each member's value is the speed in bits per second, so it can be used as the rate
        /// directly.
        /// </summary>
        BAUD_RATE_2400      = 2400,		// 2400bps
        BAUD_RATE_4800      = 4800,		// 4800bps
        BAUD_RATE_9600      = 9600,		// 9600bps
        BAUD_RATE_19200     = 19200,	// 19200bps
        BAUD_RATE_38400     = 38400,	// 38400bps
        BAUD_RATE_57600     = 57600,	// 57600bps
        BAUD_RATE_115200    = 115200,	// 115200bps
    }

    /// <summary>
    /// 通信あるいは回線タイプ
    /// </summary>
    public enum ELMidDuplex
    {
        /// <summary>
        /// HALF is 0, so a zero-initialized setting means half duplex.
        /// </summary>
        FULL		        = 1,        // フル
        HALF		        = 0,        // ハーフ
        NON_FLOW            = 2,        // フロー制御なし
    }

	/// <summary>
	/// キャンセルを指示する為のインターフェース
	/// </summary>
	interface ICommCancelForm
	{
		/// <summary>
		/// Calls for showing communication messages and register packets on the cancel form.
		/// </summary>
		void clearCommMsgBoard();
		void addCommMsgBoard(string message);
		void clearEcrPacketBoard();
		void addEcrPacketBoard(string message);
	}

	/// <summary>
	/// ローカル通信での出力メッセージ通知用デリゲート
	/// </summary>
	/// <param name="message"></param>
	internal delegate void NotifyOutputMessageDelegate(string message);

	/// <summary>
	/// ジョブ通信時の通信完了通知用デリゲート
	/// </summary>
	internal delegate void NotifyJobCommunicationDelegate();
}
