/*
 * Acts as the entry point for moving ECR data between the PC and the device, and holds a job
 * queue, a communication setting and a password. Each upload, download or all-RAM request is
 * validated, written to or named as a file in a work folder, and turned into one command.
 * oneJobExecute queues that command and runs it through jobExec, which empties the queue when it
 * finishes. Static helpers convert FILE and TABLE objects to and from XML or .dat files, and thin
 * wrappers pass SD card listing, export and import on to SDCardUtil. Call initCommunicationSetting
 * and setPassword before any transfer, because jobExec and every command read those values.
 */
using System;
using System.Collections.Generic;
using EcrDataCtrl.Communication;
using EcrDataCtrl.Job;
using EcrDataCtrl.Format;
using EcrDataCtrl.SDCard;
using System.Collections;

namespace EcrDataCtrl
{
    public class EcrDataCtrl
    {
        #region define

        /// <summary>
        /// Imported from kernel32 so that PreventSuspend and AllowSuspend can hold off system sleep
        /// while a transfer runs. The value it returns is the previous state, and neither caller
        /// uses it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern UInt32 SetThreadExecutionState(UInt32 esFlags);

        // 有効時に指定すると、システムがアイドル状態への移行を停止するように指定するフラグ値です。 
        private const UInt32 ES_SYSTEM_REQUIRED = 0x00000001;
        // 有効時に指定すると、display がオフになっているときのシステムがアイドル状態への移行を停止するように指定するフラグ値です。 
        private const UInt32 ES_DISPLAY_REQUIRED = 0x00000002;
        // システムのアイドル状態を無効にしてユーザー操作タイマーをリセットするように指定するフラグ値です。
        private const UInt32 ES_USER_PRESENT = 0x00000004;
        // その他のフラグの影響をクリアするように指定するフラグ値で、ES_SYSTEM_REQUIRED または ES_DISPLAY_REQUIRED と共に使ってはなりません。 
        private const UInt32 ES_CONTINUOUS = 0x80000000;

        #endregion

        #region member

        /// <summary>
        /// Job queue shared by createJob, removeJob, clearJob and jobExec. jobExec runs every job
        /// in it and then empties it, so it holds jobs only between queuing and the next run.
        /// </summary>
        private Job.JobConstruction _jobConstruction;
        /// <summary>
        /// Stored by initCommunicationSetting whatever its type, and handed to each new
        /// JobCommunication in jobExec. It is null until that call.
        /// </summary>
        private Communication.CommunicationSetting _communicationSetting;

        /// <summary>
        /// 通信方式
        /// </summary>
        private int _commType = COMM_CONST.COMM_TYPE_ERROR;
        /// <summary>
        /// Read-only view of the same field that getCommType returns.
        /// </summary>
        private int commType
        {
            get { return _commType; }
        }

        //-----------------------
        //パスワード
        //-----------------------
        private string _password;
        /// <summary>
        /// Read by every transfer method when it fills in a command. It is null until setPassword
        /// is called.
        /// </summary>
        private string password
        {
            get { return _password; }
        }
        // PCLink JOb 実行中
        private bool _communicationJobExecuteForPCLink = false;
        /// <summary>
        /// True only while oneJobExecute is running, from before the job is queued until after
        /// sleep is allowed again. Outside code can read it to tell that a single-shot transfer is
        /// in progress.
        /// </summary>
        public bool communicationJobExecuteForPCLink
        {
            get { return _communicationJobExecuteForPCLink; }
        }
        #endregion

        /// <summary>
        /// The new object has an empty job queue, no password and COMM_TYPE_ERROR, so
        /// initCommunicationSetting and setPassword must follow before a transfer.
        /// </summary>
        public EcrDataCtrl()
        {
            initialize();
        }

        private void initialize()
        {
            // Each call replaces the queue with a new, empty one. Any jobs queued before are
            // dropped.
            _jobConstruction = new Job.JobConstruction();
            _commType = COMM_CONST.COMM_TYPE_ERROR;
            _password = null;

            // エラー情報
            EcrError.initErrorDictionary();

            Logger.WriteDebug("TestStart");
        }

        /// <summary>
        /// 通信設定情報登録
        /// </summary>
        /// <param name="commSetting">通信設定</param>
        public bool initCommunicationSetting(Communication.CommunicationSetting commSetting)
        {
            bool bRes = true;

            _communicationSetting = commSetting;
            // The match is on the exact runtime type, so a subclass of either setting class falls
            // through to COMM_TYPE_ERROR. The setting was already stored above, so jobExec still
            // receives it.
            if (typeof(Communication.CommunicationUsbSetting) == commSetting.GetType())
            {
                _commType = COMM_CONST.COMM_TYPE_USB;
            }
            else if (typeof(Communication.CommunicationRs232) == commSetting.GetType())
            {
                _commType = COMM_CONST.COMM_TYPE_RS232;
            }
            else
            {
                Logger.WriteDebug("initCommunicationSetting() ignore");
                _commType = COMM_CONST.COMM_TYPE_ERROR;
            }

            // bRes is never changed, so the method returns true even for an unrecognised setting.
            // Use getCommType to detect that case.
            return bRes;
        }

        /// <summary>
        /// ジョブ作成
        /// </summary>
        /// <param name="jobCommand">ジョブコマンド</param>
        /// <param name="index">ジョブを挿入する位置</param>
        public bool createJob(Job.JobCommand jobCommand, string fileFullPath, int index)
        {
            bool bRes = false;

            // An invalid command is logged and rejected before any Job is built, so the queue is
            // left unchanged.
            if (!jobCommand.isValid())
            {
                Logger.WriteDebug(jobCommand.ToString());
                return bRes;
            }

            // Every call wraps the command in a new Job that has its own empty JobResult.
            Job.Job job = new Job.Job(jobCommand);
            // insertJob returns false when the queue already holds an equal job. That failure is
            // logged with the index and the job text.
            bRes = _jobConstruction.insertJob(index, job);
            if (!bRes)
            {
                string s = string.Format("_jobConstruction.insertJob index={0:D}", index);
                Logger.WriteDebug(s);
                Logger.WriteDebug(job.ToString());
            }
            return bRes;
        }

        /// <summary>
        /// ジョブ削除
        /// </summary>
        /// <param name="index">ジョブを削除する位置</param>
        public bool removeJob(int index)
        {
            bool bRes = false;

            // The range is checked here as well as inside JobConstruction.removeJob. An index of
            // -1 or Count returns false and the queue is unchanged.
            if (index < 0 || _jobConstruction.Count() <= index)
            {
                return bRes;
            }


            bRes = _jobConstruction.removeJob(index);
            return bRes;
        }

        /// <summary>
        /// 登録している全ジョブを削除する。
        /// </summary>
        public bool clearJob()
        {
            bool bRes = false;

            // JobConstruction.clear returns true in every case, so this method always reports
            // success.
            bRes = _jobConstruction.clear();

            return bRes;
        }

        /// <summary>
        /// 登録してあるジョブを実行
        /// </summary>
        /// <param name="out_JobResult">ジョブ実行結果</param>
        /// <returns></returns>
        public Job.JobResult.Result jobExec(out List<Job.JobResult> out_JobResult)
        {
            Job.JobResult.Result uiRes;

            // A new JobCommunication is created for each run, opened with the stored setting and
            // given the whole queue, so every job queued so far is sent in this one session.
            Communication.JobCommunication jobComm = new JobCommunication();
            jobComm.initCommunicationSession(_communicationSetting);
            jobComm.startTranslate(_jobConstruction);

            // The overall result is taken from the session once startTranslate returns. The
            // details for each job come from that Job's own JobResult.
            uiRes = jobComm.result;

            out_JobResult = new List<JobResult>();
            // Results are collected by position before clearJob runs, so entry i belongs to the
            // job that was at position i. oneJobExecute relies on this when it reads entry 0.
            for (int i = 0; i < _jobConstruction.Count(); i++)
            {
                JobResult temp_JobResult = _jobConstruction.getJob(i).jobResult.deepCopy();
                out_JobResult.Add(temp_JobResult);
            }

            // The queue is emptied after each run whatever the result, so the next jobExec starts
            // from an empty queue unless new jobs are added.
            clearJob();

            return uiRes;
        }

        /// <summary>
        /// EcrDataファイルをXMLファイルに変換して、保存する。
        /// </summary>
        /// <param name="appFile">FILEクラスのインスタンス</param>
        /// <param name="xmlfilePath">保存先XMLファイルパス</param>
        /// <returns></returns>
        public static EcrError saveXmlFile(Format.FILE appFile, string xmlfilePath)
        {
            // Every static XML and .dat helper here follows the same pattern. A fresh EcrError is
            // passed by ref to a ConvFormatUtil routine, which records any failure in it, and that
            // object is then returned or handed out.
            EcrError res = new EcrError();

            ConvFormatUtil.applicationFileToXmlSave(appFile, xmlfilePath, ref res);

            return res;
        }

        /// <summary>
        /// Goes through applicationFileToXmlSave2. ecrFileUpload uses the matching reader,
        /// xmlfileToApplicationFile2, for the file numbers listed in its switch.
        /// </summary>
        public static EcrError saveXmlFile2(Format.FILE appFile, string xmlfilePath)
        {
            EcrError res = new EcrError();

            ConvFormatUtil.applicationFileToXmlSave2(appFile, xmlfilePath, ref res);

            return res;
        }

        /// <summary>
        /// EcrDataテーブルをXMLファイルに変換して、保存する。
        /// </summary>
        /// <param name="appTable">TABLEクラスのインスタンス</param>
        /// <param name="xmlfilePath">保存先XMLファイルパス</param>
        /// <returns></returns>
        public static EcrError saveXmlTable(Format.TABLE appTable, string xmlfilePath)
        {
            EcrError res = new EcrError();

            ConvFormatUtil.applicationTableToXmlSave(appTable, xmlfilePath, ref res);

            return res;
        }

        /// <summary>
        /// FILEファイル（XMLファイル）を読み込んでクラス（FILEクラス）に変換して返す。
        /// </summary>
        /// <param name="xmlfilePath">変換元XMLファイルパス</param>
        /// <param name="out_ecrError">エラー格納バッファ</param>
        /// <returns></returns>
        public static Format.FILE loadXmlFile(string xmlfilePath, out EcrError out_ecrError)
        {
            Format.FILE appFile;
            EcrError res = new EcrError();

            appFile = ConvFormatUtil.xmlfileToApplicationFile(xmlfilePath, ref res);

            out_ecrError = res;

            return appFile;
        }

        /// <summary>
        /// Passes file_no on to the converter, as ecrFileUpload does for the file numbers in its
        /// switch.
        /// </summary>
        public static Format.FILE loadXmlFile2(byte file_no, string xmlfilePath, out EcrError out_ecrError)
        {
            Format.FILE appFile;
            EcrError res = new EcrError();

            appFile = ConvFormatUtil.xmlfileToApplicationFile2(file_no, xmlfilePath, ref res);

            out_ecrError = res;

            return appFile;
        }

        /// <summary>
        /// TABLEファイル（XMLファイル）を読み込んでクラス（TABLEクラス）に変換して返す。
        /// </summary>
        /// <param name="xmlfilePath">変換元XMLファイルパス</param>
        /// <param name="out_ecrError">エラー格納バッファ</param>
        /// <returns></returns>
        public static Format.TABLE loadXmlTable(string xmlfilePath, out EcrError out_ecrError)
        {
            Format.TABLE appTable;
            EcrError res = new EcrError();

            appTable = ConvFormatUtil.xmlfileToApplicationTable(xmlfilePath, ref res);

            out_ecrError = res;

            return appTable;
        }

        /// <summary>
        /// EcrDataファイルの雛形作成
        /// </summary>
        /// <param name="file_no">機能データファイル番号（0x01～0xFF）</param>
        /// <param name="block_len">ブロック数（0x00～0xFF）（ファイル番号が0x12の場合は未使用）</param>
        /// <param name="record_len">レコード長（0x0000～0xFFFF）（ファイル番号が0x12の場合は未使用）</param>
        /// <param name="field_no_ary">フィールド番号の配列</param>
        /// <returns>ファイルテンプレート</returns>
        public static Format.FILE createEcrFile(byte file_no, byte block_len, ushort record_len, byte[] field_no_ary)
        {
            return Format.FileDataMgr.CreateFileTemplate(file_no, block_len, record_len, field_no_ary);
        }

        /// <summary>
        /// EcrDataファイルの雛形作成
        /// </summary>
        /// <param name="file_no">機能データファイル番号（0x12のみ）</param>
        /// <param name="record_len">レコード長（0x0000～0xFFFF）</param>
        /// <param name="field_no_ary">フィールド番号の配列</param>
        /// <returns>ファイルテンプレート</returns>
        public static Format.FILE createEcrFile2(byte file_no, ushort record_len, byte[] field_no_ary)
        {
            return Format.FileDataMgr.CreateFileTemplate2(file_no, record_len, field_no_ary);
        }

        /// <summary>
        /// EcrDataテーブルの雛形作成
        /// </summary>
        /// <param name="tableNo">テーブル番号（0x01～0xFF）</param>
        /// <returns></returns>
        public static Format.TABLE createEcrTable(byte tableNo)
        {
            return Format.TableDataMgr.CreateTableTemplate(tableNo);
        }

        /// <summary>
        /// PCLOCK機能データファイルアップロード
        /// </summary>
        /// <param name="file_no">機能データファイル番号（0x12、及び0x01～0xFF）</param>
        /// <param name="field_no_ary"></param>
        /// <param name="work_folder">アップロードファイルの転送先フォルダパス</param>
        /// <param name="ecr_error">エラー格納バッファ</param>
        /// <returns></returns>
        public Format.FILE ecrFileUpload(byte file_no, byte[] field_no_ary, string work_folder, out EcrError ecr_error)
        {
            Format.FILE appFile = null;
            EcrError res = new EcrError();

            // 作業フォルダのチェック
            if (string.IsNullOrEmpty(work_folder))
            {
                // A null or empty folder and a folder that does not exist both give
                // ERR_OTHER_WORK_FOLDER_INVALID. Nothing is sent to the device in either case.
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return appFile;
            }
            if (!System.IO.Directory.Exists(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return appFile;
            }

            // 機能データファイル番号チェック
            if (file_no <= 0)
            {
                // file_no is a byte, so only 0 fails this check; every value from 1 to 255 goes
                // on.
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_FILENO_INVALID);
                ecr_error = res;
                return appFile;
            }

            // PCLOCKへの転送用ファイルパスを作成
            string fileName = string.Format("{0}{1:X2}", "ecr_upload_", file_no);
            // For file_no 0x11 the name is ecr_upload_11, because X2 gives two upper-case hex
            // digits. Each file number therefore has one fixed transfer path in the folder, and a
            // later upload of the same number uses the same path.
            string fileFullPath = System.IO.Path.Combine(work_folder, fileName);
            // コマンドオブジェクトを作成
            Job.UploadFileCommand uCommand = new Job.UploadFileCommand();
            uCommand.setFileDataNo(file_no);
            uCommand.setIoFilePath(fileFullPath);
            // password is still null here if setPassword was never called, and it is passed to the
            // command as it is.
            uCommand.setPassword(password);
            string fieldNoString;
            // Without a field list no field selection is sent. With one, the numbers become the
            // 20-digit hex mask built by convertFieldNoToHexString.
            if (field_no_ary != null)
            {
                fieldNoString = convertFieldNoToHexString(field_no_ary);
                uCommand.setSendField(fieldNoString);
            }
            uCommand.makeCommandString();
            // 1ショットのジョブ実行処理
            EcrError ecrRes = oneJobExecute(uCommand, fileFullPath);

            // Conversion happens only after a successful transfer, so on a failed transfer appFile
            // stays null.
            if (ecrRes.isSuccess())
            {
                // 内部フォーマット形式に変換
                EcrError convertRes = new EcrError();
                // The converter reads the transfer path with its extension changed to .xml. For
                // example, ecr_upload_11 becomes ecr_upload_11.xml.
                string fileXmlPath = System.IO.Path.ChangeExtension(fileFullPath, "xml");
                // Files 0x01, 0x11 and 0x51 go through the converter that takes the file number;
                // all other files use the generic converter.
                switch (file_no)
                {
                    case DEF_FILE_NO.DEPARTMENT:
                    case DEF_FILE_NO.PLU_EAN:
                    case DEF_FILE_NO.CLERK_PRESET:
                        appFile = ConvFormatUtil.xmlfileToApplicationFile2(file_no, fileXmlPath, ref convertRes);
                        break;

                    default:
                        appFile = ConvFormatUtil.xmlfileToApplicationFile(fileXmlPath, ref convertRes);
                        break;
                }
                // On success the caller gets the conversion's error state, not the transfer's. A
                // failed conversion is therefore reported even though the device transfer worked,
                // and appFile is whatever the converter returned.
                ecr_error = convertRes;
            }
            else
            {
                ecr_error = ecrRes;
            }

            return appFile;
        }

        /// <summary>
        /// PCLOCK機能テーブルアップロード
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="work_folder">アップロードファイルの転送先フォルダパス</param>
        /// <param name="ecr_error"></param>
        /// <returns></returns>
        public Format.TABLE ecrTableUpload(byte table_no, string work_folder, out EcrError ecr_error)
        {
            // Mirrors ecrFileUpload with a table number, UploadTableCommand and no field list.
            // Tables use the same ecr_upload_ prefix, so a table and a file with the same number
            // share one transfer path.
            Format.TABLE appTable = null;
            EcrError res = new EcrError();

            //作業フォルダチェック
            if (string.IsNullOrEmpty(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return appTable;
            }
            if (!System.IO.Directory.Exists(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return appTable;
            }

            //機能テーブル番号チェック
            if (table_no <= 0)
            {
                // table_no is a byte, so only 0 is rejected here, and it gets the same error code
                // used for file numbers.
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_FILENO_INVALID);
                ecr_error = res;
                return appTable;
            }

            // PCLOCKへの転送用ファイルパスを作成
            string fileName = string.Format("{0}{1:X2}", "ecr_upload_", table_no);
            string fileFullPath = System.IO.Path.Combine(work_folder, fileName);
            // コマンドオブジェクトを作成
            Job.UploadTableCommand uCommand = new Job.UploadTableCommand();
            uCommand.setTableNo(table_no);
            uCommand.setIoFilePath(fileFullPath);
            uCommand.setPassword(password);
            uCommand.makeCommandString();
            // 1ショットのジョブ実行処理
            EcrError ecrRes = oneJobExecute(uCommand, fileFullPath);

            if (ecrRes.isSuccess())
            {
                EcrError commRes = new EcrError();
                string fileXmlPath = System.IO.Path.ChangeExtension(fileFullPath, "xml");
                // Tables always go through xmlfileToApplicationTable; unlike files, the number
                // does not select a different converter.
                appTable = ConvFormatUtil.xmlfileToApplicationTable(fileXmlPath, ref commRes);

                // エラー情報セット
                ecr_error = commRes;
            }
            else
            {
                // エラー情報セット
                ecr_error = ecrRes;
            }

            return appTable;
        }

        /// <summary>
        /// PCLOCK機能データファイルダウンロード
        /// </summary>
        /// <param name="app_file"></param>
        /// <param name="work_folder"></param>
        /// <param name="ecr_error"></param>
        public void ecrFileDownload(Format.FILE app_file, string work_folder, out EcrError ecr_error)
        {
            EcrError res = new EcrError();

            // 作業フォルダ名チェック
            if (string.IsNullOrEmpty(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return;
            }
            // 作業フォルダの存在チェック
            if (!System.IO.Directory.Exists(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return;
            }

            // ファイルの書き出し
            byte file_no = app_file.FileNo;
            string fileName = string.Format("{0}{1:X2}", "ecr_download_", file_no);
            string fileFullPath = System.IO.Path.Combine(work_folder, fileName);

            EcrError downloadRes = new EcrError();
            // The .dat file must be written before any command is built. If the write fails, that
            // error is returned without contacting the device.
            ConvFormatUtil.applicationFileToDatSave(app_file, fileFullPath, ref downloadRes);

            if (downloadRes.isError())
            {
                ecr_error = downloadRes;
                return;
            }


            Job.DownloadFileCommand dCommand = new Job.DownloadFileCommand();
            // Every download in this class, of files and of tables alike, selects without_clear.
            dCommand.jobSelect = AuxiliaryDownload.Auxiliary.without_clear;
            dCommand.setIoFilePath(fileFullPath);
            dCommand.setPassword(password);
            dCommand.makeCommandString();

            // The transfer result is returned unchanged; unlike the uploads, there is no
            // conversion step afterwards.
            EcrError ecrRes = oneJobExecute(dCommand, fileFullPath);

            ecr_error = ecrRes;
        }

        /// <summary>
        /// PCLOCK機能テーブルダウンロード
        /// </summary>
        /// <param name="app_table"></param>
        /// <param name="work_folder"></param>
        /// <param name="ecr_error"></param>
        public void ecrTableDownload(Format.TABLE app_table, string work_folder, out EcrError ecr_error)
        {
            EcrError res = new EcrError();

            // 作業フォルダ名チェック
            if (string.IsNullOrEmpty(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return;
            }
            // 作業フォルダの存在チェック
            if (!System.IO.Directory.Exists(work_folder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return;
            }

            // ファイルの書き出し
            byte table_no = app_table.TableNo;
            string fileName = string.Format("{0}{1:X2}", "ecr_download_", table_no);
            string fileFullPath = System.IO.Path.Combine(work_folder, fileName);

            EcrError downloadRes = new EcrError();
            ConvFormatUtil.applicationTableToDatSave(app_table, fileFullPath, ref downloadRes);

            if (downloadRes.isError())
            {
                ecr_error = downloadRes;
                return;
            }


            Job.DownloadFileCommand dCommand = new Job.DownloadFileCommand();
            dCommand.jobSelect = AuxiliaryDownload.Auxiliary.without_clear;
            dCommand.setIoFilePath(fileFullPath);
            dCommand.setPassword(password);
            dCommand.makeCommandString();

            EcrError ecrRes = oneJobExecute(dCommand, fileFullPath);

            ecr_error = ecrRes;
        }

        /// <summary>
        /// PCLOCKの全RAM情報をダウンロード
        /// </summary>
        /// <param name="allram_file_path">書き出しファイルパス</param>
        /// <param name="ecr_error"></param>
        public void ecrAllRamUpload(string allram_file_path, out EcrError ecr_error)
        {
            EcrError res = new EcrError();

            // Here the caller names the target file directly instead of a work folder, so only the
            // directory that contains it is checked.
            if (string.IsNullOrEmpty(allram_file_path))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_FILENAME_INVALID);
                ecr_error = res;
                return;
            }

            // 作業フォルダの存在チェック
            string workFolder = System.IO.Path.GetDirectoryName(allram_file_path);

            // For a bare name such as allram.bin, GetDirectoryName returns an empty string and
            // Directory.Exists reports false. The call then ends with
            // ERR_OTHER_WORK_FOLDER_INVALID.
            if (!System.IO.Directory.Exists(workFolder))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_WORK_FOLDER_INVALID);
                ecr_error = res;
                return;
            }


            // The caller's path is used as given, with no ecr_ prefix and no conversion
            // afterwards. The result is only the transfer's error state.
            Job.AllRamuploadCommand uCommand = new AllRamuploadCommand();
            uCommand.setIoFilePath(allram_file_path);
            uCommand.setPassword(password);
            uCommand.makeCommandString();
            EcrError ecrRes = oneJobExecute(uCommand, allram_file_path);

            ecr_error = ecrRes;
        }

        /// <summary>
        /// PCLOCKに全RAM情報をアップロード
        /// </summary>
        /// <param name="allram_file_path">読み込みファイルパス</param>
        /// <param name="ecr_error"></param>
        public void ecrAllRamDownload(string allram_file_path, out EcrError ecr_error)
        {
            EcrError res = new EcrError();

            if (string.IsNullOrEmpty(allram_file_path))
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_FILENAME_INVALID);
                ecr_error = res;
                return;
            }

            // The file must already exist, because it is the source that gets sent. A missing file
            // gives ERR_OTHER_FILE_NOT_EXIST before any job is queued.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(allram_file_path);
            if (!fileInfo.Exists)
            {
                res.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_FILE_NOT_EXIST);
                ecr_error = res;
                return;
            }

            Job.AllRamDownloadCommand uCommand = new AllRamDownloadCommand();
            uCommand.setIoFilePath(allram_file_path);
            uCommand.setPassword(password);
            uCommand.makeCommandString();
            EcrError ecrRes = oneJobExecute(uCommand, allram_file_path);

            ecr_error = ecrRes;
        }

        /// <summary>
        /// XMLファイルからデータファイルの出力を行う。
        /// </summary>
        /// <param name="xmlFilePath">変換元XMLファイルパス</param>
        /// <param name="datFilePath">変換先データファイルパス</param>
        /// <returns></returns>
        public static EcrError xmlFileToDatSave(string xmlFilePath, string datFilePath)
        {
            EcrError ecr_error = new EcrError();

            ConvFormatUtil.xmlfileToDatSave(xmlFilePath, datFilePath, ref ecr_error);

            return ecr_error;
        }

        #region private

        //-----------------------------------------------------------
        // Windows自動スリープ無効化
        //-----------------------------------------------------------
        private void PreventSuspend()
        {
            try
            {
                // With ES_CONTINUOUS, the ES_SYSTEM_REQUIRED request stays in force until another
                // ES_CONTINUOUS call replaces it, so the system stays awake for the whole
                // transfer. Any exception from the call is swallowed so that the transfer still
                // goes ahead.
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
            }
            catch
            {
            }
        }

        private void AllowSuspend()
        {
            try
            {
                // ES_CONTINUOUS on its own clears the earlier request, and the system can sleep
                // again on its normal idle timers.
                SetThreadExecutionState(ES_CONTINUOUS);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 1ショットのジョブ実行処理
        /// </summary>
        /// <param name="command"></param>
        /// <param name="file_path"></param>
        /// <returns></returns>
        private EcrError oneJobExecute(Job.JobCommand command, string file_path)
        {
            // PCLINKのJob実行中は、エラー（COMMUNICATION_CANCEL等）が出てもリトライしない
            _communicationJobExecuteForPCLink = true;
            // Windows自動スリープを無効
            PreventSuspend();

            // By this point sleep is blocked and the flag is set. Both are undone on each of the
            // two return paths below.
            EcrError ecrRes = new EcrError();
            // ジョブ登録
            if (!createJob(command, file_path, 0))
            {
                // A rejected command restores the flag and the sleep state before returning, so
                // neither stays set after a failed registration.
                ecrRes.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_JOB_REGIST_FAILED);
                AllowSuspend();
                _communicationJobExecuteForPCLink = false;
                return ecrRes;
            }

            // ジョブ実行
            List<JobResult> lJobResult;
            // The command was inserted at index 0, so entry 0 of the result list is its result.
            // Any job that was already queued runs in the same session and is cleared with it.
            Job.JobResult.Result res = jobExec(out lJobResult);

            EcrError commError, postError;
            // Only resultNormal counts as success; any other result is looked up in the command's
            // own JobResult.
            if (res == Job.JobResult.Result.resultNormal)
            {
                ecrRes.setSuccess();
            }
            else
            {
                // ジョブ実行結果情報
                JobResult jobRes = lJobResult[0];
                // The first of these that applies is copied into ecrRes: a communication error,
                // then a communication cancel, then a post-processing error. If none applies, the
                // result becomes ERR_OTHER_UNKNOWN_ERROR.
                commError = jobRes.commProcError;
                postError = jobRes.postProcError;

                // 戻りコード，エラー情報を通知
                if (commError.isError())
                {
                    ecrRes.shallowCopy(commError);
                }
                else if (commError.isCommunicationCancel())
                {
                    ecrRes.shallowCopy(commError);
                }
                else if (postError.isError())
                {
                    ecrRes.shallowCopy(postError);
                }
                else
                {
                    ecrRes.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_UNKNOWN_ERROR);
                }
            }

            // Windows自動スリープを復元
            AllowSuspend();
            _communicationJobExecuteForPCLink = false;

            return ecrRes;
        }

        /// <summary>
        /// フィールド番号の配列から、16進数文字列（20バイト）に変換する。
        /// </summary>
        /// <param name="field_no_ary"></param>
        /// <returns></returns>
        static string convertFieldNoToHexString(byte[] field_no_ary)
        {
            string strBit = "";

            try
            {
                // One slot per field number from 1 to 80, cleared to 0 before any flags are set.
                byte[] byteFieldNo = new byte[80];
                //AAAA AAAA ： 80バイト(byteFieldNoの最大長)
                //BBBB BBBB ： 1バイト独自
                //CCCC CCCC ： 20バイト(ECR仕様：HEXで1フィールド2文字の最大長)
                for (int i = 0; i < 80; i++)
                {
                    byteFieldNo[i] = 0;
                }

                foreach (byte fieldNo in field_no_ary)
                {
                    // Field n sets slot n-1. The value 0 and values above 80 are dropped without
                    // an error.
                    if (fieldNo > 0 && fieldNo <= 80)
                    {
                        byteFieldNo[fieldNo - 1] = 1;
                    }
                }

                string strBitTemp = "";
                // Four slots make one hex digit. For example, fields {1, 6} set slots 0 and 5:
                // slots 0-3 read 1000 (8) and slots 4-7 read 0100 (4), which gives 84 followed by
                // eighteen zeros.
                for (int i = 0; i < 20; i++)
                {
                    strBitTemp = "";
                    int iIndex = i * 4;
                    for (int j = 0; j < 4; j++)
                    {
                        // Each slot is appended as 0 or 1, and the first of the four becomes the
                        // highest bit of the digit.
                        strBitTemp += Convert.ToInt32(byteFieldNo[iIndex + j]);
                    }
                    int n = Convert.ToInt32(strBitTemp, 2);
                    // n is between 0 and 15, so each step adds exactly one lower-case digit and
                    // the result is 20 characters long. ToUpper turns a-f into A-F on return.
                    strBit += Convert.ToString(n, 16);
                }
            }
            catch (Exception e)
            {
                // On an exception, the digits built so far are returned; this can be an empty
                // string.
                Logger.WriteDebug(e.ToString());
            }

            return strBit.ToUpper();
        }
        #endregion

        /* TestMode.SDCardのlistDrive()に対応 */
        public List<string> getSdcardDriveList()
        {
            // The SD card methods from here on forward to SDCardUtil and SDCardConstants. They do
            // not use the job queue, the password or the communication setting.
            return SDCard.SDCardUtil.getDriveList();
        }

        /* TestMode.SDCardのlistUserFolder()に対応 */
        public List<string> getSdcardUserFolderList(string drive)
        {
            return SDCard.SDCardUtil.getUserFolderList(drive);
        }

        /* TestMode.SDCardのisCreateUserFolder()に対応 */
        public bool isValidUserFolderName(string drive, string userFolderName)
        {
            return SDCard.SDCardUtil.isCreateUserFolder(drive, userFolderName);
        }

        /* TestMode.SDCardのcreateUserFolder()に対応 */
        public bool createUserFolder(string drive, string userFolderName)
        {
            // The name is checked through isValidUserFolderName first. A rejected name is logged
            // and returns false without SDCardUtil.createUserFolder being called.
            if (!isValidUserFolderName(drive, userFolderName))
            {
                Logger.WriteDebug("createUserFolder() 作成不可 drive = " + drive + ", userFolderName = " + userFolderName);
                return false;
            }
            else
            {
                return SDCard.SDCardUtil.createUserFolder(drive, userFolderName);
            }
        }

        /* TestMode.SDCardのlistQuickBooksFolder()に対応 */
        public List<string> getSdcardQuickBooksFolderList(string QuickBooksPath)
        {
            return SDCard.SDCardUtil.getQuickBooksFolderList(QuickBooksPath);
        }
        /* TestMode.SDCardのgetQuickBooksFolder()に対応 */
        public string getSdcardQuickBooksFolder(string QuickBooksPath)
        {
            return SDCard.SDCardUtil.getQuickBooksFolder(QuickBooksPath);
        }

        /// <summary>
        /// 通信方式を返します。
        /// </summary>
        /// <returns>通信方式（COMM_TYPE_ERROR,COMM_TYPE_USB,COMM_TYPE_RS232）</returns>
        public int getCommType()
        {
            // Stays COMM_TYPE_ERROR until initCommunicationSetting is called with one of the two
            // recognised setting types.
            return _commType;
        }

        /// <summary>
        /// 暗証番号を返します。
        /// </summary>
        /// <returns>暗証番号（未設定はnull）</returns>
        public string getPassword()
        {
            return _password;
        }

        /// <summary>
        /// 暗証番号を設定します。
        /// </summary>
        /// <param name="password">暗証番号</param>
        public void setPassword(string password)
        {
            // Stored as given. Commands built after this call carry the new value.
            _password = password;
        }

        /// <summary>
        /// FILEデータをサンプリング用に出力する。（部署データ_ファイルNo.1）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardDeptdt(Format.FILE target, string path)
        {
            EcrError ecrError = new EcrError();
            // path is joined to the file name by plain concatenation, not Path.Combine, so it must
            // already end with a separator if one is needed. Success is read from the EcrError
            // that exportFile fills; the same holds for every export and import method below.
            SDCard.SDCardUtil.exportFile(target, path + SDCard.SDCardConstants.EXPORT_FILE_DEPTDT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// FILEデータをサンプリング用に出力する。（PLUデータ_ファイルNo.2）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardPludt(Format.FILE target, string path)
        {
            EcrError ecrError = new EcrError();
            SDCard.SDCardUtil.exportFile(target, path + SDCard.SDCardConstants.EXPORT_FILE_PLUDT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// FILEデータをサンプリング用に出力する。（担当者データ_ファイルNo.13）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardClerkdt(Format.FILE target, string path)
        {
            EcrError ecrError = new EcrError();
            SDCard.SDCardUtil.exportFile(target, path + SDCard.SDCardConstants.EXPORT_FILE_CLERKDT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// FILEデータをサンプリング用に出力する。（ロゴデータ_ファイルNo.108）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardLogodt(Format.FILE target, string path)
        {
            EcrError ecrError = new EcrError();
            SDCard.SDCardUtil.exportFile(target, path + SDCard.SDCardConstants.EXPORT_FILE_LOGODT, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// TABLEデータをサンプリング用に出力する。（TMLOG1TBテーブル）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardTmLog1Tb(Format.TABLE target, string path)
        {
            EcrError ecrError = new EcrError();
            SDCard.SDCardUtil.exportTable(target, path + SDCard.SDCardConstants.EXPORT_FILE_TMLOG1TB, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// TABLEデータをサンプリング用に出力する。（TMLOG2TBテーブル）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardTmLog2Tb(Format.TABLE target, string path)
        {
            EcrError ecrError = new EcrError();
            SDCard.SDCardUtil.exportTable(target, path + SDCard.SDCardConstants.EXPORT_FILE_TMLOG2TB, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// TABLEデータをサンプリング用に出力する。（TAXTBテーブル）
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool exportSdCardTaxTb(Format.TABLE target, string path)
        {
            EcrError ecrError = new EcrError();
            SDCard.SDCardUtil.exportTable(target, path + SDCard.SDCardConstants.EXPORT_FILE_TAXTB, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// FILEデータをサンプリング用に読み込む。（部署データ_ファイルNo.1）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardDeptdt(string path, ref Format.FILE res)
        {
            EcrError ecrError = new EcrError();
            // res is overwritten with whatever importFile returns, even when the import fails, so
            // check the return value before using it.
            res = SDCard.SDCardUtil.importFile(path + SDCard.SDCardConstants.EXPORT_FILE_DEPTDT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// FILEデータをサンプリング用に読み込む。（PLUデータ_ファイルNo.2）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardPludt(string path, ref Format.FILE res)
        {
            EcrError ecrError = new EcrError();
            res = SDCard.SDCardUtil.importFile(path + SDCard.SDCardConstants.EXPORT_FILE_PLUDT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// FILEデータをサンプリング用に読み込む。（担当者データ_ファイルNo.13）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardClerkdt(string path, ref Format.FILE res)
        {
            EcrError ecrError = new EcrError();
            res = SDCard.SDCardUtil.importFile(path + SDCard.SDCardConstants.EXPORT_FILE_CLERKDT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// FILEデータをサンプリング用に読み込む。（ロゴデータ_ファイルNo.108）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardLogodt(string path, ref Format.FILE res)
        {
            EcrError ecrError = new EcrError();
            res = SDCard.SDCardUtil.importFile(path + SDCard.SDCardConstants.EXPORT_FILE_LOGODT, ref ecrError);

            return ecrError.isSuccess();
        }
        /// <summary>
        /// TABLEデータをサンプリング用に読み込む。（TMLOG1TBテーブル）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardTmLog1Tb(string path, ref Format.TABLE res)
        {
            EcrError ecrError = new EcrError();
            res = SDCard.SDCardUtil.importTable(path + SDCard.SDCardConstants.EXPORT_FILE_TMLOG1TB, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// TABLEデータをサンプリング用に読み込む。（TMLOG2TBテーブル）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardTmLog2Tb(string path, ref Format.TABLE res)
        {
            EcrError ecrError = new EcrError();
            res = SDCard.SDCardUtil.importTable(path + SDCard.SDCardConstants.EXPORT_FILE_TMLOG2TB, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// TABLEデータをサンプリング用に読み込む。（TAXTBテーブル）
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public bool importSdCardTaxTb(string path, ref Format.TABLE res)
        {
            EcrError ecrError = new EcrError();
            res = SDCard.SDCardUtil.importTable(path + SDCard.SDCardConstants.EXPORT_FILE_TAXTB, ref ecrError);

            return ecrError.isSuccess();
        }

        /// <summary>
        /// 売上集計データをサンプリング用に読み込む。（CSVファイル）
        /// </summary>
        /// <param name="DeptTransList"></param>
        /// <returns></returns>
        public int importSdCardSales(string path, ref ArrayList DeptTransList)
        {
            // Returns whatever code DeptTransPut gives.
            return SDCard.SDCardUtil.DeptTransPut(path + SDCard.SDCardConstants.IMPORT_FILE_DEPTCSV, path + SDCard.SDCardConstants.IMPORT_FILE_TRANSCSV, path + SDCard.SDCardConstants.IMPORT_FILE_DEPT_TRANSCSV, ref DeptTransList);
        }

        /// <summary>
        /// SDカードのドライブ直下のパスを作成する。（出力先）
        /// </summary>
        /// <param name="drive"></param>
        /// <param name="userFolder"></param>
        /// <returns></returns>
        public string makeUserFolderPath(string drive, string userFolder)
        {
            return SDCard.SDCardConstants.getExportPath(drive, userFolder);
        }

        /// <summary>
        /// SDカードのドライブ直下のパスを作成する。（QuickBooks）
        /// </summary>
        /// <param name="drive"></param>
        /// <param name="userFolder"></param>
        /// <returns></returns>
        public string makeQuickBooksFolderPath(string drive, string userFolder)
        {
            return SDCard.SDCardConstants.getQuickBooksPath(drive, userFolder);
        }

        /// <summary>
        /// SDカードのCSVファイルを./Import/CSV直下の場合に取得
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns>-1：CSVフォルダ無し 0：channel.csv、5：qtyDt.csv</returns>
        public int getSdcardCsvFileGet(string FileName, ref ArrayList CsvList)
        {
            return SDCard.SDCardUtil.CsvFileGet(FileName, ref CsvList);
        }
    }
}
