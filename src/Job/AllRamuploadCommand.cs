/*
 * Defines the all-RAM upload job command. The constructor sets its job number, and the command
 * counts as runnable once the I/O path has a non-empty file name. Changing the default folder
 * keeps the file name and moves it into the new folder.
 */
using EcrDataCtrl.Format.TableData;
using System.IO;

namespace EcrDataCtrl.Job
{
    /// <summary>
    /// 全RAMアップロードのJobCommand
    /// </summary>
    public class AllRamuploadCommand : JobCommand
    {
        public AllRamuploadCommand()
        {
            this.jobNo = JobNo.ALLRAM_UPLOAD;
        }

        /// <summary>
        /// 入出力フォルダが変更された場合に処理される。
        /// </summary>
        /// <param name="folder">フォルダのパス。末尾に \ は含まれない。</param>
        public override void changedDefaultFolder(string folder)
        {
            // An empty path stays empty. Otherwise only the folder changes, for example "data.dat"
            // under an old folder becomes "data.dat" under the new one.
            if (!string.IsNullOrEmpty(this._ioFileFullPath))
            {
                string fileName = System.IO.Path.GetFileName(this._ioFileFullPath);
                string newIoFileFullPath = System.IO.Path.Combine(folder, fileName);
                this._ioFileFullPath = newIoFileFullPath;
            }
        }

        /// <summary>
        /// 処理可能かかどうかを判定する。
        /// </summary>
        /// <returns>true : 処理可能</returns>
        public override bool isValid()
        {

            bool ret = false;
            // A null path, a path ending in a separator, or a bare ".dat" yields a null or empty
            // name, so the command is not runnable.
            if (!string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(this._ioFileFullPath)))
            {
                ret = true;
            }
            return ret;
        }
    }
}
