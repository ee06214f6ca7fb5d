/*
 * Job command for an all-RAM download that checks the chosen I/O file and picks the start folder
 * for a file dialog. It is valid only while the file at the inherited _ioFileFullPath exists. The
 * dialog starts in that file's folder; if no path is set, it starts in the folder last passed to
 * changedDefaultFolder.
 */
using System.IO;

using EcrDataCtrl.Format.FileData;

namespace EcrDataCtrl.Job
{
    public class AllRamDownloadCommand : JobCommand
    {
        /// <summary>
        /// Sets the job number to ALLRAM_DOWNLOAD.
        /// </summary>
        public AllRamDownloadCommand()
        {
            jobNo = JobNo.ALLRAM_DOWNLOAD;
        }

        /// <summary>
        /// Only stores the folder; it has no effect on isValid and is used only when no I/O file
        /// path is set.
        /// </summary>
        public override void changedDefaultFolder(string folder)
        {
            _folder = folder;
        }

        /// <summary>
        /// Checks the disk each time it is called, so a file that has been deleted makes the
        /// command invalid. A null or empty path gives false.
        /// </summary>
        public override bool isValid()
        {
            return System.IO.File.Exists(_ioFileFullPath);
        }

        /// <summary>
        /// Prefers the directory of the chosen file; with no path set it returns _folder, which is
        /// null if changedDefaultFolder has never been called.
        /// </summary>
        public string getInitDialogDir()
        {
            if (!string.IsNullOrEmpty(_ioFileFullPath))
            {
                return Path.GetDirectoryName(_ioFileFullPath);
            }
            return _folder;
        }

        /// <summary>
        /// Last value passed to changedDefaultFolder.
        /// </summary>
        private string _folder;
    }
}
