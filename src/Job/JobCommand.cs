/*
 * Base class for job commands; it builds the command text from a job number, an auxiliary code, an
 * optional password and up to five string parameters. makeCommandString joins the password, job
 * and parameter parts, stores the text and clears the dirty flag. setForceCommandString stores raw
 * text and sets the flag, so the flag marks text not built from the properties. Subclasses set the
 * job number in their constructor and may override isValid, the translate hooks and
 * isSetEnablePassword. getTranslateEcrFile derives a data file path from the IO file path.
 */
namespace EcrDataCtrl.Job {
	using System;
	using System.Linq;
	using System.Text;


	abstract public class JobCommand {
		// param定義
		internal const int paramMin = 0;
		/// <summary>
		/// This is the size of the parameter array, so valid indexes are 0 to 4; ToString reads
		/// indexes 0 to 4 directly and relies on at least five slots.
		/// </summary>
		internal const int paramMax = 5;

		// コードで使う定数
		internal const byte AUXILIARY_DEFAULT_CODE = 0x00;

		#region プロトコル定数
		// ファイルダウンロード時の
		internal const byte PAUSE_SEPARATER_CODE = 0x2f;	// /
		/// <summary>
		/// The job and range separators share the byte 0x2d.
		/// </summary>
		internal const byte JOB_SEPARATER_CODE = 0x2d;		// -
		internal const byte RANGE_SEPARATER_CODE = 0x2d;	// -
		internal const byte RANGE_LABEL_SEPARATER_CODE = 0x2c;	// ,
		// PASSWORD
		internal const byte PASSWORD_LABEL_CODE = 0x50;	// P
		#endregion

		// ジョブ番号、補助コード
		protected byte _jobNo;
		/// <summary>
		/// The constructor starts this at 0, which prints as "00" in the command text.
		/// </summary>
		protected byte _auxiliaryCode;
		protected byte jobNo { get { return _jobNo; } set { _jobNo = value; } }
		protected byte auxiliaryCode { get { return _auxiliaryCode; } set { _auxiliaryCode = value; } }

		// ジョブパラメータ
		protected string[] _parameter = null;

		// 転送ファイルのテンポラリフォルダ
		protected string _tempPath;
		internal string tempPath { get { return _tempPath; } set { _tempPath = value; } }

		// 送受信コマンド文字列
		protected string _commnadText;

		// 送受信コマンド文字列が現在のジョブプロパティの状態を正しく反映しているか？
		protected bool _bDirtycommnadText;


		/// <summary>
		/// Set only through setIoFilePath and clearIoFilePath; getTranslateEcrFile derives the data
		/// file path from it.
		/// </summary>
		protected string _ioFileFullPath;
		public string ioFileFullPath { get { return _ioFileFullPath; } }

		public string commandString { get { return _commnadText; } }
		/// <summary>
		/// True only after setForceCommandString, meaning the stored text may not match the
		/// properties.
		/// </summary>
		public bool dirtycommnadText { get { return _bDirtycommnadText; } }

		// パスワード
		protected string _password;
		protected string password { get { return _password; } }
		


		// Jobコマンドコンストラクタ
		protected JobCommand() {
			// Every slot starts as null; makeParameterText treats null and empty the same way.
			_parameter = new string[paramMax];
			auxiliaryCode = AUXILIARY_DEFAULT_CODE;
		}


		// デバッグ用文字列化メソッド
		public override string ToString() {
			StringBuilder build = new StringBuilder();

			// The job number prints as two uppercase hex digits, and the auxiliary code as
			// unpadded hex.
			build.Append(string.Format("_jobNo={0:X2}", _jobNo)); build.AppendLine();
			build.Append(string.Format("_auxiliaryCode={0:X}", _auxiliaryCode)); build.AppendLine();
			build.Append("_commnadText=" + _commnadText); build.AppendLine();
			build.Append(string.Format("_bDirtycommnadText={0}", _bDirtycommnadText.ToString())); build.AppendLine();
			build.Append("_parameter[0]=" + _parameter[0]); build.AppendLine();
			build.Append("_parameter[1]=" + _parameter[1]); build.AppendLine();
			build.Append("_parameter[2]=" + _parameter[2]); build.AppendLine();
			build.Append("_parameter[3]=" + _parameter[3]); build.AppendLine();
			build.Append("_parameter[4]=" + _parameter[4]); build.AppendLine();
			build.Append("_tempPath=" + _tempPath ); build.AppendLine();
			build.Append("_ioFileFullPath=" + _ioFileFullPath ); build.AppendLine();
		
			return build.ToString();
		}



		/// <summary>
		/// IO用ファイルパスから変換対象のデータファイルパスを返す
		/// </summary>
		/// <returns>エラー情報</returns>
		internal virtual EcrError getTranslateEcrFile(out string out_datFilePath, out string out_fdsFilePath) {
			EcrError result = new EcrError();
			out_datFilePath = "";
			out_fdsFilePath = "";

			try {
				// With no IO path, both outputs stay "" and the result still reports success.
				if (!string.IsNullOrEmpty(ioFileFullPath)) {
					string dirPath = System.IO.Path.GetDirectoryName(ioFileFullPath);
					string jobName = System.IO.Path.GetFileNameWithoutExtension(this._ioFileFullPath);

					// The data path is the directory plus the file name without its extension:
					// "dir\JOB1.txt" becomes "dir\JOB1".
					out_datFilePath = System.IO.Path.Combine(dirPath, jobName);
					out_fdsFilePath = "";
				}

				result.setSuccess();

			} catch ( Exception ex ) {
				// Path errors are returned in EcrError instead of thrown, and both outputs then
				// remain "".
				result.setError(EcrError.ErrorSource.other, DEF_ECR_ERROR.ERR_OTHER_INTERNAL_EXCEPTION, "getTranslateEcrFile:Exception:"+ex.ToString());
			}

			return result;
		}


		//*****************************************************************************
		// virtual or abstract
		//*****************************************************************************
		/// <summary>
		/// ジョブの妥当性をチェック（パラメータ：必須入力は空でないか、不正な文字があるかなど）
		/// </summary>
		/// <remarks>サブクラスでオーバーライド</remarks>
		public virtual bool isValid() {
			//isValidをオーバーライドして必要なチェックを行う
			return false;
		}

		/// <summary>
		/// コマンド文字列を生成し戻り値で返す（プロパティのコマンド文字列とダーティフラグを変更）
		/// </summary>
		public string makeCommandString() {
			// The text is rebuilt from the current properties, which replaces any forced text and
			// clears the flag.
			this._commnadText = makeCommand();
			this._bDirtycommnadText = false;
			return this._commnadText;
		}

		/// <summary>
		/// データファイルの存在するデフォルトフォルダが設定変更されたときに呼ばれるコールバック
		/// </summary>
		/// <param name="folder">フルパスのディレクトリパス</param>
		/// <remarks>サブクラスでオーバーライド</remarks>
		public virtual void changedDefaultFolder(string folder) {
		}

		/// <summary>
		/// 通信に使用するパスワードを設定する
		/// </summary>
		/// <param name="passWord"></param>
		public void setPassword(string passWord) {
			this._password = passWord;
		}

		/// <summary>
		/// 通信に使用するIO用ファイルパスを設定する
		/// </summary>
		/// <returns>設定結果</returns>
		public virtual bool setIoFilePath(string filePath) {
			bool ret = true;
			_ioFileFullPath = filePath;
			return ret;
		}

		/// <summary>
		/// IO用ファイルパスを削除する
		/// </summary>
		public virtual void clearIoFilePath() {
			_ioFileFullPath = "";
		}

		/// <summary>
		/// コマンド文字列を直接セットするメソッド
		/// 本クラスのプロパティが直接反映されないため、本プロパティを使用する（GUIでのデモ）以外は使わないこと。
		/// </summary>
		/// <param name="forceCommand">強制的にセットするコマンド文字列</param>
		public void setForceCommandString(string forceCommand) {
			this._commnadText = forceCommand;
			// Marks the text as not built from the properties, so dirtycommnadText reports true
			// until makeCommandString runs.
			_bDirtycommnadText = true;
		}



		//*****************************************************************************
		// protected static or private static
		//*****************************************************************************
		/// <summary>
		/// バイトコードを文字列に変換するメソッド
		/// </summary>
		/// <param name="code">文字を表すASCIIコード</param>
		/// <returns>文字列</returns>
		/// <remarks>
		/// static化したので、どのインスタンスからもコールできる。
		/// </remarks>
		internal static string bytecodeToString(byte code) {
			// Encoding.ASCII turns a code above 0x7F into '?'.
			return Encoding.ASCII.GetString(new byte[] { code });
		}




		//*****************************************************************************
		// protected final
		//*****************************************************************************
		/// <summary>
		/// 指定したインデックスのパラメータを取得する
		/// </summary>
		/// 
		/// <param name="index">0-4で指定する</param>
		/// <returns>指定されたインデックスの要素に格納されているパラメータ（文字列）</returns>
		protected string getParam(int index) {
			// Unlike setParam, this does not check the range, so an index outside 0 to 4 throws.
			return _parameter[index];
		}

		/// <summary>
		/// 指定した要素にパラメータを格納する
		/// パラメータの正当性はJobにより異なりチェックできないので
		/// チェックしない
		/// </summary>
		/// 
		/// <param name="index">0-4で指定する</param>
		/// <param name="param">文字列</param>
		protected void setParam(int index, string param) {
			// An index outside 0 to 4 is ignored without any error.
			if (paramMin <= index  && index< paramMax) {
				_parameter[index] = param;
			}
		}



		/// <summary>
		/// コマンドテキスト（ジョブ番号と補助コード）を作成して返す
		/// </summary>
		/// <returns>「/XX-YY」形式のコマンドテキスト</returns>
		protected string makeCommandText() {
			string jobStr = String.Format("{0:X2}", jobNo);
			// The job number uses hex and the auxiliary code uses decimal; for example, job 0x1A
			// with code 0 gives "/1A-00", and code 123 gives "123".
			string auxilStr = String.Format("{0:D2}", auxiliaryCode);

			string cmdTxt = bytecodeToString(PAUSE_SEPARATER_CODE) + jobStr + bytecodeToString(JOB_SEPARATER_CODE) + auxilStr;

			return cmdTxt;
		}


		/// <summary>
		/// パラメータ部文字列を作成して返す
		/// 途中の空のパラメータは空要素／末尾の空のパラメータは省略
		/// </summary>
		/// <returns>「/param1/param2/.../param5/」形式のパラメータ部文字列</returns>
		protected string makeParameterText() {
			string paramTxt	= "";

			// 末尾の空の要素を除いて、パラメータがあるもっとも大きいインデックスを見つける
			int maxIndex = -1;
			// Scans from the end for the last non-empty slot, so trailing empty slots are dropped
			// while empty slots in the middle are kept.
			for (int i = paramMax-1; 0 <= i; i--) {
				if (!string.IsNullOrEmpty(_parameter[i])) {
					maxIndex = i;
					break;
				}
			}

			// 最後に区切り文字を付けて前の要素の後に次の要素を加えていく
			paramTxt = bytecodeToString(PAUSE_SEPARATER_CODE);
			for ( int i = 0; i <= maxIndex; i++) {
				paramTxt = paramTxt + _parameter[i] + bytecodeToString(PAUSE_SEPARATER_CODE);
			}

			return paramTxt;
		}


		/// <summary>
		/// コマンド文字列を作成して返す
		/// makePasswordString()、makeCommandText()とmakeParameterText()メソッドをコールし文字列を作る
		/// </summary>
		protected string makeCommand() {
			string cmd = "";
			// The order is password, then job, then parameters; for example, password "1234", job
			// 0x1A and no parameters give "/P1234/1A-00/".
			cmd = makePasswordString();
			cmd += makeCommandText();
			cmd += makeParameterText();

			return cmd;
		}

		/// <summary>
		/// コマンドのパスワード部分を作成して返す
		/// </summary>
		protected string makePasswordString() {
			string passStr = "";
			if (!string.IsNullOrEmpty(password)) {
				// The password is added only when it is non-empty and the subclass allows it;
				// otherwise this part is "".
				if ( isSetEnablePassword() ) {
					passStr = bytecodeToString(PAUSE_SEPARATER_CODE) + bytecodeToString(PASSWORD_LABEL_CODE) + password;
				}
			}
			else {
				passStr = "";
			}
			return passStr;
		}


		/// <summary>
		///  ジョブ固有の後処理
		/// </summary>
		/// <remarks>サブクラスでオーバーライド</remarks>
		internal virtual EcrError postTranslateProc(out string ecrPostProcMsgString, out string ecrPostProcPacketString) {
			// The default hook reports success and returns empty message and packet strings.
			EcrError err = new EcrError();

			err.setSuccess();
			ecrPostProcMsgString	= "";
			ecrPostProcPacketString	= "";

			return err;
		}

		/// <summary>
		///  ジョブ固有の前処理
		/// </summary>
		/// <remarks>サブクラスでオーバーライド</remarks>
		internal virtual EcrError prevTranslateProc() {
			EcrError err = new EcrError();

			err.setSuccess();

			return err;
		}



		/// <summary>
		/// パスワード指定の可能です
		/// </summary>
		protected virtual bool isSetEnablePassword() {
			// By default a password is allowed; a subclass returning false drops the password part
			// even when one is set.
			return true;
		}

	}
}
