/*
 * Holds and validates an upload job's parameters and manages the files around its conversion. Each
 * setter stores its value and writes a string into a numbered slot through setParam: 0 is the file
 * number as two hex digits, 1 the block number, 2 the range or label text, 3 the send field and 4
 * the judge field. Slot 2 is shared by setRangeSelect, setRangeData and setRangeLabel, so the last
 * one called decides its content. The isValid methods only read fields. prevTranslateProc deletes
 * earlier outputs beside ioFileFullPath, and postTranslateProc turns the .dat file into an
 * application file saved as XML.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO;

using EcrDataCtrl.Format;
using EcrDataCtrl.Job;

namespace EcrDataCtrl.Job
{
    //-------------------------------------------------------------------
    // コマンド32　環境ファイルアップロードコマンドクラス
    //
    // <概要>
    // 環境ファイルアップロードコマンドクラス
    //
    // <機能説明>
    // 環境ファイルアップロードコマンドクラス
    //
    // <備考>
    // 作成日：2015/5/19
    // 更新日：2019/7/2
    //
    //-------------------------------------------------------------------
    public class UploadFileCommand : JobCommand
    {
        private const int maxLabelNum = 30;
        /// <summary>
        /// A non-empty send or judge field must be exactly this long: the length checks accept 0 or
        /// 20 characters, so 19 fails.
        /// </summary>
        internal const int SEND_FIELD_LENGTH = 20;  // データ欄最大長

        /// <summary>
        /// Backing field of jobSelect; change it only through jobSelect so that auxiliaryCode stays
        /// in step.
        /// </summary>
        private AuxiliaryUpload.Auxiliary _auxiliary;
        private byte _fileNo;
        /// <summary>
        /// Never null after construction: the constructor and clearBlockNo set it to empty and
        /// setBlockNo refuses null, so isValidBlockNo can read Length safely.
        /// </summary>
        private string _blockNo;
        private UploadRangeSelect.RangeSelect _rangeSelect;
        /// <summary>
        /// Start and end of an explicit range. setRangeSelect(range) reads these stored values, so
        /// they must be set through setRangeData before that call.
        /// </summary>
        private string _rangeDataStart;
        private string _rangeDataEnd;
        /// <summary>
        /// Labels joined into one string by setRangeLabel; setRangeSelect(label) writes this stored
        /// value to slot 2.
        /// </summary>
        private string _rangeLabel;
        /// <summary>
        /// setSendField stores whatever it receives. The send-field checks read Length directly, so
        /// they expect a non-null value.
        /// </summary>
        private string _sendField;
        private string _judgeField;

        public byte fileNo
        {
            get { return _fileNo; }
        }
        public string blockNo
        {
            get { return _blockNo; }
        }
        public UploadRangeSelect.RangeSelect rangeSelect
        {
            get { return _rangeSelect; }
        }
        public string rangeDataStart
        {
            get { return _rangeDataStart; }
        }
        public string rangeDataEnd
        {
            get { return _rangeDataEnd; }
        }
        public string rangeLabel
        {
            get { return _rangeLabel; }
        }
        public string sendField
        {
            get { return _sendField; }
        }
        public string judgeField
        {
            get { return _judgeField; }
        }

        /// <summary>
        /// Sets the fields directly, so this constructor writes no parameter slot. Assigning
        /// jobSelect also sets auxiliaryCode to the byte value of normal.
        /// </summary>
        public UploadFileCommand()
        {
            jobNo = JobNo.UPLOAD;

            jobSelect = AuxiliaryUpload.Auxiliary.normal;

            // 選択フィールド
            _fileNo = 0;                // ファイルＮＯ
            _blockNo = "";              // パラメータブロックＮＯ
            _rangeSelect = UploadRangeSelect.RangeSelect.all_range;     // 指定範囲
            _rangeDataStart = "";
            _rangeDataEnd = "";
            _rangeLabel = "";
            _sendField = "";
            _judgeField = "";
        }
        //-------------------------------------------------------------------
        /// <summary>
        /// 補助選択
        /// </summary>
        /// <param name="select"></param>
        public AuxiliaryUpload.Auxiliary jobSelect
        {
            get { return _auxiliary; }
            // Every assignment also copies the enum's numeric value into auxiliaryCode, so the two
            // cannot drift apart while the value is set through this property.
            set
            {
                _auxiliary = value;
                auxiliaryCode = (byte)_auxiliary;
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// ファイルＮＯ
        /// </summary>
        /// <param name="fileNo"></param>
        public bool setFileDataNo(byte fileNo)
        {
            // Always true; the value itself is not checked here.
            bool result = true;
            _fileNo = fileNo;
            // Formats as two uppercase hex digits, e.g. 10 gives "0A" and 255 gives "FF". A value
            // of 0 is stored and written too, but isValidFileNo rejects it later.
            string val = String.Format("{0:X2}", fileNo);

            setParam(0, val);
            return result;
        }

        //-------------------------------------------------------------------
        // パラメータブロックＮＯをクリアする
        //
        // <概要>
        // パラメータブロックＮＯをクリアする
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public void clearBlockNo()
        {
            _blockNo = "";
            // Writing the empty string to slot 1 makes the cleared value replace any block number
            // set earlier.
            setParam(1, _blockNo);
        }

        //-------------------------------------------------------------------
        // パラメータブロックＮＯ
        //
        // <概要>
        // パラメータブロックＮＯ
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public bool setBlockNo(string blockNo)
        {
            bool result = false;

            // Null is refused with false and leaves both the field and slot 1 unchanged; an empty
            // string is accepted.
            if (blockNo != null)
            {
                _blockNo = blockNo;
                setParam(1, _blockNo);
                result = true;
            }
            return result;
        }

        //-------------------------------------------------------------------
        // 指定範囲
        //
        // <概要>
        // 指定範囲
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public void setRangeSelect(UploadRangeSelect.RangeSelect select)
        {
            _rangeSelect = select;
            string str = "";
            // all_range writes an empty slot 2, range rebuilds start, separator and end from the
            // stored fields, and label writes the stored label string. Any other enum value also
            // leaves str empty.
            switch (select)
            {
                case UploadRangeSelect.RangeSelect.all_range:
                    str = "";
                    break;
                case UploadRangeSelect.RangeSelect.range:
                    // Uses whatever setRangeData last stored. Start "001" and end "050" give
                    // "001", the separator, then "050". With the constructor defaults this is the
                    // separator alone.
                    str = rangeDataStart + bytecodeToString(0x2d) + rangeDataEnd;
                    break;
                case UploadRangeSelect.RangeSelect.label:
                    str = rangeLabel;
                    break;
            }
            setParam(2, str);
        }
        public void clearRangeData()
        {
            // Empties both ends, but slot 2 receives the separator alone rather than an empty
            // string, because setRangeData always inserts it.
            setRangeData("", "");
        }
        //-------------------------------------------------------------------
        // レングスコードの設定
        //
        // <概要>
        // レングスコードの設定
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public bool setRangeData(string start, string end)
        {
            _rangeDataStart = start;
            _rangeDataEnd = end;
            // Slot 2 is overwritten even when rangeSelect is all_range or label; a later
            // setRangeSelect call restores the text that matches the mode.
            string val = start + bytecodeToString(0x2d) + end;

            setParam(2, val);

            return true;
        }
        //-------------------------------------------------------------------
        // ラベル指定
        //
        // <概要>
        // ラベル指定
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public bool setRangeLabel(string[] labelList)
        {
            bool result = true;
            string label = "";
            // A null list throws from Count() before anything is stored or written.
            for (int i = 0; i < labelList.Count(); i++)
            {
                // The 0x2c separator is added only once the joined text is non-empty. For example,
                // {"A","B"} gives "A", separator, "B", and a leading empty entry as in {"","A"}
                // adds nothing, giving "A".
                label += String.IsNullOrEmpty(label) ? "" : bytecodeToString(0x2c);
                label += labelList[i];
            }
            // An empty list stores an empty label, which isValidRange rejects while rangeSelect is
            // label.
            _rangeLabel = label;
            setParam(2, label);
            return result;
        }

        public void clearSendField()
        {
            _sendField = "";
            setParam(3, _sendField);
        }
        //-------------------------------------------------------------------
        // データ欄未指定
        //
        // <概要>
        // データ欄未指定
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public bool setSendField(string sendField)
        {
            bool result = true;

            _sendField = sendField;
            // No check on content or length is made here; isValidCharsSendField and
            // isValidLengthSendField must be called separately.
            setParam(3, _sendField);

            return result;
        }

        public void clearJudgeField()
        {
            _judgeField = "";
            setParam(4, _judgeField);
        }

        //-------------------------------------------------------------------
        // 判別欄
        //
        // <概要>
        // 判別欄
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool setJudgeField(string judgeField)
        {
            bool result = true;

            _judgeField = judgeField;
            // Stored unchecked. Whether the value is tested at all depends on jobSelect at the
            // time of validation.
            setParam(4, _judgeField);

            return result;
        }

        //-------------------------------------------------------------------
        // コマンドの妥当性を判断する
        //
        // <概要>
        // コマンドの妥当性を判断する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public override bool isValid()
        {
            bool result = true;

            // Starts from the file-number check. The range, block-number and field checks are
            // separate methods that isValid does not call.
            result = isValidFileNo();

            // 送信元が設定されているか確認
            if (String.IsNullOrEmpty(Path.GetFileNameWithoutExtension(_ioFileFullPath)))
            {
                // A null or empty path fails, and so does one with no name before its extension,
                // such as a bare folder path or ".dat". The file's existence is not checked.
                result = false;
            }

            return result;
        }
        //-------------------------------------------------------------------
        // ファイルＮＯ値は妥当か？
        //
        // <概要>
        // ファイルＮＯ値は妥当か？
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public bool isValidFileNo()
        {
            bool result = false;

            // fileNo is a byte, so only 0 fails and 1 to 255 all pass.
            if (fileNo > 0)
            {
                result = true;
            }

            return result;
        }

        //-------------------------------------------------------------------
        // 判別欄の値が適切文字列かどうかを判定する
        //
        // <概要>
        // 判別欄の値が適切文字列かどうかを判定する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool isValidCharsJudgeField()
        {
            bool result;

            // In normal mode the judge field is not examined at all. Any other mode requires hex
            // characters, and hexString.isHexString performs that test.
            if (jobSelect == AuxiliaryUpload.Auxiliary.normal)
            {
                result = true;
            }
            else
            {
                result = hexString.isHexString(judgeField);
            }

            return result;
        }

        //-------------------------------------------------------------------
        // 判別欄の値が適切文字列かどうかを判定する
        //
        // <概要>
        // 判別欄の値が適切文字列かどうかを判定する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool isValidLengthJudgeField()
        {
            bool result = false;

            if (jobSelect == AuxiliaryUpload.Auxiliary.normal)
            {
                result = true;
            }
            else
            {
                // Outside normal mode, an empty field or exactly SEND_FIELD_LENGTH characters
                // passes, e.g. length 0 or 20 passes and 10 fails.
                int length = judgeField.Length;
                if (length == 0 || length == SEND_FIELD_LENGTH)
                {
                    result = true;
                }
            }

            return result;
        }

        //-------------------------------------------------------------------
        // データ欄の値が適切文字列かどうかを判定する
        //
        // <概要>
        // データ欄の値が適切文字列かどうかを判定する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool isValidCharsSendField()
        {
            // Unlike the judge field, the send field is checked whatever jobSelect holds.
            bool result = hexString.isHexString(sendField);

            return result;
        }

        //-------------------------------------------------------------------
        // データ欄の長さが適切かどうかを判定する
        //
        // <概要>
        // データ欄の長さが適切かどうかを判定する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool isValidLengthSendField()
        {
            bool result = false;

            int length = sendField.Length;
            if (length == 0 || length == SEND_FIELD_LENGTH)
            {
                result = true;
            }

            return result;
        }

        //-------------------------------------------------------------------
        // パラメータブロックの値が適切な文字列かどうか判定する
        //
        // <概要>
        // パラメータブロックの値が適切文字列かどうかを判定する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool isValidCharsBlockNo()
        {
            return hexString.isHexString(blockNo);
        }

        //-------------------------------------------------------------------
        // パラメータブロックの長さが適切かどうかを判定する
        //
        // <概要>
        // パラメータブロックの長さが適切かどうかを判定する
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2019/07/02
        //
        //-------------------------------------------------------------------
        public bool isValidBlockNo()
        {
            bool result = false;

            int length = blockNo.Length;
            // Accepts lengths 0, 2 and 4, so "", "1A" and "01FF" pass and "123" fails. The
            // characters themselves are tested separately by isValidCharsBlockNo.
            switch (length)
            {
                case (2):
                case (4):
                case (0):
                    result = true;
                    break;
            }

            return result;
        }

        //-------------------------------------------------------------------
        // 転送コマンド値レンジは妥当か？
        //
        // <概要>
        // 転送コマンド値レンジは妥当か？
        //
        // <機能説明>
        //
        // <備考>
        // 作成日：2015/5/19
        // 更新日：2019/7/2
        //
        //-------------------------------------------------------------------
        public bool isValidRange()
        {
            bool result = false;

            // Checks the mode currently held in rangeSelect, not the text actually written to slot
            // 2.
            switch (rangeSelect)
            {
                case UploadRangeSelect.RangeSelect.all_range:
                    result = true;
                    break;
                case UploadRangeSelect.RangeSelect.range:
                    // Both ends must be non-empty and the same length, e.g. "001" to "050" passes
                    // while "1" to "050" fails. The values are not compared, so the start may be
                    // greater than the end.
                    if (rangeDataStart.Length > 0
                        && rangeDataEnd.Length > 0
                        && rangeDataStart.Length == rangeDataEnd.Length)
                    {
                        result = true;
                    }
                    break;
                case UploadRangeSelect.RangeSelect.label:
                    // At least one character of joined label text is required.
                    if (rangeLabel.Length > 0)
                    {
                        result = true;
                    }
                    break;
            }

            return result;
        }

        //-----------------------------------------------------------------
        // [機　能] フォルダが変更されたイベント
        // [戻り値]
        // [備　考] Xmlに保存する物、JobProcで保存場所を変更したものは除く
        //-----------------------------------------------------------------
        public override void changedDefaultFolder(string folder)
        {
            // ファイル名の取得
            if (!String.IsNullOrEmpty(_ioFileFullPath))
            {
                // Keeps only the file name and joins it to the new folder, so x.dat in any folder
                // becomes x.dat under the given folder. An empty path is left as is.
                string filename = Path.GetFileName(_ioFileFullPath);
                string newFilePath = Path.Combine(folder, filename);
                _ioFileFullPath = newFilePath;
            }
        }

        internal override EcrError prevTranslateProc()
        {
            EcrError ecrError = new EcrError();

            ecrError.setSuccess();      // 初期値は正常終了
            // 変換前は前回作ったファイルを消すだけ
            string ioFilePath = Path.GetDirectoryName(ioFileFullPath);
            string ioOnlyName = Path.GetFileNameWithoutExtension(ioFileFullPath);
            // Base path from which every deleted file name is built: the extension of
            // ioFileFullPath is stripped, so dir/Up.xml gives dir/Up. If ioFileFullPath itself
            // ends in .dat, .fds or .xml, it is among the files removed.
            string ioFileFullPathWithoutExt = Path.Combine(ioFilePath, ioOnlyName);

            // (1)アプリケーションファイル領域の一時ファイルを消す
            string appFileFullPath;
            // Sequence 1 maps to base.dat, and 2 to 999 map to base.002 through base.999 with D3
            // zero padding, so up to 999 names are probed one by one.
            for (int seqno = 1; seqno <= 999; seqno++)
            {
                if (seqno == 1)
                {
                    // "XXXアップロード.参照(上書き).DAT"
                    appFileFullPath = ioFileFullPathWithoutExt + ".dat";
                }
                else
                {
                    // "XXXアップロード.参照(上書き).DAT.*"
                    appFileFullPath = ioFileFullPathWithoutExt + "." + seqno.ToString("D3");
                }

                // Each deletion has its own try, so one failing file does not stop the rest;
                // failures are ignored.
                try
                {
                    // "XXXアップロード.参照(上書き).DAT.*"ファイルがあれば削除する
                    if (File.Exists(appFileFullPath))
                    {
                        File.Delete(appFileFullPath);
                    }
                }
                catch
                {
                    // ファイルが存在しないとき等の例外は思考停止する
                }
            }

            // "XXXアップロード.参照(上書き).fds"
            string ecrFullPath = ioFileFullPathWithoutExt + ".fds";
            try
            {
                // "XXXアップロード.参照(上書き).fds"ファイルがあれば削除する
                if (File.Exists(ecrFullPath))
                {
                    File.Delete(ecrFullPath);
                }
            }
            catch
            {
                // ファイルが存在しないとき等の例外は思考停止する
            }

            // "XXXアップロード.参照(上書き).xml"
            string xmlFullPath = ioFileFullPathWithoutExt + ".xml";
            try
            {
                // "XXXアップロード.参照(上書き).xml"ファイルがあれば削除する
                if (File.Exists(xmlFullPath))
                {
                    File.Delete(xmlFullPath);
                }
            }
            catch
            {
                // ファイルが存在しないとき等の例外は思考停止する
            }

            // Reports success on every call, because each deletion error was swallowed above.
            return ecrError;
        }

        internal override EcrError postTranslateProc(out string ecrPostProcMsgString, out string ecrPostProcPacketString)
        {
            // Both out values are fixed strings, and the packet string is always empty.
            ecrPostProcMsgString = "Upload File Convert Proc Dat,Fds -> Xml";
            ecrPostProcPacketString = "";

            // 変換後は、"XXXアップロード.参照(上書き).dat"のファイルがあったら
            // "XXXアップロード.参照(上書き).DAT"のデータを
            // "XXXアップロード.参照(上書き).xml"フォーマット（ＯＰＥＮ４．２アプリケーションファイル取込み出力と同じ）で
            // 出力する

            // PRILALORは"XXXアップロード.参照(上書き).dat"のファイルを出力する時が、
            // アプリケーションファイルを変更した時とヘッダ部だけ変更した時とがあり、
            // 前者は、"XXXアップロード.参照(上書き).fds"ファイルが出力されてない。
            //   アプリケーションファイルの入っている"XXXアップロード.参照(上書き).dat"を
            //       取り込んだ時、"XXXアップロード.参照(上書き).DAT"を出力したものを編集する。
            // 後者は、"XXXアップロード.参照(上書き).fds"ファイルも出力していて、
            //  HA7プロトコル仕様書に書いてある「アプリケーションファイルは、.datから分離した後、  
            //  .fdsを読み込んで変更する」と、ヘッダ部のバージョン番号等を自分で変更する動作になっている。
            // このため、XmlのConvert処理は、.datではなく、このアプリケーションで準備したfdsをアプリケーションファイルとして扱うべき。
            // このキットが書き出したものを、このキットで取り込むと、再度書き出したものとの差異は出ないはずなので、
            // 実質的には参照DATファイルも参照することにはなる。

            EcrError ecrError = new EcrError();
            var ioFilePath = Path.GetDirectoryName(ioFileFullPath);
            var ioOnlyName = Path.GetFileNameWithoutExtension(ioFileFullPath);
            var ioFileFullPathWithoutExt = Path.Combine(ioFilePath, ioOnlyName);
            var ecrFullPath = ioFileFullPathWithoutExt + ".fds";
            var xmlFullPath = ioFileFullPathWithoutExt + ".xml";

            FILE _file;

            // The current process name chooses between the two XML writers below.
            string m_name = Process.GetCurrentProcess().ProcessName;

            // Builds the application file from the base path, with errors carried in ecrError. On
            // failure no XML is written and that error is returned.
            _file = ConvFormatUtil.datfileToApplicationFile(ioFileFullPathWithoutExt, ref ecrError); // --> .dat ==> .fds make
            if (ecrError.isSuccess()) {
                switch (_file.FileNo) {
                case DEF_FILE_NO.DEPARTMENT:
                case DEF_FILE_NO.PLU_EAN:
                case DEF_FILE_NO.CLERK_PRESET:
                    // Case-insensitive prefix test: a process named CommTest2 uses
                    // applicationFileToXmlSave, while any other name uses
                    // applicationFileToXmlSave2. This split applies only to the three file numbers
                    // listed.
                    if (m_name.ToUpper().StartsWith("COMMTEST")) {
                        ConvFormatUtil.applicationFileToXmlSave(_file, xmlFullPath, ref ecrError); // --> .fds ==> .xml
                    } else {
                        ConvFormatUtil.applicationFileToXmlSave2(_file, xmlFullPath, ref ecrError); // --> .fds ==> .xml
                    }
                    break;
                default:
                    // Every other file number uses applicationFileToXmlSave whatever the process
                    // name.
                    ConvFormatUtil.applicationFileToXmlSave(_file, xmlFullPath, ref ecrError); // --> .fds ==> .xml
                    break;
                }
            }

            return ecrError;
        }

    }
}
