/*
 * Defines the ER_OFF job, which sets no parameters and always passes validation.
 */
namespace EcrDataCtrl.Job {
	public class ErOffCommand : JobCommand {
		public ErOffCommand() {
			// ジョブ番号をセットする
			jobNo = JobNo.ER_OFF;
		}


		/// <summary>
		/// ジョブの妥当性をチェック（パラメータ：必須入力は空でないか、不正な文字があるかなど）
		/// </summary>
		public override bool isValid() {
			bool ret = true;
			return ret;
		}
	}
}
