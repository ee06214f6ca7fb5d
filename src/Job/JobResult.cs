/*
 * Tracks one job's progress and outcome: a forward-only status, a result code, an error flag, and
 * two EcrError objects, one for the communication step and one for post-processing. The set
 * methods overwrite result, flag or error objects but never touch the status; only updateStatus
 * advances it. deepCopy produces a snapshot whose error objects are independent of the live ones.
 */
#region using句

using System.Text;

#endregion

namespace EcrDataCtrl.Job
{
    /// <summary>
    /// コマンド実行情報
    /// </summary>
    public class JobResult
    {
        #region private変数

        // エラー発生
        private bool _errorOccured;
        // 実行結果
        private Result _result;
        // 実行状態
        private Status _status;
        // 通信処理エラー情報
        private EcrError _commProcError;
        // 後処理エラー情報
        private EcrError _postProcError;

        #endregion

        #region constructor

        internal JobResult()
        {
            // Both error objects start in the unknown state, so neither reports success or error
            // until a set method runs.
            _errorOccured = false;
            _status = Status.stateBefore;
            _result = Result.resultUnknown;
            _commProcError = new EcrError();
            _postProcError = new EcrError();
        }

        #endregion

        #region publicプロパティ

        /// <summary>
        /// エラー発生
        /// <list>
        /// <item>trueはエラーが発生しています。</item>
        /// <item>falseはエラーが発生していません。</item>
        /// </list>
        /// </summary>
        public bool error { get { return _errorOccured; } }

        /// <summary>
        /// 実行状態
        /// <list>
        /// <item>stateBeforeは未実行です。</item>
        /// <item>stateExecWhileは実行中です。</item>
        /// <item>stateExecは終了しています。</item>
        /// </list>
        /// </summary>
        public Status commStatus { get { return _status; } }

        /// <summary>
        /// 実行状態更新
        /// </summary>
        internal void updateStatus(Status status)
        {
            // Relies on the enum order stateBefore < stateExecWhile < stateExec, so the status
            // never moves back. For example, at stateExec, updateStatus(stateExecWhile) is
            // ignored.
            if (_status < status)
            {
                _status = status;
            }
        }

        /// <summary>
        /// 実行結果
        /// <list>
        /// <item>resultUnknownは不明です。</item>
        /// <item>resultNormalは正常終了です。</item>
        /// <item>resultErrorはエラー発生終了です。</item>
        /// <item>resultCancelは中断終了です。</item>
        /// <item>resultExceptionは例外発生終了です。</item>
        /// </list>
        /// </summary>
        public Result commResult { get { return _result; } }

        /// <summary>
        /// 通信処理エラー情報
        /// </summary>
        public EcrError commProcError { get { return _commProcError; } }

        /// <summary>
        /// 実行結果明示的指定 - 通信正常終了
        /// </summary>
        public void setCommSuccess()
        {
            _errorOccured = false;
            _result = Result.resultNormal;
            // Changes the current error object in place, so a reference obtained earlier from
            // commProcError also sees success.
            _commProcError.setSuccess();
        }
        /// <summary>
        /// 実行結果明示的指定 - 通信エラー
        /// </summary>
        /// <param name="commProcError">通信処理エラー</param>
        public void setCommProcError(EcrError commProcError)
        {
            _errorOccured = true;
            _result = Result.resultError;
            // Keeps the caller's object by reference instead of copying it, so later changes to
            // that object show through commProcError.
            _commProcError = commProcError;
        }

        /// <summary>
        /// 実行結果明示的指定 - 通信中断
        /// </summary>
        public void setUserCancel()
        {
            // The error flag is left as it was, so a cancel after an earlier error still reports
            // error as true.
            _result = Result.resultCancel;
            _commProcError.setCommunicationCancel();
        }

        /// <summary>
        /// 実行結果明示的指定 - 例外
        /// </summary>
        public void setException()
        {
            // Neither error object is changed; only the flag and the result record the exception.
            _errorOccured = true;
            _result = Result.resultException;
        }

        /// <summary>
        /// 後処理エラー情報
        /// </summary>
        public EcrError postProcError { get { return _postProcError; } }

        /// <summary>
        /// 実行結果明示的指定 - 後処理正常
        /// </summary>
        public void setPostProcSuccess()
        {
            _postProcError.setSuccess();
        }

        /// <summary>
        /// 実行結果明示的指定 - 後処理エラー
        /// </summary>
        /// <param name="postProcError">後処理エラー</param>
        public void setPostProcError(EcrError postProcError)
        {
            // Stored by reference, like setCommProcError; a post-processing error does not set the
            // error flag.
            _postProcError = postProcError;
        }

        #endregion

        /// <summary>
        /// Each EcrError is copied field by field into a new instance, so later setter calls on the
        /// originals do not reach the copy.
        /// </summary>
        internal JobResult deepCopy()
        {
            JobResult ret = new JobResult();
            ret._errorOccured = _errorOccured;
            ret._result = commResult;
            ret._status = commStatus;
            EcrError commproc = new EcrError();
            commproc.shallowCopy(commProcError);
            ret._commProcError = commproc;
            EcrError postproc = new EcrError();
            postproc.shallowCopy(postProcError);
            ret._postProcError = postproc;
            return ret;
        }

        public override string ToString()
        {
            StringBuilder strbuilder = new StringBuilder();
            strbuilder.AppendFormat("Error Occurd Flag={0}", error.ToString());
            strbuilder.AppendLine();
            // {0:D} prints enum members as numbers; for example, stateExec prints as 2 and
            // resultCancel as 2.
            strbuilder.AppendFormat("Comm:Status" + "={0:D}" + " / " +
                           "Result" + "={1:D} ", _status, _result);

            // Error details are appended only when the flag is set, so a job with the flag false
            // prints just the first two lines.
            if (error)
            {
                strbuilder.AppendLine();
                strbuilder.AppendFormat("Comm:EcrError errSource={0:D} / errCode={1:D} / errString={2}",
                    _commProcError.errSource, _commProcError.errCode, _commProcError.errString);
                strbuilder.AppendLine();
                strbuilder.AppendFormat("Post:EcrError errSource={0:D} / errCode={1:D} / errString={2}",
                    _postProcError.errSource, _postProcError.errCode, _postProcError.errString);
                strbuilder.AppendLine();
            }
            return strbuilder.ToString();
        }

        #region 定数

        /// <summary>
        /// 実行状態
        /// <list>
        /// <item>stateBeforeは未実行です。</item>
        /// <item>stateExecWhileは実行中です。</item>
        /// <item>stateExecは終了しています。</item>
        /// </list>
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Declaration order matters because updateStatus compares these values.
            /// </summary>
            stateBefore,
            stateExecWhile,
            stateExec
        };
        public enum ConvertResult
        {
            resultUnknown = -1,
            resultNormal = 0,
            resultError,
        }

        /// <summary>
        /// 実行結果定義
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// resultUnknown is -1 and the rest count up from 0: resultNormal 0, resultError 1,
            /// resultCancel 2, resultException 3.
            /// </summary>
            resultUnknown = -1,
            resultNormal = 0,
            resultError,
            resultCancel,
            resultException
        }

        #endregion
    }
}
