/*
 * Wraps the exported functions of ELMid.dll in static methods that log each call, cast the native
 * Int32 return code to ELMidResult and turn any exception from the native call into a return value
 * instead of throwing it. Init, Open, OpenUsb, Close, Translate, TranslateExt and Cancel report an
 * exception as ELMidResult.NO_DLL. GetParam reports it as 0, SetParam as -1, and Finalize only
 * logs it. The native initialize function is documented as the call to make before anything else;
 * a port is then opened over RS232C or USB before translating, and Close and Finalize tear things
 * down. GetErrorMessage turns any result into a resource message for display.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace EcrDataCtrl.Communication
{
    /// <summary>
    /// EditLinkMidDLL Managed Wrapper
    /// </summary>
    internal static class ELMid
    {
        /// <summary>
        /// Dll内部情報を初期化
        /// <para>なにか実行する前に呼び出して</para>
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Initialize")]
        private static extern Int32 EL_IF_Initialize();

        /// <summary>
        /// RS232Cでオープン
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Open_RS")]
        private static extern Int32 EL_IF_Open_RS(Int32 term_no, Int32 port_no, Int32 baudrate, Int32 duplex);

        /// <summary>
        /// ポートを閉じる
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Close")]
        private static extern Int32 EL_IF_Close();

        /// <summary>
        /// データ変換(FDS->RECPT or RECPT->FDS)を開始する
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Translate")]
        private static extern Int32 EL_IF_Translate(string param_packet, string file_path);

        /// <summary>
        /// データ変換(FDS->RECPT or RECPT->FDS)を開始する
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_TranslateExt")]
        private static extern Int32 EL_IF_TranslateExt(string param_packet, string fds_file_path, string dat_file_path);

        /// <summary>
        /// キャンセルする
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Cancel")]
        private static extern Int32 EL_IF_Cancel();

        /// <summary>
        /// パラメータを取得する
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_GetParam")]
        private static extern Int32 EL_IF_GetParam(Int32 index);

        /// <summary>
        /// パラメータを設定する
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_SetParam")]
        private static extern Int32 EL_IF_SetParam(Int32 index, Int32 val);

        /// <summary>
        /// USBでオープン
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Open_USB")]
        private static extern Int32 EL_IF_Open_USB(string dev_name);

        /// <summary>
        /// Dll内部情報をリセット
        /// </summary>
        [DllImport("ELMid.dll", EntryPoint = "EL_IF_Finalize")]
        private static extern Int32 EL_IF_Finalize();

        #region インターフェースメソッド群

        /// <summary>
        /// ライブラリ初期化
        /// </summary>
        public static ELMidResult Init()
        {
            // Holds the raw native code; the cast below does no range check, so a code that has no
            // ELMidResult member passes through as is and GetErrorMessage returns "" for it.
            Int32 result;

            try
            {
                result = EL_IF_Initialize();
                return (ELMidResult)result;
            }
            catch (Exception e)
            {
                // Any exception, such as the DLL or its entry point failing to load, is logged and
                // reported as NO_DLL, so callers handle a single result type.
                string log = string.Format("EL_IF_Initialize Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return ELMidResult.NO_DLL;
            }
        }

        /// <summary>
        /// 接続
        /// </summary>
        public static ELMidResult Open(Int32 term_no, Int32 port_no, ELMidBaudrate baudrate, ELMidDuplex duplex)
        {
            // Translates the enum into the index the native open call expects, for example
            // BAUD_RATE_9600 becomes 2 and BAUD_RATE_115200 becomes 6; the table is rebuilt on
            // every call.
            Dictionary<ELMidBaudrate, Int32> baudRateDictionary = new Dictionary<ELMidBaudrate, Int32>();
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_2400, 0);
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_4800, 1);
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_9600, 2);
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_19200, 3);
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_38400, 4);
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_57600, 5);
            baudRateDictionary.Add(ELMidBaudrate.BAUD_RATE_115200, 6);

            // The dictionary lookups sit inside the try, so a baudrate value missing from the
            // table raises KeyNotFoundException and returns NO_DLL, just like a load failure.
            try
            {
                // The logged "baudRateString" is the native index (2 for 9600), not the rate
                // itself, and duplex is logged as its numeric enum value.
                string log = string.Format("term_no={0},port_no={1},baudRateString={2},duplex={3}",
                    term_no, port_no, baudRateDictionary[baudrate], (int)duplex);
                Logger.WriteDebug(log);

                // duplex is passed as the numeric value of its enum, so the ELMidDuplex members
                // must carry the numbers the native side expects.
                ELMidResult result = (ELMidResult)EL_IF_Open_RS(term_no, port_no, baudRateDictionary[baudrate], (Int32)duplex);
                return result;
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_Open_RS Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return ELMidResult.NO_DLL;
            }
        }

        /// <summary>
        /// 接続(USB)
        /// </summary>
        /// <param name="device_name">デバイス名</param>
        public static ELMidResult OpenUsb(string device_name)
        {
            try
            {
                // string.Format writes a null device_name as an empty string, so the log cannot
                // tell null apart from "".
                string log = string.Format("USB device_name={0}", device_name);
                Logger.WriteDebug(log);

                ELMidResult result = (ELMidResult)EL_IF_Open_USB(device_name);
                return result;
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_Open_USB Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return ELMidResult.NO_DLL;
            }
        }

        /// <summary>
        /// 切断
        /// </summary>
        public static ELMidResult Close()
        {
            Int32 result;
            try
            {
                result = EL_IF_Close();
                return (ELMidResult)result;
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_Close Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return ELMidResult.NO_DLL;
            }
        }

        /// <summary>
        /// 変換処理
        /// </summary>
        public static ELMidResult Translate(string param_packet, string file_path)
        {
            // An exception is logged and falls through, so the initial NO_DLL is returned.
            Int32 result = (Int32)ELMidResult.NO_DLL;
            try
            {
                string log = string.Format("EL_IF_Translate:param_packet={0},file_path={1}", param_packet, file_path);
                Logger.WriteDebug(log);

                // None of the imports sets a CharSet, so string arguments such as the packet and
                // paths are marshalled with the default ANSI conversion.
                result = EL_IF_Translate(param_packet, file_path);
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_Translate Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
            }

            return (ELMidResult)result;
        }

        /// <summary>
        /// 変換処理
        /// </summary>
        public static ELMidResult TranslateExt(string param_packet, string fds_file_path, string dat_file_path)
        {
            try
            {
                string log = string.Format("EL_IF_TranslateExt:param_packet={0},fds_file_path={1},dat_file_path={2}",
                    param_packet, fds_file_path, dat_file_path);
                Logger.WriteDebug(log);

                // Same result contract as Translate, but an exception returns NO_DLL from inside
                // the catch.
                ELMidResult result = (ELMidResult)EL_IF_TranslateExt(param_packet, fds_file_path, dat_file_path);
                return result;
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_TranslateExt Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return ELMidResult.NO_DLL;
            }
        }

        /// <summary>
        /// 処理キャンセル
        /// </summary>
        public static ELMidResult Cancel()
        {
            try
            {
                // The request is logged before the native call, so a cancel attempt shows in the
                // log even when the call throws.
                string log = "EL_IF_Cancel";
                Logger.WriteDebug(log);

                ELMidResult result = (ELMidResult)EL_IF_Cancel();
                return result;
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_Cancel Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return ELMidResult.NO_DLL;
            }
        }

        /// <summary>
        /// パラメータを取得する
        /// </summary>
        public static Int32 GetParam(ELMidParam index)
        {
            try
            {
                // A failed call returns 0, which callers cannot tell apart from a real parameter
                // value of 0; the log keeps the cause.
                return EL_IF_GetParam((Int32)index);
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_GetParam Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
                return 0;
            }
        }

        /// <summary>
        /// パラメータを設定する
        /// </summary>
        public static Int32 SetParam(ELMidParam index, Int32 val)
        {
            try
            {
                // Any other value is exactly what the native call returned.
                return EL_IF_SetParam((Int32)index, val);
            }
            catch (Exception)
            {
                // The exception is swallowed without being logged, and -1 is the only sign of it.
                return -1;
            }
        }

        /// <summary>
        /// ライブラリ情報をリセット
        /// </summary>
        public static void Finalize()
        {
            try
            {
                // The native return code is discarded, so a caller learns nothing about success;
                // exceptions are only logged.
                EL_IF_Finalize();
            }
            catch (Exception e)
            {
                string log = string.Format("EL_IF_Finalize Exception:{0}", e.ToString());
                Logger.WriteDebug(log);
            }
        }

        /// <summary>
        /// 通信エラーメッセージを生成するメソッド
        /// </summary>
        /// <param name="result">エラー原因コード</param>
        /// <returns>エラーメッセージ</returns>
        internal static string GetErrorMessage(ELMidResult result)
        {
            // Each listed result, NORMAL and NO_DLL included, maps to its own resource string; any
            // other value, such as an unmapped native code, yields an empty string.
            switch (result)
            {
                case ELMidResult.NORMAL:
                    return Properties.Resources.MSG_COMERR_NORMAL;
                case ELMidResult.ERR_FDS_FILE:
                    return Properties.Resources.MSG_COMERR_FDS_FILE;
                case ELMidResult.ERR_ASC_FILE:
                    return Properties.Resources.MSG_COMERR_ASC_FILE;
                case ELMidResult.ERR_DATA_CNV1:
                    return Properties.Resources.MSG_COMERR_DATA_CNV1;
                case ELMidResult.ERR_SEQ:
                    return Properties.Resources.MSG_COMERR_SEQ;
                case ELMidResult.ERR_HTXT:
                    return Properties.Resources.MSG_COMERR_HTXT;
                case ELMidResult.ERR_DSR:
                    return Properties.Resources.MSG_COMERR_DSR;
                case ELMidResult.ERR_DOF:
                    return Properties.Resources.MSG_COMERR_DOF;
                case ELMidResult.ERR_DON:
                    return Properties.Resources.MSG_COMERR_DON;
                case ELMidResult.ERR_CTS:
                    return Properties.Resources.MSG_COMERR_CTS;
                case ELMidResult.ERR_CNNCT:
                    return Properties.Resources.MSG_COMERR_CNNCT;
                case ELMidResult.ERR_BLK:
                    return Properties.Resources.MSG_COMERR_BLK;
                case ELMidResult.ERR_EOT:
                    return Properties.Resources.MSG_COMERR_EOT;
                case ELMidResult.ERR_OVR:
                    return Properties.Resources.MSG_COMERR_OVR;
                case ELMidResult.ERR_TIM:
                    return Properties.Resources.MSG_COMERR_TIM;
                case ELMidResult.ERR_OFF:
                    return Properties.Resources.MSG_COMERR_OFF;
                case ELMidResult.ERR_CNE:
                    return Properties.Resources.MSG_COMERR_CNE;
                case ELMidResult.ERR_BUG:
                    return Properties.Resources.MSG_COMERR_BUG;
                case ELMidResult.ERR_MALLOC:
                    return Properties.Resources.MSG_COMERR_MALLOC;
                case ELMidResult.NO_DLL:
                    return Properties.Resources.MSG_COMERR_NODLL;
                default:
                    return "";
            }
        }
        #endregion
    }
}
