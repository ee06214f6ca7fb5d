/*
 * Describes one DOWNLOAD job from a single chosen file. setIoFilePath sorts the path by extension
 * into an XML source or a binary dat file with an fds file of the same base name, and
 * getTranslateEcrFile later hands those paths on. For an XML source the dat path comes from
 * setXmlFileConvTempDatPath instead, so that must be set before getTranslateEcrFile. jobSelect
 * keeps the auxiliary choice and its byte code in step.
 */
using System.IO;
using System.Text;

namespace EcrDataCtrl.Job {
    public class DownloadFileCommand : JobCommand {
        const string DOWNLOAD_TEMPFILE_PREFIX = "dldat_";
        AuxiliaryDownload.Auxiliary _auxiliary;
        FileType _fileType;
        string _datFilePath;
        string _fdsFilePath;
        string _xmlFilePath;
        string _xmlFileConvTempDatPath;
        string _defFolder;

        FileType fileType { get { return _fileType; } }
        string xmlFilePath { get { return _xmlFilePath; } }
        string datFilePath { get { return _datFilePath; } }
        string fdsFilePath { get { return _fdsFilePath; } }
        /// <summary>
        /// The setter writes the enum and its byte value into auxiliaryCode together.
        /// </summary>
        public AuxiliaryDownload.Auxiliary jobSelect {
            set {
                _auxiliary = value;
                auxiliaryCode = (byte)value;
            }
            get {
                return _auxiliary;
            }
        }
        public string xmlFileConvTempDatPath {
            get { return _xmlFileConvTempDatPath; }
        }
        public DownloadFileCommand() {
            jobNo = JobNo.DOWNLOAD;
            // Assigned through the property so auxiliaryCode also gets the without_clear code.
            jobSelect = AuxiliaryDownload.Auxiliary.without_clear;
            _fileType = FileType.Unknown;
        }
        public override string ToString() {
            var b = new StringBuilder();
            var b1 = base.ToString();
            b.Append(b1);
            b.AppendLine();
            // {0:D} prints the enum as a number, e.g. xml_file as 1 and Unknown as -1.
            b.Append(string.Format("_fileType={0:D}", _fileType));
            b.AppendLine();
            b.Append("_xmlFilePath=" + _xmlFilePath);
            b.AppendLine();
            b.Append("_datFilePath=" + _datFilePath);
            b.AppendLine();
            b.Append("_fdsFilePath=" + _fdsFilePath);
            return b.ToString();
        }

        public enum FileType : int {
            binary_file = 0,
            xml_file = 1,
            Unknown = -1,
        }

        /// <summary>
        /// Only the file name part is checked: a null path or one like "dir\.xml" has no name
        /// without extension, so the command is invalid.
        /// </summary>
        public override bool isValid() {
            var result = false;
            if (!string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(this._ioFileFullPath))) {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// For "C:\work\dept.xml" (extension compared without case) only the XML path is set;
        /// "C:\work\dept" gives "dept.dat" and "dept.fds" in C:\work; "C:\work\dept.bin" keeps
        /// "dept.bin" with "dept.fds". An fds path returns false and leaves the paths and file type
        /// from before, though _ioFileFullPath already holds the new path.
        /// </summary>
        public override bool setIoFilePath(string filePath) {
            bool stat = true;
            var tempFileFolder = Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar;
            var trimPath = Path.GetFileNameWithoutExtension(filePath);
            // Removing the dot lets the comparisons below match plain names such as "xml".
            var extension = Path.GetExtension(filePath).Replace(".", string.Empty);
            _ioFileFullPath = filePath;
            if (string.Compare("xml", extension, true) == 0) {
                _xmlFilePath = Path.Combine(tempFileFolder, trimPath + "." + extension);
                _datFilePath = string.Empty;
                _fdsFilePath = string.Empty;
                _fileType = FileType.xml_file;
            } else if (string.Compare("fds", extension, true) == 0) {
                stat = false;
            } else {
                if (string.IsNullOrEmpty(extension)) {
                    _datFilePath = Path.Combine(tempFileFolder, trimPath + ".dat");
                    _fdsFilePath = Path.Combine(tempFileFolder, trimPath + ".fds");
                    _xmlFilePath = string.Empty;
                } else {
                    _datFilePath = Path.Combine(tempFileFolder, trimPath + "." + extension);
                    _fdsFilePath = Path.Combine(tempFileFolder, trimPath + ".fds");
                    _xmlFilePath = string.Empty;
                }
                this._fileType = FileType.binary_file;
            }
            return stat;
        }

        public void setXmlFileConvTempDatPath(string xmlFileConvTempDatPath) {
            _xmlFileConvTempDatPath = xmlFileConvTempDatPath;
        }

        /// <summary>
        /// Binary sources give both paths; XML sources give only the converted dat path and leave
        /// the fds path empty; until setIoFilePath has sorted a path the type is Unknown and an
        /// internal error comes back.
        /// </summary>
        internal override EcrError getTranslateEcrFile(out string out_datFilePath, out string out_fdsFilePath) {
            EcrError result = new EcrError();
            out_datFilePath = string.Empty;
            out_fdsFilePath = string.Empty;
            if (this._fileType == FileType.binary_file) {
                out_datFilePath = datFilePath;
                out_fdsFilePath = fdsFilePath;
                result.setSuccess();
            } else if (this._fileType == FileType.xml_file) {
                if (string.IsNullOrEmpty(this.xmlFilePath)) {
                    result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_FILENAME_INVALID);
                    return result;
                }
                out_datFilePath = xmlFileConvTempDatPath;
                result.setSuccess();
            } else {
                result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_COMMAND_INTERNAL_ERROR, "getTranslateEcrFile():_fileType error");
                return result;
            }
            return result;
        }
        public override void changedDefaultFolder(string folder) {
            _defFolder = folder;
        }

        /// <summary>
        /// Prefers the folder of the last chosen file, else the folder from changedDefaultFolder,
        /// which stays null if that was never called.
        /// </summary>
        public string getInitDialogDir() {
            if (!string.IsNullOrEmpty(_ioFileFullPath)) {
                return System.IO.Path.GetDirectoryName(this._ioFileFullPath);
            } else {
                return this._defFolder;
            }
        }
    }
}
