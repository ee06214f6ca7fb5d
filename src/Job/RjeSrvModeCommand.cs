/*
 * Queues the RJE_SRVMODE job and keeps four parameter slots in step with its fields: slot 0 the
 * fixed mode number, 1 the file group, 2 the record block number and 3 the record size. Each
 * setter or clear writes field and slot together. isValid checks only the file group, so the
 * length and hex checks are left to the caller.
 */
namespace EcrDataCtrl.Job {
    public class RjeSrvModeCommand : JobCommand {
        internal const int RJE_SRV_MODE = 971;
        byte _fileGroupNo;
        string _recordBlockNo;
        string _gluRecordSize;

        public byte fileGroupNo {
            get {
                return this._fileGroupNo;
            }
        }
        public string recordBlockNo {
            get {
                return this._recordBlockNo;
            }
        }
        public string gluRecordSize {
            get {
                return this._gluRecordSize;
            }
        }

        public RjeSrvModeCommand() {
            jobNo = JobNo.RJE_SRVMODE;
            // D4 pads 971 to "0971".
            var modeNo = string.Format("{0:D4}", RJE_SRV_MODE);
            setParam(0, modeNo);

            _fileGroupNo = 0;
            _recordBlockNo = string.Empty;
            _gluRecordSize = string.Empty;
        }

        /// <summary>
        /// No check happens here and the result is always true; isValidFileGroupNo decides.
        /// </summary>
        public bool setFileGroupNo(byte fileGroupNo) {
            bool stat = true;
            this._fileGroupNo = fileGroupNo;
            // X2 gives two uppercase hex digits, e.g. 0x11 gives "11" and 10 gives "0A".
            var fg = string.Format("{0:X2}", fileGroupNo);
            setParam(1, fg);
            return stat;
        }
        public void clearRecordBlockNo() {
            this._recordBlockNo = string.Empty;
            setParam(2, this._recordBlockNo);
        }
        public bool setRecordBlockNo(string recordBlockNo) {
            bool stat = true;
            this._recordBlockNo = recordBlockNo;
            setParam(2, this._recordBlockNo);
            return stat;
        }
        public void clearGluRecordSize() {
            this._gluRecordSize = string.Empty;
            setParam(3, this._gluRecordSize);
        }
        public bool setGluRecordSize(string gluRecordSize) {
            bool stat = true;
            this._gluRecordSize = gluRecordSize;
            setParam(3, this._gluRecordSize);
            return stat;
        }
        public override bool isValid() {
            bool result = true;
            result = isValidFileGroupNo();
            return result;
        }
        public bool isValidFileGroupNo() {
            bool result = false;
            // Group 0, the constructor's value, fails, so a nonzero group must be set before
            // isValid passes.
            if (fileGroupNo > 0) {
                result = true;
            }
            return result;
        }
        public bool isValidLengthRecordBlockNo() {
            bool result = false;
            int count = recordBlockNo.Length;
            // An empty (cleared) value or exactly four characters passes, e.g. "0012"; "12" fails.
            if (count == 0 || count == 4) {
                result = true;
            }
            return result;
        }
        public bool isValidCharsGluRecordSize() {
            bool result = hexString.isHexString(gluRecordSize);
            return result;
        }
        public bool isValidLengthGluRecordSize() {
            bool result = false;
            int count = gluRecordSize.Length;
            // Same rule as the record block number: empty or exactly four characters.
            if (count == 0 || count == 4) {
                result = true;
            }
            return result;
        }
    }
}
