using System;

namespace EcrDataCtrl.Job
{
    /// <summary>
    /// 0.2 RJE X/Z Mode
    /// </summary>
    public class RjeXZModeCommand : JobCommand
    {
        /// <summary>
        /// High byte of the X/Z job number: 1 selects the daily report, 2 the period report.
        /// </summary>
        internal const byte RJE_JOBNO_HIGH_DAILY = 1;
        internal const byte RJE_JOBNO_HIGH_TERM = 2;

        private byte _auxiliaryHigh;
        private byte _auxiliaryLow;
        private byte _xzJobHigh;
        private byte _xzJobNo;
        private ModeSelect _modeSelect;
        private string _reportPrint;
        private string _individualData;
        private string[] _range;
        private bool _bCompulsive;

        protected byte auxiliaryHigh
        {
            get { return this._auxiliaryHigh; }
        }

        protected byte auxiliaryLow
        {
            get { return this._auxiliaryLow; }
        }

        protected byte xzJobHigh
        {
            get { return this._xzJobHigh; }
        }

        protected byte xzJobNo
        {
            get { return this._xzJobNo; }
        }

        protected string reportPrint
        {
            get { return this._reportPrint; }
        }

        protected string individualData
        {
            get { return this._individualData; }
        }

        /// <summary>
        /// Defaults to job 50, non-compulsive and mode x1, so parameter 0 and the auxiliary code
        /// are set from the start.
        /// </summary>
        public RjeXZModeCommand()
        {
            this._reportPrint = "";
            this._individualData = "";
            this._range = new string[2];
            this._range[0] = "";
            this._range[1] = "";
            this.jobNo = JobNo.RJE_XZMODE;

            this.Compulsive = false;
            this.modeSelect = ModeSelect.x1;

        }

        /// <summary>
        /// X/Z 集計 Job No
        /// </summary>
        /// <param name="xzJobNo">JobNo</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool setXzJobNo(byte xzJobNo)
        {
            bool ret = false;

            this._xzJobNo = xzJobNo;
            combineXzJobNo();

            ret = true;

            return ret;
        }

        /// <summary>
        /// X/Z モード
        /// </summary>
        public ModeSelect modeSelect
        {
            get { return _modeSelect; }
            set
            {
                // The field is stored before the switches because they read it back through the
                // property.
                _modeSelect = value;
                switch (this.modeSelect)
                {
                    case ModeSelect.x1:
                    case ModeSelect.z1:
                        _xzJobHigh = RJE_JOBNO_HIGH_DAILY; // 日報
                        break;
                    case ModeSelect.x2:
                    case ModeSelect.z2:
                        _xzJobHigh = RJE_JOBNO_HIGH_TERM;  // 期間報告
                        break;
                }

                switch (this.modeSelect)
                {
                    case ModeSelect.x1:
                    case ModeSelect.x2:
                        // X modes use auxiliary low digit 0 and Z modes use 1.
                        _auxiliaryLow = 0; // 無条件 
                        break;
                    case ModeSelect.z1:
                    case ModeSelect.z2:
                        _auxiliaryLow = 1; // 条件有り
                        break;
                }


                // Both derived values are rebuilt here, so parameter 0 and the auxiliary code
                // always follow the latest mode.
                combineXzJobNo();
                combineAuxiliary();

            }
        }

        /// <summary>
        /// 補助コード
        /// </summary>
        private void combineAuxiliary()
        {
            // Auxiliary code is the two decimal digits joined, e.g. high 2 and low 1 give "21",
            // parsed as byte 21.
            string wk = string.Format("{0:D}", this._auxiliaryHigh) + string.Format("{0:D}", this._auxiliaryLow);
            auxiliaryCode = byte.Parse(wk);
        }
        /// <summary>
        /// X/Zパラメータに設定
        /// </summary>
        private void combineXzJobNo()
        {
            // Parameter 0 is four hex digits, high byte first, e.g. high 2 and job 5 give "0205".
            string wk = string.Format("{0:X2}", _xzJobHigh) + string.Format("{0:X2}", _xzJobNo);
            setParam(0, wk);
        }

        /// <summary>
        /// レポート/印字の指定
        /// </summary>
        /// <param name="report">レポート</param>
        /// <param name="print">印字</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool setReportPrint(bool report, bool print)
        {
            bool ret = true;

            // Report and print map to the auxiliary high digit: both 0, report only 1, print only
            // 2, neither 3.
            if (report)
            {
                if (print)
                {
                    //レポート、印字
                    this._auxiliaryHigh = 0;
                }
                else
                {
                    //レポート、なし
                    this._auxiliaryHigh = 1;
                }
            }
            else
            {
                if (print)
                {
                    //なし、印字
                    this._auxiliaryHigh = 2;
                }
                else
                {
                    //なし、なし
                    this._auxiliaryHigh = 3;
                }
            }
            combineAuxiliary();

            return ret;
        }


        /// <summary>
        /// 個々のデータの指定
        /// </summary>
        /// <param name="individualData">個々のデータ, Null 不可</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool setIndividualData(string individualData)
        {
            bool ret = false;

            // A null argument is rejected with false and leaves parameter 1 unchanged.
            if (individualData != null)
            {
                this._individualData = individualData;

                setParam(1, this._individualData);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 開始、終了符号の指定
        /// </summary>
        /// <param name="start">開始符号</param>
        /// <param name="end">終了符号</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool setRange(string start, string end)
        {
            bool ret = false;

            string wk = "";

            // A null end is kept as an empty string, as the constructor sets it.
            this._range[0] = start ?? "";
            this._range[1] = end ?? "";

            // With both ends empty, parameter 2 is set to an empty string rather than a lone
            // separator.
            if (String.IsNullOrEmpty(start) && String.IsNullOrEmpty(end))
            {
                setParam(2, wk);
            }
            else
            {
                // Start and end are joined with byte 0x2d, the ASCII hyphen, e.g. "001" and "099"
                // give "001-099".
                wk = this._range[0] + bytecodeToString(0x2d) + this._range[1];
                setParam(2, wk);
            }

            ret = true;

            return ret;
        }

        /// <summary>
        /// 取消フラグ
        /// </summary>
        public bool Compulsive
        {
            get { return _bCompulsive; }
            set
            {
                _bCompulsive = value;
                // The compulsive flag switches the job number between RJE_XZMODE and RJE_XZMODE_COMPULSIVE.
                if (!this._bCompulsive)
                {
                    jobNo = JobNo.RJE_XZMODE;
                }
                else
                {
                    jobNo = JobNo.RJE_XZMODE_COMPULSIVE;
                }
            }
        }

        /// <summary>
        /// 精算 JOB 固有の妥当性チェック
        /// </summary>
        /// <returns>true : 正常, false: 不正</returns>
        public override bool isValid()
        {
            bool ret = false;
            //コマンドデフォルト

            ret = true;

            return ret;
        }

        /// <summary>
        /// X報告指定
        /// </summary>
        /// <returns></returns>
        public bool isValidJobNo()
        {
            bool ret = false;

            // Always true because a byte is never negative.
            if (this.xzJobNo >= 0)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 個々のサイズ
        /// </summary>
        /// <returns></returns>
        public bool isValidIndividualData()
        {
            bool ret = false;

            int len = this.individualData.Length;


            ret = true;

            return ret;
        }

        /// <summary>
        /// 開始符号、終了符号の郡チェック
        /// </summary>
        /// <returns></returns>
        public bool isValidRangeData()
        {
            bool ret = false;

            // A range passes only when start and end have equal length; two empty strings pass.
            if (this._range[0].Length == this._range[1].Length)
            {
                //同じサイズだったらＯＫ
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// X/Z モード
        /// </summary>
        public enum ModeSelect
        {
            /// <summary>
            /// Values 0 to 3 run x1, z1, x2, z2, so the two switches in modeSelect pair them by
            /// report period and by X/Z kind.
            /// </summary>
            x1 = 0,
            z1 = 1,
            x2 = 2,
            z2 = 3
        }

    }
}
