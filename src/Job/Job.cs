/*
 * Pairs one command with the result object that the run fills, and passes each step of a transfer
 * on to that command: building the command string, pre- and post-processing, and finding the files
 * to send. Each Job gets a fresh JobResult when it is created, and EcrDataCtrl.jobExec reads it
 * back by position. getTranslateEcrFile adds one step of its own, removing a .dat extension from
 * the data file path.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using EcrDataCtrl.Format;

namespace EcrDataCtrl.Job
{
    class Job
    {
        /// <summary>
        /// jobで使用するコマンドクラスのインスタンス
        /// </summary>
        internal JobCommand _jobCommand;

        /// <summary>
        /// JOb結果格納クラス
        /// </summary>
        internal JobResult _jobResult;

        internal Job(JobCommand jCommand)
        {
            _jobCommand = jCommand;
            _jobResult = new JobResult();
        }

        public override string ToString()
        {
            var buf = new StringBuilder();
            buf.Append(_jobCommand.ToString());
            buf.AppendLine();
            buf.Append(_jobResult.ToString());
            return buf.ToString();
        }

        internal JobResult jobResult
        {
            get
            {
                return _jobResult;
            }
        }

        /// <summary>
        /// jobCommandのコマンド文字列作成
        /// </summary>
        internal string makeCommandString()
        {
            string res = _jobCommand.makeCommandString();
            return res;
        }

        internal string getCommandString()
        {
            return _jobCommand.commandString;
        }

        internal EcrError getTranslateEcrFile(out string out_datFilePath, out string out_fdsFilePath)
        {
            // Both out paths start empty. They are set only when the command succeeds with a
            // non-empty data path; otherwise the caller gets the command's EcrError with empty
            // strings.
            out_datFilePath = "";
            out_fdsFilePath = "";
            EcrError getTransFileRes;
            string datFilePath = "";
            string fdsFilePath = "";
            getTransFileRes = _jobCommand.getTranslateEcrFile(out datFilePath, out fdsFilePath);

            // ファイルパスが存在する場合
            if (getTransFileRes.isSuccess() && !string.IsNullOrEmpty(datFilePath))
            {
                // 拡張子を取り除く
                try
                {
                    // Example: C:\work\ecr_download_11.dat becomes C:\work\ecr_download_11, and a
                    // path with no extension is rebuilt unchanged. In both cases the fds path is
                    // cleared.
                    string dirPath = Path.GetDirectoryName(datFilePath);
                    string fileName = Path.GetFileNameWithoutExtension(datFilePath);
                    string ext = Path.GetExtension(datFilePath);

                    // 拡張子が無ければJDSファイルを示す
                    if (string.IsNullOrEmpty(ext))
                    {
                        datFilePath = Path.Combine(dirPath, fileName);
                        fdsFilePath = "";
                    }
                    // 拡張子が「.dat」ならJDSファイルを示す
                    else if (string.Compare(ext, ".dat", true) == 0)
                    {
                        datFilePath = Path.Combine(dirPath, fileName);
                        fdsFilePath = "";
                    }

                }
                catch (Exception ex)
                {
                    // Path methods can throw on a malformed path. That case returns
                    // ERR_OTHER_INTERNAL_EXCEPTION with the out paths still empty.
                    getTransFileRes.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_INTERNAL_EXCEPTION,"getTranslateEcrFile:Exception");
                    Logger.WriteDebug(ex.ToString());
                    return getTransFileRes;
                }

                // With any other extension, such as .xml, both paths stay exactly as the command
                // returned them.
                out_datFilePath = datFilePath;
                out_fdsFilePath = fdsFilePath;

                getTransFileRes.setSuccess();

            }

            return getTransFileRes;

        }

        internal EcrError prevTranslateProc()
        {
            return _jobCommand.prevTranslateProc();
        }

        internal EcrError postTranslateProc(out string ecrPostProcMsgString, out string ecrPostProcPacketString)
        {
            return _jobCommand.postTranslateProc(out ecrPostProcMsgString, out ecrPostProcPacketString);
        }
    }
}
