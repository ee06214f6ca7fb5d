/*
 * Holds the outcome of one ECR operation as a source category, a numeric code, a message looked up
 * from a dictionary, and a separate developer message. The static dictionaries are filled by
 * initErrorDictionary. setError and the constructor with arguments then take the message from the
 * dictionary that matches the source, and fall back to an empty string when no entry is found.
 * isError, isSuccess and isCommunicationCancel classify an instance only by its source and never
 * look at the code. shallowCopy gives callers an independent copy of all four fields.
 */
#region using句

using System;
using System.Collections.Generic;

#endregion

namespace EcrDataCtrl
{
    /// <summary>
    /// ECR通信エラー情報
    /// </summary>
    public class EcrError
    {
        /// <summary>
        /// エラーソース種別
        /// <list>
        /// <item>unknown: unknown</item>
        /// <item>success: success</item>
        /// <item>communication: communication</item>
        /// <item>convert: convert</item>
        /// <item>sdcard: sdcard</item>
        /// <item>communicationCancel: communicationCancel</item>
        /// <item>other: other</item>
        /// </list>
        /// </summary>
        public enum ErrorSource
        {
            /// <summary>
            /// isError counts only communication, convert, sdcard and other as errors; unknown is
            /// the state of an instance built with the parameterless constructor.
            /// </summary>
            unknown,
            success,
            communication,
            convert,
            sdcard,
            communicationCancel,
            other
        }

        /// <summary>
        /// 変換エラーコード (convert dictionary)
        /// </summary>
        internal static class ErrCode
        {
            /// <summary>
            /// Each code is a key into the convert dictionary. Several names share one value (three
            /// names use 200, for example), and those names then resolve to the same message.
            /// </summary>
            internal const int convert_XDocument_Load_Exception = 100;
            internal const int convert_xDoc_Save_Exception = 101;
            internal const int convert_XDocument_Xml_ignore = 102;
            internal const int conv_FileDataMgr_XmlToAppFile_EcrFormatException = 200;
            internal const int conv_xmlfileToApplicationFile_appFile_null = 200;
            internal const int conv_xmlfileToApplicationFile_EcrFormatException = 200;
            internal const int conv_TableDataMgr_ConvXmlToApp_EcrFormatException = 201;
            internal const int conv_xmlfileToApplicationTable_appTable_null = 201;
            internal const int conv_xmlfileToApplicationTable_EcrFormatException = 201;
            internal const int convert_FileDataMgr_AppFileToXml_EcrFormatException = 202;
            internal const int convert_TableDataMgr_ConvAppToXml_EcrFormatException = 203;
            internal const int convert_tempFileIF_AppFileToComm_EcrFormatException = 300;
            internal const int convert_temptableIF_AppFileToComm_EcrFormatException = 301;
            internal const int conv_FileDataMgr_CommToAppFile_EcrFormatException = 302;
            internal const int conv_TableDataMgr_ConvCommToApp_EcrFormatException = 303;
            internal const int convert_FileIF_writeByteToFile_IOException = 400;
            internal const int convert_FileIF_writeTableByteToFile_IOException = 401;
            internal const int FileIF_Create_Fds_EcrFormatException = 402;
            internal const int conv_Dat_Create_EcrFormatException = 403;
            internal const int conv_Dat_Exception = 403;
            internal const int FileIF_readFileToByte_byteFds_null = 404;
            internal const int FileIF_readFileToByte_byteDat_null = 405;
            internal const int ConvFormatUtil_datfileToApplicationFile_Exception = 500;
        }

        // エラー辞書
        private static Dictionary<int, String> _errorCommDictionary;
        /// <summary>
        /// There is one static table per error source, shared by every instance; each stays null
        /// until initErrorDictionary runs.
        /// </summary>
        private static Dictionary<int, String> _errorConvertDictionary;
        private static Dictionary<int, String> _errorOtherDictionary;
        private static Dictionary<int, String> _errorSdCardDictionary;

        // エラーソース
        private ErrorSource _errSource;
        // エラーコード
        private int _errCode;
        // エラーメッセージ
        private String _errString;
        // エラーメッセージ開発者用
        private String _errStringForDeveloper;

        #region constructor

        /// <summary>
        /// Starts in the unknown state, so isError, isSuccess and isCommunicationCancel all return
        /// false. The developer message stays null until a setter runs.
        /// </summary>
        internal EcrError()
        {
            _errSource = ErrorSource.unknown;
            _errCode = 0;
            _errString = "";
        }

        /// <summary>
        /// Goes through setError, so errString becomes the developer message and the displayed
        /// message comes from the dictionary; without initialised dictionaries that displayed
        /// message is empty.
        /// </summary>
        internal EcrError(ErrorSource errSource, int errCode, String errString)
        {
            setError(errSource, errCode, errString);
        }

        #endregion

        #region publicプロパティ

        /// <summary>
        /// エラーソース
        /// </summary>
        public ErrorSource errSource { get { return _errSource; } }
        /// <summary>
        /// エラーコード
        /// </summary>
        public int errCode { get { return _errCode; } }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public String errString { get { return _errString; } }
        /// <summary>
        /// エラーメッセージ（開発者用）
        /// </summary>
        public String errStringForDeveloper { get { return _errStringForDeveloper; } }

        #endregion

        #region publicメソッド

        /// <summary>
        /// エラー判定
        /// </summary>
        /// <returns>エラー</returns>
        public bool isError()
        {
            bool bRes = false;
            // Example: after setCommunicationCancel, this returns false and isSuccess also returns
            // false; unknown and success fall through to false here too.
            switch (_errSource)
            {
                case ErrorSource.communication:
                case ErrorSource.convert:
                case ErrorSource.sdcard:
                case ErrorSource.other:
                    bRes = true;
                    break;
            }
            return bRes;
        }

        /// <summary>
        /// 正常判定
        /// </summary>
        /// <returns>正常</returns>
        public bool isSuccess()
        {
            bool bRes = false;

            // Only the success source counts, so a default-constructed instance in the unknown
            // state is not a success.
            switch (_errSource)
            {
                case ErrorSource.success:
                    bRes = true;
                    break;

                default:
                    bRes = false;
                    break;
            }

            return bRes;
        }

        /// <summary>
        /// 通信中断判定
        /// </summary>
        /// <returns>中断</returns>
        public bool isCommunicationCancel()
        {
            bool bRes = false;

            switch (_errSource)
            {
                case ErrorSource.communicationCancel:
                    bRes = true;
                    break;
            }

            return bRes;
        }

        /// <summary>
        /// 文字列変換
        /// </summary>
        /// <returns>変換後文字列</returns>
        public override string ToString()
        {
            // The {0:D} format needs the integer cast, so convert prints as 3. The developer
            // message is printed under a second errString label.
            string sRes = string.Format("EcrError errSource={0:D} / errCode={1:D} / errString={2} / errString={3}",
                (int)errSource, errCode, errString, _errStringForDeveloper);
            return sRes;
        }

        #endregion

        #region internalメソッド

        /// <summary>
        /// エラー情報設定
        /// </summary>
        /// <param name="errSource">エラーソース</param>
        /// <param name="errCode">エラーコード</param>
        /// <param name="errStringForDeveloper">エラーメッセージ(機械用)</param>
        internal void setError(ErrorSource errSource, int errCode, String errStringForDeveloper)
        {
            // The displayed message always comes from the dictionary for the pair of source and
            // code, while the caller's text goes only to the developer field. For example,
            // (convert, 201, "x") gives errString "convert xdoc to TABLE data error".
            _errSource = errSource;
            _errCode = errCode;
            _errString = getDictionaryMessage(errSource, errCode);
            _errStringForDeveloper = errStringForDeveloper;
        }

        /// <summary>
        /// エラー情報設定
        /// </summary>
        /// <param name="errSource">エラーソース</param>
        /// <param name="errCode">エラーコード</param>
        internal void setError(ErrorSource errSource, int errCode)
        {
            // With no caller text, the developer message is set to the same dictionary message, so
            // both strings match.
            _errSource = errSource;
            _errCode = errCode;
            _errString = getDictionaryMessage(errSource, errCode);
            _errStringForDeveloper = _errString;
        }

        /// <summary>
        /// 正常終了情報設定
        /// </summary>
        internal void setSuccess()
        {
            // Code 0 and empty messages form the neutral payload; only the source tells success
            // apart from cancel.
            _errSource = ErrorSource.success;
            _errCode = 0;
            _errString = "";
            _errStringForDeveloper = "";
        }

        /// <summary>
        /// 中断情報設定
        /// </summary>
        internal void setCommunicationCancel()
        {
            // Same payload as setSuccess; isCommunicationCancel detects this state only through
            // the communicationCancel source.
            _errSource = ErrorSource.communicationCancel;
            _errCode = 0;
            _errString = "";
            _errStringForDeveloper = "";
        }

        /// <summary>
        /// エラー情報複製
        /// </summary>
        /// <param name="other">複製元エラー情報</param>
        internal void shallowCopy(EcrError other)
        {
            // Copies all four fields, the private strings included, so later setter calls on
            // either object do not affect the other. A null other throws NullReferenceException.
            _errSource = other.errSource;
            _errCode = other.errCode;
            _errString = other._errString;
            _errStringForDeveloper = other._errStringForDeveloper;
        }

        #endregion

        #region エラー辞書

        /// <summary>
        /// エラー辞書初期化
        /// </summary>
        public static void initErrorDictionary()
        {
            // New dictionaries are built on every call, so calling it again rebuilds the tables
            // instead of hitting the duplicate-key ArgumentException that Add would raise on
            // existing tables.
            _errorCommDictionary = new Dictionary<int, string>();
            _errorConvertDictionary = new Dictionary<int, string>();
            _errorOtherDictionary = new Dictionary<int, string>();
            // The sdcard dictionary is created but never filled here, so every sdcard lookup falls
            // into the catch and yields an empty message.
            _errorSdCardDictionary = new Dictionary<int, string>();

            // Communication codes. 0 maps to "Normal end", so (communication, 0) still gets a
            // message even though that source counts as an error.
            _errorCommDictionary.Add(0, "Normal end");
            _errorCommDictionary.Add(3, "FDS file access error");
            _errorCommDictionary.Add(4, "TEXT file access error");
            _errorCommDictionary.Add(11, "Text - Binary exchange error");
            _errorCommDictionary.Add(21, "Protocol error");
            _errorCommDictionary.Add(23, "FDS packet data error");
            _errorCommDictionary.Add(31, "DSR signal off error");
            _errorCommDictionary.Add(32, "DCD signal off error");
            _errorCommDictionary.Add(33, "DCD signal on error");
            _errorCommDictionary.Add(34, "CTS signal off error");
            _errorCommDictionary.Add(35, "Not Connected");
            _errorCommDictionary.Add(36, "Communication canceled");
            _errorCommDictionary.Add(37, "EOT was received");
            _errorCommDictionary.Add(38, "Retry over error");
            _errorCommDictionary.Add(39, "Time out error");
            _errorCommDictionary.Add(40, "Line Not Connected");
            _errorCommDictionary.Add(41, "Already Connected");
            _errorCommDictionary.Add(50, "Program error");
            _errorCommDictionary.Add(55, "Memory allocate error");
            _errorCommDictionary.Add(80, "mws open error ");
            _errorCommDictionary.Add(81, "mws Not Connected");
            _errorCommDictionary.Add(82, "mws receive error");
            _errorCommDictionary.Add(83, "mws send error");
            _errorCommDictionary.Add(84, "mws nak error");
            _errorCommDictionary.Add(85, "usb open error");
            _errorCommDictionary.Add(86, "usb not Connected");
            _errorCommDictionary.Add(87, "usb receive error");
            _errorCommDictionary.Add(88, "usb send error");
            _errorCommDictionary.Add(89, "usb nak error");
            _errorCommDictionary.Add(100, "No Communication DLL");

            // These keys are the values used by the ErrCode constants above.
            _errorConvertDictionary.Add(100, "xml load error");
            _errorConvertDictionary.Add(101, "xml save error");
            _errorConvertDictionary.Add(102, "xdoc invalid");
            _errorConvertDictionary.Add(200, "convert xdoc to FILE data error");
            _errorConvertDictionary.Add(201, "convert xdoc to TABLE data error");
            _errorConvertDictionary.Add(202, "convert FILE data to xdoc error");
            _errorConvertDictionary.Add(203, "convert TABLE data to xdoc error");
            _errorConvertDictionary.Add(300, "convert FILE data to common data error");
            _errorConvertDictionary.Add(301, "convert TABLE data to common data error");
            _errorConvertDictionary.Add(302, "convert common data to FILE data error");
            _errorConvertDictionary.Add(303, "convert common data to TABLE data error");
            _errorConvertDictionary.Add(400, "convert common data to Fds file error");
            _errorConvertDictionary.Add(401, "convert common data to Dat file error");
            _errorConvertDictionary.Add(402, "convert Fds data to common data error");
            _errorConvertDictionary.Add(403, "convert Dat data to common data error");
            _errorConvertDictionary.Add(404, "convert Fds data to binary data error");
            _errorConvertDictionary.Add(405, "convert Dat data to binary data error");
            _errorConvertDictionary.Add(500, "convert Dat to FILE data unknown error");

            _errorOtherDictionary.Add(100, "work folder invalid");
            _errorOtherDictionary.Add(101, "file no ivalid");
            _errorOtherDictionary.Add(102, "file name invalid");
            _errorOtherDictionary.Add(103, "file not exist");
            _errorOtherDictionary.Add(200, "job command regist failed");
            _errorOtherDictionary.Add(300, "unknown error");
            _errorOtherDictionary.Add(301, "internal exception");
            _errorOtherDictionary.Add(302, "command internal error");
            
            // Code 201 is added after 302; dictionary lookup does not depend on insertion order.
            _errorOtherDictionary.Add(201, "communication create file not exist");
        }

        /// <summary>
        /// エラー辞書取得
        /// </summary>
        /// <param name="source">異常ソース</param>
        /// <param name="code">異常コード</param>
        private string getDictionaryMessage(ErrorSource source, int code)
        {
            // Sources with no dictionary (unknown, success, communicationCancel) match no branch
            // and keep the empty string.
            string sRes = "";

            // The bare catch turns both a missing key (KeyNotFoundException) and a dictionary that
            // was never initialised (null field) into an empty message instead of an exception.
            // For example, (other, 999) returns "".
            try
            {
                if (source == ErrorSource.convert)
                {
                    sRes = _errorConvertDictionary[code];
                }
                else if (source == ErrorSource.communication)
                {
                    sRes = _errorCommDictionary[code];
                }
                else if (source == ErrorSource.other)
                {
                    sRes = _errorOtherDictionary[code];
                }
                else if (source == ErrorSource.sdcard)
                {
                    sRes = _errorSdCardDictionary[code];
                }
            }
            catch
            { }

            return sRes;
        }

        #endregion
    }
}
