/*
 * A job command with number 0x0090 that works on a single file path. It checks the path and can
 * move it into another folder while keeping the file name.
 */
using System.IO;

namespace EcrDataCtrl.Job
{
    public class UploadSdDataCommand : JobCommand
    {
        public UploadSdDataCommand()
        {
            jobNo = 0x0090;
        }

        public override bool isValid()
        {
            bool valid;

            // A null or empty path, or one that ends in a separator such as "C:\data\", has no
            // file name stem, so the command is not valid.
            if (!string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(_ioFileFullPath)))
            {
                valid = true;
            }
            else
            {
                valid = false;
            }

            return valid;
        }

        public override void changedDefaultFolder(string folder)
        {
            if (!string.IsNullOrEmpty(_ioFileFullPath))
            {
                string fileName = Path.GetFileName(_ioFileFullPath);
                // The file name is kept and the folder is replaced, so "C:\old\a.dat" with folder
                // "D:\new" becomes "D:\new\a.dat". A null folder makes Path.Combine throw.
                string newPath = Path.Combine(folder , fileName);

                _ioFileFullPath = newPath;
            }
        }
    }
}
