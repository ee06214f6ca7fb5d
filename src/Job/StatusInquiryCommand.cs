using System;
using System.Text;

namespace EcrDataCtrl.Job
{
    /// <summary>
    /// 68 Status Inquiry
    /// </summary>
    public class StatusInquiryCommand :JobCommand
    {
        /// <summary>
        /// Number of characters taken from the front of the reply file as the status packet string.
        /// </summary>
        const int STATUS_INQUIRY_DATA_LEMGTH = 4;

        public StatusInquiryCommand()
        {
            this.jobNo = JobNo.STATUS_INQUIRY;
   
        }


        /// <summary>
        /// Job 固有のチェックの実施
        /// </summary>
        /// <returns></returns>
        public override bool isValid()
        {
            bool ret = true;

            return ret;
        }

        /// <summary>
        /// 出力ファイル名を変更
        /// </summary>
        /// <param name="folder">変更するフォルダ</param>
        public override void changedDefaultFolder(string folder)
        {
            // Only the folder part changes; the file name is kept, and an unset path stays unset.
            if (!String.IsNullOrEmpty(_ioFileFullPath))
            {
                string file_name = System.IO.Path.GetFileName(_ioFileFullPath);
                string iopath = System.IO.Path.Combine(folder, file_name);

                this._ioFileFullPath = iopath;

            }

        }


        internal override EcrError postTranslateProc(out string ecrPostProcMsgString, out string ecrPostProcPacketString)
        {
            ecrPostProcMsgString = "";
            ecrPostProcPacketString = "";

            EcrError err = new EcrError();

            // The reply is expected next to the I/O path with ".dat" appended; a missing file
            // yields error 201.
            string file_name = this.ioFileFullPath + ".dat";

            if (System.IO.File.Exists(file_name))
            {
                try
                {
                    ASCIIEncoding ascii = new ASCIIEncoding();

                    byte[] readData;
                    readData = FileUtil.readTextFileToByte(file_name);
                    string str_buf = ascii.GetString(readData);

                    // Substring throws when the reply holds fewer than four characters, which
                    // lands in the catch and yields error 301.
                    ecrPostProcPacketString = str_buf.Substring(0, STATUS_INQUIRY_DATA_LEMGTH);

                    err.setSuccess();

                }
                catch (System.Exception ex)
                {
                    string argString = string.Format("Exception:IOFileName={0}", file_name);
                    argString += System.Environment.NewLine;
                    argString += ex.ToString();
                    err.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_INTERNAL_EXCEPTION, argString);
                    return err;
                }
            }
            else
            {
                err.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_COMM_OUTPUT_FILE_NOT_EXIST);
            }

            return err;
        }


    }
}
