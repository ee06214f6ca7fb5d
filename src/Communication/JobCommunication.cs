/*
 * Runs one batch of jobs through the ELMid driver while a modal form shows progress.
 * startTranslate, on the UI thread, checks the setting and jobs, runs each job's pre-step, builds
 * the form, starts TranslateThread once the form is shown, and then blocks in ShowDialog and Join.
 * The worker moves commState from state_before through init and open to close, runs the jobs in
 * translateJob, and reaches the form only through Invoke. The cancel flag is shared by both
 * threads: the form's cancel button sets it, and the worker reads it to tell a user cancel from a
 * driver error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EcrDataCtrl.Communication
{
    internal class JobCommunication
    {
        /// <summary>
        /// Session progress: initCommunication acts only in state_before, and closeCommunication
        /// only in state_open.
        /// </summary>
        internal enum CommState { state_before, state_init, state_open, state_close };
        /// <summary>
        /// Keys for the progress texts. initialRemoteCommTextCode gives every member an entry, so a
        /// new member needs a matching entry there, or its lookup in outputFormMessage throws and
        /// the message is silently dropped.
        /// </summary>
        private enum RemoteCommTextCode
        {
            ELMid_Init, ELMid_OpenUsb, ELMid_Open, ELMid_Translate, ELMid_Close, ELMid_Cancel, ELMid_DummyDll, ELMid_Translate_Normal,
            ELMid_Init_Error, ELMid_Init_Exception,
            ELMid_OpenUsb_Error, ELMid_OpenUsb_Exception,
            ELMid_Open_Error, ELMid_Open_Exception,
            ELMid_Translate_Error, ELMid_Translate_Exception,
            ELMid_Close_Error, ELMid_Close_Exception,
            EcrFile_Error,
            Communication_PostProc_Error
        };
        private const string TextCode_ELMid_Init = "ECR ELMid.Init()";
        private const string TextCode_ELMid_OpenUsb = "ECR ELMid.OpenUsb()";
        private const string TextCode_ELMid_Open = "ECR ELMid.Open()";
        private const string TextCode_ELMid_Translate = "ECR ELMid.Translate()";
        private const string TextCode_ELMid_Close = "ECR ELMid.Close()";
        private const string TextCode_ELMid_Cancel = "ECR ELMid.Cancel()";
        private const string TextCode_ELMid_DummyDll = "ECR ELMidDLL --> Communication Dummy !! <Attention> ";
        private const string TextCode_ELMid_Init_Error = "ECR ELMid.Init  --> ERROR";
        private const string TextCode_ELMid_Init_Exception = "ECR ELMid.Init  --> EXCEPTION";
        private const string TextCode_ELMid_OpenUsb_Error = "ECR ELMid.OpenUsb  --> ERROR";
        private const string TextCode_ELMid_OpenUsb_Exception = "ECR ELMid.OpenUsb  --> EXCEPTION";
        private const string TextCode_ELMid_Open_Error = "ECR ELMid.Open  --> ERROR";
        private const string TextCode_ELMid_Open_Exception = "ECR ELMid.Open  --> EXCEPTION";
        private const string TextCode_ELMid_Translate_Normal = "ECR ELMid.Translate --> NORMAL";
        private const string TextCode_ELMid_Translate_Error = "ECR ELMid.Translate --> ERROR";
        private const string TextCode_ELMid_Translate_Exception = "ECR ELMid.Translate --> EXCEPTION";
        private const string TextCode_ELMid_Close_Error = "ECR ELMid.Close  --> ERROR";
        private const string TextCode_ELMid_Close_Exception = "ECR ELMid.Close  --> Exceprion";
        private const string TextCode_EcrFile_Error = "ECR File I/O Error --> ERROR";
        private const string TextCode_Communication_PostProc_Error = "DAT Communication PostProc --> ERROR";

        private const string Text_ERROR_CODE = "ERROR CODE= ";

        /// <summary>
        /// Set only through initCommunicationSession, and only to a setting that passed isValid; it
        /// stays null until then, which makes isValidTranslateCondition fail.
        /// </summary>
        private CommunicationSetting _commSetting = null;
        private Job.JobConstruction _jobConstruction = null;
        private CommState _commState = CommState.state_before;
        /// <summary>
        /// Overall outcome, read through the result property; the worker sets it per job, and
        /// startTranslate may overwrite it with resultCancel after the dialog returns.
        /// </summary>
        private Job.JobResult.Result _result = Job.JobResult.Result.resultUnknown;
        /// <summary>
        /// Set on the UI thread by notify_cancelCommunication and read by the worker, which uses it
        /// to record a failed Translate as a user cancel and to skip form notices.
        /// </summary>
        private bool _bCancelFormNotify = false;

        /// <summary>
        /// The modal form of the current run. It is set in startTranslate before the worker starts
        /// and cleared after Join, and every notice to it goes through Invoke because the worker is
        /// not the UI thread.
        /// </summary>
        private Form _form = null;
        /// <summary>
        /// Display text for each RemoteCommTextCode, filled by initialRemoteCommTextCode.
        /// </summary>
        private Dictionary<RemoteCommTextCode, string> textCodeDic;
        
        internal JobCommunication()
        {
            initialize();
        }
        
        private void initialize()
        {
            _commSetting = null;
            _jobConstruction = null;
            _form = null;
            _commState = CommState.state_before;
            _result = Job.JobResult.Result.resultUnknown;
            _bCancelFormNotify = false;
            // The text table is rebuilt fresh, so Add never meets a duplicate key.
            initialRemoteCommTextCode();
        }

        /// <summary>
        /// Starts as resultUnknown and stays so if no exchange ran, unless an RS-232C open failure
        /// set resultError.
        /// </summary>
        internal Job.JobResult.Result result
        {
            get { return _result; }
        }

        /// <summary>
        /// The public setter lets a caller reset the state; the worker advances it as ELMid calls
        /// succeed.
        /// </summary>
        internal CommState commState
        {
            get { return _commState; }
            set { _commState = value; }
        }

        // 通信セットアップ
        internal bool initCommunicationSession(CommunicationSetting commSetting)
        {
            bool result = false;

            // An invalid setting is refused and any earlier one stays in place; this must succeed
            // before startTranslate, whose precheck fails on a null setting.
            if (commSetting.isValid())
            {
                _commSetting = commSetting;
                result = true;
            }

            return result;
        }

        // 一括通信データ設定
        internal bool initJobConstruction(Job.JobConstruction jobConstruction)
        {
            bool result = false;

            // Stores the batch without checking it; isValidTranslateCondition validates it later.
            _jobConstruction = jobConstruction;
            return result;
        }

        // ELMID初期化
        private bool initCommunication(out EcrError commProcError)
        {
            bool result = false;

            // 戻り
            commProcError = new EcrError();

            // Acts only from state_before. In any other state no ELMid call is made and false
            // comes back with a fresh EcrError, so a caller reusing this object must first set
            // commState back to state_before.
            try
            {
                // 状態STATE  1 初期化以前
                if (commState == CommState.state_before)
                {
                    // ELMID_Initコールのメッセージ
                    outputFormMessage(RemoteCommTextCode.ELMid_Init);

                    // ELMID初期化
                    Logger.WriteDebug("ELMid.Init");
                    // The two SetParam calls below run whether or not Init succeeded, and both
                    // timeouts get the same value.
                    ELMidResult elmidResult = ELMid.Init();

                    // タイムアウト時間設定
                    ELMid.SetParam(ELMidParam.SET_RCV_TIMEOUT, 10000);
                    ELMid.SetParam(ELMidParam.SET_DAT_TIMEOUT, 10000);

                    // Only NORMAL advances to state_init; any other code leaves the state at
                    // state_before.
                    if (elmidResult == ELMidResult.NORMAL)
                    {
                        // ELMID初期化完了
                        commState = CommState.state_init;

                        // 結果設定
                        commProcError.setSuccess();
                        result = true;
                    }
                    else
                    {
                        result = false;

                        // 結果設定
                        commProcError.setError(EcrError.ErrorSource.communication, (int)elmidResult);

                        // メッセージ表示
                        outputFormMessage(RemoteCommTextCode.ELMid_Init_Error);

                        // The raw driver code is shown in decimal: a result with value 7 shows as
                        // ERROR CODE= 7, followed by the driver's own text for it.
                        string message = string.Format("ERROR CODE= {0:D}", (int)elmidResult);
                        outputFormMessage(message);

                        // The driver's text replaces the code line in message, and only that text
                        // is logged.
                        message = ELMid.GetErrorMessage(elmidResult);
                        outputFormMessage(message);

                        Logger.WriteDebug(message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // -1 marks an exception rather than a driver result code. The state is left as it
                // was, so TranslateThread takes its failure branch.
                commProcError.setError(EcrError.ErrorSource.communication, -1);
                outputFormMessage(RemoteCommTextCode.ELMid_Init_Exception);
                string message = ex.ToString();
                outputFormMessage(message);
                
                // Logger
                string debugMessage = "ELMid_Init Fail:" + message;
                Logger.WriteDebug(debugMessage);
            }

            return result;
        }
        
        // 外部装置対ELMID通信パス自動設定
        private bool openCommunication(out EcrError commProcError)
        {
            bool result = false;

            // 戻り
            commProcError = new EcrError();

            // Starts empty; getUsbDevice fills it only when the name is non-empty.
            string device = "";

            // USB is tried first, then RS-232C. If the setting is invalid, is of neither kind, or
            // its getter fails, no ELMid call is made and false is returned with commProcError
            // still fresh.
            try
            {
                // 指定された通信設定が有効
                if (_commSetting.isValid())
                {
                    // 外部装置対ELMID通信パス自動設定
                    ELMidResult elmidResult;

                    // [USB外部装置対ELMID通信パス自動設定]
                    if (_commSetting.isUsb())
                    {
                        // USBデバイス名の取得
                        if (_commSetting.getUsbDevice(ref device))
                        {
                            // ELMID_OpenUsbコールのメッセージ
                            outputFormMessage(RemoteCommTextCode.ELMid_OpenUsb);

                            // 外部装置対ELMID通信パス自動設定
                            elmidResult = ELMid.OpenUsb(device);

                            // Only a NORMAL result moves the state to state_open, which is what
                            // later lets closeCommunication call ELMid.Close.
                            if (elmidResult == ELMidResult.NORMAL)
                            {
                                // 完了ステータスへ変更
                                commState = CommState.state_open;

                                // 結果設定
                                commProcError.setSuccess();
                                result = true;
                            }
                            else
                            {
                                // 結果設定
                                commProcError.setError(EcrError.ErrorSource.communication, (int)elmidResult);

                                // メッセージ表示
                                outputFormMessage(RemoteCommTextCode.ELMid_OpenUsb_Error);
                                string message = string.Format("ERROR CODE= {0:D}", (int)elmidResult);
                                outputFormMessage(message);

                                message = ELMid.GetErrorMessage(elmidResult);
                                outputFormMessage(message);
                            }
                        }
                    }
                    // [RS-232C外部装置対ELMID通信パス自動設定]
                    else if (_commSetting.isRs232())
                    {
                        // Fallback values that getRs232Setting overwrites; CommunicationRs232's
                        // version always overwrites all four.
                        int terminalNo = 1;
                        int portNo = 1;
                        CommunicationRs232.Baudrate baudrate = CommunicationRs232.Baudrate.rate_57600;
                        // 指定値：以下は無効
                        CommunicationRs232.Duplex duplex = CommunicationRs232.Duplex.duplex_full;

                        if (_commSetting.getRs232Setting(ref terminalNo, ref portNo, ref baudrate, ref duplex))
                        {
                            // ELMID_Openコールのメッセージ
                            outputFormMessage(RemoteCommTextCode.ELMid_Open);

                            // The casts pass the enum integers unchanged, for example 57600 for
                            // rate_57600 and 1 for duplex_full, so they mean the intended settings
                            // only if ELMidBaudrate and ELMidDuplex use the same numbers.
                            elmidResult = ELMid.Open(terminalNo, portNo, (ELMidBaudrate)baudrate, (ELMidDuplex)duplex);
                            if (elmidResult == ELMidResult.NORMAL)
                            {
                                // 完了ステータスへ変更
                                commState = CommState.state_open;

                                // 結果設定
                                commProcError.setSuccess();
                                result = true;
                            }
                            else
                            {
                                // 結果設定
                                commProcError.setError(EcrError.ErrorSource.communication, (int)elmidResult);

                                // メッセージ表示
                                outputFormMessage(RemoteCommTextCode.ELMid_Open_Error);
                                string message = string.Format("ERROR CODE= {0:D}", (int)elmidResult);
                                outputFormMessage(message);

                                message = ELMid.GetErrorMessage(elmidResult);
                                outputFormMessage(message);
                                Logger.WriteDebug(message);

                                // Only this failure path also marks the overall result as an
                                // error; the USB failure path leaves _result unchanged.
                                _result = Job.JobResult.Result.resultError;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends here with code -1 and a false result, including one from the
                // setting's own queries.
                commProcError.setError(EcrError.ErrorSource.communication, -1);
                outputFormMessage(RemoteCommTextCode.ELMid_Open_Exception);
                string message = ex.ToString();
                outputFormMessage(message);

                // Loggerに出力する情報
                string debugMessage = "ELMid.Open Fail:" + message;

                Logger.WriteDebug(debugMessage);
                Logger.WriteDebug(_commSetting.ToString());
            }

            return result;
        }

        /// <summary>
        /// Runs the jobs in order, one ELMid exchange each. It stops at the first job whose file
        /// step fails, whose exchange is not NORMAL, or that throws; a failed post-step is recorded
        /// but does not stop the loop. It always returns true, and the outcomes live in each job's
        /// result and in _result.
        /// </summary>
        private bool translateJob()
        {
            try
            {
                // ------------------------------------
                // ECR Job Exec at List
                // ------------------------------------
                try
                {
                    // Reset once per run; each exchange then overwrites it, so it reflects the
                    // last job whose exchange ran, and it stays resultUnknown if the first job
                    // fails at its file step.
                    _result = Job.JobResult.Result.resultUnknown;

                    {
                        // ELMID通信結果
                        Job.Job job;
                        ELMidResult elmidTranslateResult;
                        Job.JobResult jobResult;

                        string datFilePath;
                        string fdsFilePath;
                        // Count is read again on each pass, and jobs are run by index from 0.
                        for (int jobNo = 0; jobNo < _jobConstruction.Count(); jobNo++)
                        {
                            // JOBコマンド
                            job = _jobConstruction.getJob(jobNo);

                            // JOBコマンド文字列
                            string commandString = job.getCommandString();

                            // Job結果クラス
                            jobResult = job._jobResult;

                            // ECRファイルの作成
                            EcrError translateEcrFileError = job.getTranslateEcrFile(out datFilePath, out fdsFilePath);
                            // A file step failure ends the batch before this job's exchange, and
                            // later jobs are not attempted.
                            if (translateEcrFileError.isError())
                            {
                                // JOB結果エラー設定
                                job._jobResult.setCommProcError(translateEcrFileError);

                                // [ECRFILE I/O 作成エラー時]
                                // メッセージ表示
                                outputFormMessage(RemoteCommTextCode.EcrFile_Error);

                                // エラーメッセージ
                                outputFormMessage(translateEcrFileError.errString);
                                
                                // Logger
                                Logger.WriteDebug(job.ToString());
                                Logger.WriteDebug(translateEcrFileError.errStringForDeveloper);

                                // ECR Job Exec Ending
                                break;
                            }

                            // JOB中処理
                            jobResult.updateStatus(Job.JobResult.Status.stateExecWhile);

                            // The job was marked as executing before this point and moves to
                            // stateExec only when its loop pass completes; any break leaves it at
                            // the executing status.
                            try
                            {
                                // Both lines go only to a WithDispMessage form: first the call
                                // name, then the raw command string.
                                outputFormMessage(RemoteCommTextCode.ELMid_Translate);
                                outputFormMessage(commandString);

                                // ELMID通信
                                if (string.IsNullOrEmpty(fdsFilePath))
                                {
                                    // An empty .fds path selects the plain Translate; otherwise
                                    // TranslateExt also passes the .fds file, as EchobackCommand
                                    // supplies.
                                    elmidTranslateResult = ELMid.Translate(commandString, datFilePath);
                                }
                                else
                                {
                                    elmidTranslateResult = ELMid.TranslateExt(commandString, fdsFilePath, datFilePath);
                                }


                                if (elmidTranslateResult == ELMidResult.NORMAL)
                                {
                                    outputFormMessage(RemoteCommTextCode.ELMid_Translate_Normal);
                                    
                                    // JOB正常終了時、ECR処理実行
                                    // JOB結果有効（通信結果取り込む,jobResultをここで変更するのは、ECR到着なしの場合、jobノーマルだが、ECR結果後処理が失敗した場合有、その場合jobが失敗なので
                                    jobResult.setCommSuccess();
                                    // JOB結果更新（結果データ未保存：その後の処理結果がJOB結果）
                                    _result = Job.JobResult.Result.resultNormal;

                                    // ELMID通信中追加処理
                                    //     ->追加処理が不要な場合、DUMMYメソッドを提供している機能クラスのpostTranslateProc()メソッドを実行し、"True"が返る
                                    //     ->追加処理が必須の場合、追加処理を提供している機能クラスのpostTranslateProc()メソッドを実行し、処理結果が"True"であること
                                    string ecrPostProcMsgString;
                                    string ecrPostProcPacketString;
                                    // The post-step runs only after a NORMAL exchange. Its failure
                                    // is stored in the job result, but _result stays resultNormal
                                    // and the loop goes on to the next job.
                                    EcrError postTranslateProcResultError = job.postTranslateProc(out ecrPostProcMsgString, out ecrPostProcPacketString);
                                    if (!string.IsNullOrEmpty(ecrPostProcMsgString))
                                    {
                                        outputFormMessage(ecrPostProcMsgString);
                                    }

                                    if (postTranslateProcResultError.isSuccess())
                                    {
                                        // 追加処理実行結果(OK)
                                        jobResult.setPostProcSuccess();

                                        // The packet string is shown only when the post-step
                                        // succeeded, and only when it is non-empty.
                                        if (!string.IsNullOrEmpty(ecrPostProcPacketString))
                                        {
                                            outputEcrPacketMessage(ecrPostProcPacketString);
                                        }
                                    }
                                    else
                                    {
                                        // 追加処理実行結果(NG)
                                        jobResult.setPostProcError(postTranslateProcResultError);

                                        // メッセージ表示
                                        outputFormMessage(RemoteCommTextCode.Communication_PostProc_Error);

                                        // エラーメッセージ
                                        string errString = postTranslateProcResultError.errString;
                                        outputFormMessage(errString);

                                        // Logger
                                        Logger.WriteDebug("job.postTranslateProc() Error");
                                        Logger.WriteDebug(postTranslateProcResultError.errStringForDeveloper);
                                    }
                                }
                                else
                                {
                                    // 強制終了起因
                                    if (_bCancelFormNotify)
                                    {
                                        // With the cancel flag set, a failed exchange counts as a
                                        // user cancel: no error text is shown, and _result takes
                                        // whatever the job result reports.
                                        jobResult.setUserCancel();
                                        _result = jobResult.commResult;
                                    }
                                    else
                                    {
                                        // メッセージ表示
                                        outputFormMessage(RemoteCommTextCode.ELMid_Translate_Error);

                                        // Same decimal code line as on the init and open paths,
                                        // followed by the driver's text for it.
                                        string message2 = string.Format("ERROR CODE= {0:D}", (int)elmidTranslateResult);
                                        outputFormMessage(message2);

                                        message2 = ELMid.GetErrorMessage(elmidTranslateResult);
                                        outputFormMessage(message2);

                                        // JOB結果エラー設定
                                        EcrError commProcError = new EcrError();
                                        // The driver's text becomes the stored error message, so
                                        // the job result holds the same text the form showed.
                                        commProcError.setError(EcrError.ErrorSource.communication, (int)elmidTranslateResult, message2);
                                        jobResult.setCommProcError(commProcError);
                                        _result = Job.JobResult.Result.resultError;

                                        // Logger
                                        Logger.WriteDebug(commProcError.ToString());
                                    }

                                    // ECR Job Exec Ending
                                    break;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // 保留：ダミー関数時は、freezeする場合あり、リアルだとError ELMID_EXE_ERRRORで終了する
                                // ELMID通信例外発生

                                // JOB結果エラー設定
                                EcrError commProcError = new EcrError();
                                commProcError.setError(EcrError.ErrorSource.communication, -1, ex.ToString());
                                jobResult.setException();
                                // As on the cancel path, _result takes the job's communication
                                // result, here after setException.
                                _result = jobResult.commResult;

                                // メッセージ表示
                                string message = ex.ToString();

                                // メッセージフォーム表示中
                                if ((_form != null) && (_form.Modal == true))
                                {
                                    // Exception text goes to the form only while the form is shown
                                    // modally; the log always gets it, together with the job.
                                    outputFormMessage(RemoteCommTextCode.ELMid_Translate_Exception);
                                    outputFormMessage(message);
                                }

                                // Logger 
                                string debugMessage = "ELMid.Translate Exception:" + message;
                                Logger.WriteDebug(debugMessage);
                                Logger.WriteDebug(job.ToString());

                                // ECR Job Exec Ending
                                break;
                            }

                            // Job処理のステータス（2）
                            jobResult.updateStatus(Job.JobResult.Status.stateExec);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // PLU処理,ELM' Class or 内部メソッドの上位処理で発生した例外
                    //     <ELMID EXCEPTION　とは区別すること>

                    EcrError commProcError = new EcrError();

                    // Exceptions outside the per-job handler, such as those raised while reading
                    // the batch itself, are charged to the first job, whichever job was running.
                    commProcError.setError(EcrError.ErrorSource.communication, -1, ex.ToString());
                    Job.Job job = _jobConstruction.getJob(0);
                    job._jobResult.setCommProcError(commProcError);
                }
            }
            finally
            {
                try
                {
                    // Runs after every outcome, including an early break: unless the user
                    // cancelled, the form is told the work has finished. The expected form type
                    // follows cancelFormType, and a mismatch is skipped by the null check.
                    if ((_form.Modal == true) && (_bCancelFormNotify == false))
                    {
                        if (_commSetting.cancelFormType == CommunicationSetting.CancelFormType.CancelOnly)
                        {
                            // キャンセルフォームが終了したことの通知
                            CancelForm f = _form as CancelForm;
                            if (f != null)
                            {
                                // Invoke runs the notice on the UI thread and waits for it, so the
                                // worker continues only after the form has handled it.
                                _form.Invoke(new NotifyDelegate(f.notify_finishedCommunication));
                            }
                        }
                        else
                        {
                            // キャンセルフォームが終了したことの通知
                            CommResultForm f = _form as CommResultForm;
                            if (f != null)
                            {
                                _form.Invoke(new NotifyDelegate(f.notify_finishedCommunication));
                            }

                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // A failed notice, for example because the form is already gone, is only
                    // logged, so the worker can go on to close the link.
                    string logMessage = string.Format("finally Try: {0}", ex.ToString());
                    Logger.WriteDebug(logMessage);
                }
            }

            return true;
        }

        // 外部装置対ELMID通信パス切断
        private void closeCommunication()
        {
            // Once Close has been attempted, the state ends at state_close whether or not Close
            // threw, so a second call does nothing.
            try
            {
                // ELMID通信状態が、[オープン状態]の場合
                if (commState == CommState.state_open)
                {
                    // ELMID_Closeコールのメッセージ
                    outputFormMessage(RemoteCommTextCode.ELMid_Close);

                    // ELMID通信オープンクローズコール[Close]
                    ELMid.Close();

                    // 完了ステータスへ変更
                    commState = CommState.state_close;
                }
            }
            catch
            {
                // ELMID_Closeコール時の例外
                outputFormMessage(RemoteCommTextCode.ELMid_Close_Exception);
                
                // 完了ステータスへ変更
                commState = CommState.state_close;
            }
        }

        // ELMID終了
        private void finalizeCommunication()
        {
            // Called after every run whose Init succeeded, whether or not the open worked;
            // failures are only logged.
            try
            {
                // ELMID E2213Pドライバのオブジェクト破棄
                ELMid.Finalize();
                Logger.WriteDebug("ELMid.Finalize");
            }
            catch (System.Exception ex)
            {
                string message = string.Format("ELMid.Finalize Exception:{0}", ex.ToString());
                Logger.WriteDebug(message);
            }

        }



        /// <summary>
        /// Worker-thread body: init, open, notify start, run the jobs, close, then finalize. When
        /// init or open fails, the error goes to the first job's result and the form is told the
        /// work has finished, because translateJob's own finally never runs in that case; after an
        /// init failure, finalize is not called.
        /// </summary>
        private void TranslateThread()
        {
            bool result;
            EcrError commProcError;

            // ELMID初期化
            result = initCommunication(out commProcError);
            if (result)
            {
                // 外部装置対ELMID通信パス自動設定
                result = openCommunication(out commProcError);
                if (result)
                {
                    // A cancel seen before this point skips every job and records a user cancel on
                    // the first job only.
                    if (_bCancelFormNotify == false)
                    {
                        // Formが起動されていることをかくにんしてから
                        // 通信開始をForm**に通知
                        if ((_form.Modal == true) && (_bCancelFormNotify == false))
                        {
                            if (_commSetting.cancelFormType == CommunicationSetting.CancelFormType.CancelOnly)
                            {
                                CancelForm f = _form as CancelForm;
                                if (f != null)
                                {
                                    // Tells the form the link is open before the first job runs;
                                    // this is sent only when no cancel has been seen.
                                    _form.Invoke(new NotifyDelegate(f.notify_startCommunication));
                                }
                            }
                            else
                            {
                                CommResultForm f = _form as CommResultForm;
                                if (f != null)
                                {
                                    _form.Invoke(new NotifyDelegate(f.notify_startCommunication));
                                }
                            }
                        }

                        // JOB実行
                        translateJob();
                    }
                    else
                    {
                        // 強制終了
                        Job.Job job = _jobConstruction.getJob(0);
                        job._jobResult.setUserCancel();
                    }


                    // ELMID通信状態が、[オープン状態]の場合、外部装置対ELMID通信パス切断(0)
                    closeCommunication();

                }
                else
                {
                    // Open failed: ELMid.Close is not called because the state never reached
                    // state_open, but finalize below still runs.
                    Job.Job job = _jobConstruction.getJob(0);
                    job._jobResult.setCommProcError(commProcError);



                    // Same finished notice as in translateJob's finally, needed here because
                    // translateJob never ran.
                    try
                    {
                        // Formが起動されていることをかくにんしてから
                        // 通信終了をForm**に通知
                        if ((_form.Modal == true) && (_bCancelFormNotify == false))
                        {
                            if (_commSetting.cancelFormType == CommunicationSetting.CancelFormType.CancelOnly)
                            {
                                // キャンセルフォームが終了したことの通知
                                CancelForm f = _form as CancelForm;
                                if (f != null)
                                {
                                    _form.Invoke(new NotifyDelegate(f.notify_finishedCommunication));
                                }
                            }
                            else
                            {
                                // キャンセルフォームが終了したことの通知
                                CommResultForm f = _form as CommResultForm;
                                if (f != null)
                                {
                                    _form.Invoke(new NotifyDelegate(f.notify_finishedCommunication));
                                }
                            }
                        }

                    }
                    catch (System.Exception ex)
                    {
                        //@@@  通信中返信なしで、ユーザがキャンセルし、キャンセルフォームを終了。 
                        //  その後通信エラー(Error7)でスレッド本体が消えて、フォームを消そうとすると,invalidなので,offにできず
                        //  さらに、後始末処理で、invalidフォーム終了処理、dllハンドルつなぎし本モジュール内のdllクローズエラー
                        //  -->新たに不具合
                        // 現時点では、Formをdispose()していないのでこれで良いが、dispose()しているなら、
                        //  Form.close()は新たな不具合になる気がする。
                        //　　現時点では膠着状態解消できないので、の現象をByPassする対策とする

                        string logMessage = string.Format("finally Try: {0}", ex.ToString());
                        Logger.WriteDebug(logMessage);

                        // If the finished notice cannot be delivered, a Close is attempted instead
                        // so that ShowDialog returns and Join does not block forever. Once the
                        // form is gone that fails too; it is logged, not left to end the process.
                        try
                        {
                            _form.Invoke(new NotifyDelegate(_form.Close));
                        }
                        catch (System.Exception closeEx)
                        {
                            Logger.WriteDebug(string.Format("finally Close: {0}", closeEx.ToString()));
                        }
                    }


                }

                // ELMID終了
                finalizeCommunication();
            }
            else
            {
                // Init failed, so neither close nor finalize runs; only the error and the finished
                // notice are delivered.
                Job.Job job = _jobConstruction.getJob(0);
                job._jobResult.setCommProcError(commProcError);


                try
                {
                    // Formが起動されていることをかくにんしてから
                    // 通信終了をForm**に通知
                    if ((_form.Modal == true) && (_bCancelFormNotify == false))
                    {
                        if (_commSetting.cancelFormType == CommunicationSetting.CancelFormType.CancelOnly)
                        {
                            // キャンセルフォームが終了したことの通知
                            CancelForm f = _form as CancelForm;
                            if (f != null)
                            {
                                _form.Invoke(new NotifyDelegate(f.notify_finishedCommunication));
                            }
                        }
                        else
                        {
                            // キャンセルフォームが終了したことの通知
                            CommResultForm f = _form as CommResultForm;
                            if (f != null)
                            {
                                _form.Invoke(new NotifyDelegate(f.notify_finishedCommunication));
                            }
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    //@@@  通信中返信なしで、ユーザがキャンセルし、キャンセルフォームを終了。 
                    //  その後通信エラー(Error7)でスレッド本体が消えて、フォームを消そうとすると,invalidなので,offにできず
                    //  さらに、後始末処理で、invalidフォーム終了処理、dllハンドルつなぎし本モジュール内のdllクローズエラー
                    //  -->新たに不具合
                    // 現時点では、Formをdispose()していないのでこれで良いが、dispose()しているなら、
                    //  Form.close()は新たな不具合になる気がする。
                    //　　現時点では膠着状態解消できないので、の現象をByPassする対策とする

                    string logMessage = string.Format("finally Try: {0}", ex.ToString());
                    Logger.WriteDebug(logMessage);

                    try
                    {
                        // Same fallback as in the open-failure branch above.
                        _form.Invoke(new NotifyDelegate(_form.Close));
                    }
                    catch (System.Exception closeEx)
                    {
                        Logger.WriteDebug(string.Format("finally Close: {0}", closeEx.ToString()));
                    }
                }
            }
        }


        /// <summary>
        /// Runs a whole batch and blocks the calling UI thread until the dialog closes and the
        /// worker has ended. It returns false only when the precheck or a job's pre-step fails, in
        /// which case no form is shown and no ELMid call is made; otherwise it returns true, and
        /// the outcome is in result and in each job's result.
        /// </summary>
        public bool startTranslate(Job.JobConstruction jobConstruction)
        {
            // ジョブ登録
            initJobConstruction(jobConstruction);

            // ジョブ実行プロセス開始条件
            if (isValidTranslateCondition() == false)
            {
                Logger.WriteDebug("startTranslate:isValidTranslateCondition() error");
                return false;
            }

            // ジョブ実行事前追加処理実行
            if (prevTranslateProc() == false)
            {
                // One failing pre-step stops the run before anything is sent, even if earlier
                // jobs' pre-steps have already written files.
                Logger.WriteDebug("startTranslate:prevTranslateProc() error");
                return false;
            }

            //  フォーム処理
            if (_commSetting.cancelFormType == CommunicationSetting.CancelFormType.CancelOnly)
            {
                // CancelOnly gets a plain CancelForm; any other style gets a CommResultForm, the
                // only kind that can show messages. notify_openCommunication runs before the
                // dialog is shown, still on the calling thread.
                CancelForm f = new CancelForm();
                // 通信フォームのオープン前の処理
                f.notify_openCommunication();
                // The cancel button of either form calls back into notify_cancelCommunication,
                // which sets the shared cancel flag.
                NotifyJobCommunicationDelegate d = new NotifyJobCommunicationDelegate(notify_cancelCommunication);
                f.setDelegate(d);
                _form = f;
            }
            else
            {
                CommResultForm f = new CommResultForm();
                
                // 通信フォームのオープン前の処理
                f.notify_openCommunication();
                NotifyJobCommunicationDelegate d = new NotifyJobCommunicationDelegate(notify_cancelCommunication);
                f.setDelegate(d);
                _form = f;
            }

            // --------
            Thread threadTranslate = null;
            DialogResult ret;

            // FormがCloseするまでブロックされる(return)
            using (Form f = _form)
            {
                // スレッドを起動する: once the dialog is shown, so that its notices reach a modal form
                threadTranslate = new Thread(new ThreadStart(TranslateThread));
                _form.Shown += delegate { threadTranslate.Start(); };
                // ShowDialog returns once the form closes; the worker can force that through the
                // Close fallback in TranslateThread when a finished notice fails.
                ret = _form.ShowDialog();

                // フォーム側で、強制終了が指定された
                if (ret == DialogResult.Cancel)
                {
                    // A Cancel dialog result alone does not change _result; the cancel flag must
                    // also be set.
                    if (_bCancelFormNotify == true)
                    {
                        _result = Job.JobResult.Result.resultCancel;
                    }
                }

                //通信スレッドが終了するまで待つ
                threadTranslate.Join();
            }
            // Cleared after Join, once the worker can no longer use it; the using block has
            // already disposed the form.
            _form = null;

            // true means the run took place, not that it succeeded.
            return true;
        }

        // 最低限の実行条件
        private bool isValidTranslateCondition()
        {
            bool value = true;

            // 通信設定データなし
            if (_commSetting == null)
            {
                value = false;
            }
            else if (_jobConstruction == null)
            {
                value = false;
            }
            else
            {
                // Both the setting and the batch must exist and each must pass its own validity
                // check; the batch is checked only after the setting has passed.
                value = _commSetting.isValid();
                if (value)
                {
                    value = _jobConstruction.isValidJob();
                }
            }


            return value;
        }

        // ELMID通信実行前に追加処理実行
        private bool prevTranslateProc()
        {
            bool value = true;

            // Pre-steps run on the calling thread, one job at a time in order, before any form
            // exists.
            for (int jobNo = 0; jobNo < _jobConstruction.Count(); jobNo++)
            {
                // JOBコマンド
                Job.Job job = _jobConstruction.getJob(jobNo);

                // ELMID通信前追加処理
                //     ->追加処理が不要な場合、DUMMYメソッドを提供している機能クラスのprevTranslateProc()メソッドを実行し、"True"が返る
                //     ->追加処理が必須の場合、追加処理を提供している機能クラスのprevTranslateProc()メソッドを実行し、処理結果が"True"であること
                EcrError prevTranslateProcResultError = job.prevTranslateProc();
                // isError is the stop test; the first failing job ends the loop, and the pre-steps
                // of later jobs are not run.
                if (prevTranslateProcResultError.isError())
                {
                    value = false;
                    break;
                }
            }

            return value;
        }

        // メッセージ内容初期化
        private void initialRemoteCommTextCode()
        {
            textCodeDic = new Dictionary<RemoteCommTextCode, string>();

            // One entry per enum member, each paired with its constant text.
            textCodeDic.Add(RemoteCommTextCode.ELMid_Init, TextCode_ELMid_Init);
            textCodeDic.Add(RemoteCommTextCode.ELMid_OpenUsb, TextCode_ELMid_OpenUsb);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Open, TextCode_ELMid_Open);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Translate, TextCode_ELMid_Translate);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Close, TextCode_ELMid_Close);

            textCodeDic.Add(RemoteCommTextCode.ELMid_Cancel, TextCode_ELMid_Cancel);
            textCodeDic.Add(RemoteCommTextCode.ELMid_DummyDll, TextCode_ELMid_DummyDll);

            textCodeDic.Add(RemoteCommTextCode.ELMid_Translate_Normal, TextCode_ELMid_Translate_Normal);

            textCodeDic.Add(RemoteCommTextCode.ELMid_Init_Error, TextCode_ELMid_Init_Error);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Init_Exception, TextCode_ELMid_Init_Exception);

            textCodeDic.Add(RemoteCommTextCode.ELMid_OpenUsb_Error, TextCode_ELMid_OpenUsb_Error);
            textCodeDic.Add(RemoteCommTextCode.ELMid_OpenUsb_Exception, TextCode_ELMid_OpenUsb_Exception);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Open_Error, TextCode_ELMid_Open_Error);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Open_Exception, TextCode_ELMid_Open_Exception);

            textCodeDic.Add(RemoteCommTextCode.ELMid_Translate_Error, TextCode_ELMid_Translate_Error);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Translate_Exception, TextCode_ELMid_Translate_Exception);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Close_Error, TextCode_ELMid_Close_Error);
            textCodeDic.Add(RemoteCommTextCode.ELMid_Close_Exception, TextCode_ELMid_Close_Exception);

            textCodeDic.Add(RemoteCommTextCode.EcrFile_Error, TextCode_EcrFile_Error);

            textCodeDic.Add(RemoteCommTextCode.Communication_PostProc_Error, TextCode_Communication_PostProc_Error);
        }

        // ELMリモート通信メソッドCancelボタンから通知
        internal void notify_cancelCommunication()
        {
            // Called through the delegate from the form's cancel button, so it runs on the UI
            // thread. The flag is set before ELMid.Cancel so that a Translate failing after the
            // cancel is already seen as a user cancel.
            _bCancelFormNotify = true;

            // Sent from the UI thread itself, where Invoke runs the call directly.
            outputFormMessage(RemoteCommTextCode.ELMid_Cancel);

            // Called directly from the UI thread while the worker may still be inside a Translate
            // call.
            ELMid.Cancel();
        }

        // 通信結果フォーム通信メッセージの出力
        private void outputFormMessage(RemoteCommTextCode commTextCode)
        {
            // Messages reach only a CommResultForm (WithDispMessage) that is shown modally. With
            // CancelOnly nothing is shown, and any Invoke failure is swallowed, so messaging never
            // stops the worker.
            if (_form.Modal == true)
            {
                try
                {
                    if (_commSetting.cancelFormType == CommunicationSetting.CancelFormType.WithDispMessage)
                    {
                        CommResultForm f = _form as CommResultForm;
                        // The table lookup is inside the try, so a missing key is swallowed like
                        // any Invoke failure.
                        _form.Invoke(new NotifyOutputMessageDelegate(f.notify_outputCommMsgBoard), textCodeDic[commTextCode]);
                    }
                }
                catch
                {
                }
            }
        }

        // 通信結果フォーム通信メッセージの出力
        private void outputFormMessage(string message)
        {
            // Same rules as the text-code overload, for free text such as driver error messages
            // and exception dumps.
            if ((_commSetting.cancelFormType == CommunicationSetting.CancelFormType.WithDispMessage) && (_form.Modal == true))
            {
                try
                {
                    CommResultForm f = _form as CommResultForm;
                    _form.Invoke(new NotifyOutputMessageDelegate(f.notify_outputCommMsgBoard), message);
                }
                catch
                {
                }
            }
        }

        // ecr文字列(packet文字列)表示用
        private void outputEcrPacketMessage(string message)
        {
            // Goes to the form's separate packet board, not the message board, and is used for the
            // post-step packet string.
            if ((_commSetting.cancelFormType == CommunicationSetting.CancelFormType.WithDispMessage) && (_form.Modal == true))
            {
                try
                {
                    CommResultForm f = _form as CommResultForm;
                    _form.Invoke(new NotifyOutputMessageDelegate(f.notify_outputEcrPacketMsgBoard), message);
                }
                catch
                {
                }
            }
        }
    }
}
