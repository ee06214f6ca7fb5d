/*
 * Defines the SD-card data upload job command. It checks the I/O path and moves it between folders
 * the same way as the all-RAM upload command. It also holds a fileSelect choice that is mirrored
 * as a byte into auxiliaryCode whenever it is set.
 */
using EcrDataCtrl.Format.TableData;
using System.IO;

namespace EcrDataCtrl.Job
{
    /// <summary>
    /// SDカードアップロードのJobCommand
    /// </summary>
    public class SdDataUploadCommand : JobCommand
    {
        private AuxiliarySddata.Auxiliary _auxiliary;
        /// <summary>
        /// ファイル名を設定または取得する
        /// </summary>
        public AuxiliarySddata.Auxiliary fileSelect
        {
            get { return this._auxiliary; }
            set
            {
                this._auxiliary = value;
                // Keeps auxiliaryCode in step with the selection, using the numeric value of the
                // enum cast to a byte.
                this.auxiliaryCode = (byte)this._auxiliary;
            }
        }

        public SdDataUploadCommand()
        {
            this.jobNo = JobNo.UPLOAD_OF_SDDATA;
            // Assigned through the property so that auxiliaryCode is initialised as well, with
            // t_log_data as the default.
            this.fileSelect = AuxiliarySddata.Auxiliary.t_log_data;
        }

        /// <summary>
        /// 処理可能かかどうかを判定する。
        /// </summary>
        /// <returns>true : 処理可能</returns>
        public override bool isValid()
        {

            bool ret = false;
            // False for a null path, a path ending in a separator, or a bare extension, since each
            // of these yields a null or empty file name.
            if (!string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(this._ioFileFullPath)))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 入出力フォルダが変更された場合に処理される。
        /// </summary>
        /// <param name="folder">フォルダのパス。末尾に \ は含まれない。</param>
        public override void changedDefaultFolder(string folder)
        {
            // Only the folder part is replaced, and an empty path is left as it is.
            if (!string.IsNullOrEmpty(this._ioFileFullPath))
            {
                string fileName = System.IO.Path.GetFileName(this._ioFileFullPath);
                string newIoFileFullPath = System.IO.Path.Combine(folder, fileName);
                this._ioFileFullPath = newIoFileFullPath;
            }
        }

    }
}
