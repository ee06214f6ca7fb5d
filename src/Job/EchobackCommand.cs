/*
 * Runs an echo-back job through the job pipeline in three steps. Before the exchange,
 * prevTranslateProc clears old files and writes the text to send into a .fds file beside the I/O
 * path. getTranslateEcrFile then names the I/O path and that .fds file, so ELMid.TranslateExt is
 * used. Afterwards, postTranslateProc reads the I/O file back as the packet string and deletes
 * both files. Each step derives the .fds path the same way from ioFileFullPath, so all three must
 * see the same path.
 */
using System;
using System.IO;
using System.Text;

namespace EcrDataCtrl.Job
{
    // EchobackCommand
    public class EchobackCommand : JobCommand
    {
        // フィールド
        private string _sendtext;

        // コンストラクタ
        public EchobackCommand() : base()
        {
            jobNo = JobNo.ECHO_BACK;
        }

        #region 設定
        // 送信テキスト
        public bool setSendText(string sendtext)
        {
            bool value = false;
            // A null text is stored as empty, so later writes never see null. The return value is
            // true only for non-empty input, yet empty text is still stored and sent.
            if (sendtext == null)
            {
                _sendtext = "";
            }
            else
            {
                _sendtext = sendtext;
            }


            if (!string.IsNullOrEmpty(sendtext))
            {
                value = true;
            }

            return value;
        }

        #endregion
        /// <summary>
        /// The text is not checked, so an echo with empty text is accepted.
        /// </summary>
        public override bool isValid()
        {
            return true;
        }

        internal override EcrError getTranslateEcrFile(out string out_datFilePath, out string out_fdsFilePath)
        {
            EcrError result = new EcrError();

            out_datFilePath = "";
            out_fdsFilePath = "";

            try
            {
                // 通信データファイル
                // I/Oパスと同一フォルダ・同一名で拡張子.fdsのファイルを取得
                if (!string.IsNullOrEmpty(ioFileFullPath))
                {
                    // .fds
                    string directory = System.IO.Path.GetDirectoryName(ioFileFullPath);
                    string file = System.IO.Path.GetFileNameWithoutExtension(_ioFileFullPath);
                    string allPath = System.IO.Path.Combine(directory, file);

                    // Example: out\echo.dat gives out\echo, then out\echo.fds; the I/O file's own
                    // extension is dropped, not kept.
                    string commData = allPath + ".fds";

                    // 出力
                    // 通信データ
                    out_datFilePath = ioFileFullPath;
                    // 通信中データ
                    out_fdsFilePath = commData;
                }

                // Also reached when no I/O path is set: both outputs stay empty and success is
                // still reported.
                result.setSuccess();
            }
            catch (System.Exception ex)
            {
                result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_INTERNAL_EXCEPTION, "getTranslateEcrFile:Exception:" + ex.ToString());
            }

            return result;
        }

        // ELMID通信実行前に追加処理実行
        internal override EcrError prevTranslateProc()
        {
            // 戻り
            EcrError result = new EcrError();

            // I/O-FileName
            string IOFileName = ioFileFullPath;
            string commData;
            try
            {
                string directory = System.IO.Path.GetDirectoryName(ioFileFullPath);
                string file = System.IO.Path.GetFileNameWithoutExtension(ioFileFullPath);
                string allPath = System.IO.Path.Combine(directory, file);
                commData = allPath + ".fds";
            }
            catch (System.Exception ex)
            {
                // No usable I/O path (e.g. none set): the job fails before anything is sent.
                result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_INTERNAL_EXCEPTION, "prevTranslateProc:Exception:" + ex.ToString());
                return result;
            }

            // 不要なファイルを削除
            try
            {
                // Stale files from an earlier run are removed so the read after the exchange
                // cannot pick up an old reply; delete failures are ignored.
                if (System.IO.File.Exists(IOFileName))
                {
                    System.IO.File.Delete(IOFileName);
                }
                if (System.IO.File.Exists(commData))
                {
                    System.IO.File.Delete(commData);
                }
            }
            catch
            {
            }

            // 通信データ作成(echoback用送信電文-->.fdsファイル作成)
            try
            {
                // The text is written with StreamWriter's default encoding, UTF-8 without a
                // byte-order mark, and success is set only after the write has finished.
                using (StreamWriter sw = new StreamWriter(commData))
                {
                    sw.Write(_sendtext);
                    sw.Close();

                    result.setSuccess();
                }
            }
            catch
            {
                result.setError(EcrError.ErrorSource.other, -1);
            }

            return result;
        }

        // ELMID通信後に追加処理実行
        internal override EcrError postTranslateProc(out string ecrPostProcMsgString, out string ecrPostProcPacketString)
        {
            // The message string is always empty, so translateJob shows only the packet string for
            // an echo.
            ecrPostProcMsgString = "";
            ecrPostProcPacketString = "";

            // 戻り
            EcrError result = new EcrError();

            // ECR通信データ取得
            byte[] data;
            // Same .fds derivation as in prevTranslateProc, so the files named there are the ones
            // deleted here.
            string directory = System.IO.Path.GetDirectoryName(ioFileFullPath);
            string file = System.IO.Path.GetFileNameWithoutExtension(ioFileFullPath);
            string allPath = System.IO.Path.Combine(directory, file);
            string IOFileName = ioFileFullPath;
            string FDS_FileName = allPath + ".fds";


            if (System.IO.File.Exists(IOFileName))
            {
                try
                {
                    System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
                    // The reply file at the I/O path was deleted before the exchange and must
                    // exist now; its bytes are decoded as ASCII, so any byte above 127 comes out
                    // as '?'.
                    data = FileUtil.readTextFileToByte(IOFileName);

                    // エコーバック時の結果
                    ecrPostProcPacketString = ae.GetString(data);
                    result.setSuccess();

                    // 不要なI/Oファイルを削除
                    // FDS-FileName
                    try
                    {
                        // Both files are removed only after a successful read, and a failed delete
                        // still leaves the result a success.
                        System.IO.File.Delete(IOFileName);
                        System.IO.File.Delete(FDS_FileName);
                    }
                    catch
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    string message = string.Format("Exception:IOFileName={0}", IOFileName);
                    message += System.Environment.NewLine;
                    message += ex.ToString();
                    result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_INTERNAL_EXCEPTION, message);
                }
            }
            else
            {
                // A missing reply file is reported under its own error code, which translateJob
                // records as a post-step error.
                result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_COMM_OUTPUT_FILE_NOT_EXIST);
            }

            return result;
        }
    }
}
