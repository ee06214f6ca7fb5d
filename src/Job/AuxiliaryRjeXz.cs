namespace EcrDataCtrl.Job
{
  // ＲＪＥによるＸ及びＺリセットジョブの取得
  internal static class AuxiliaryRjeXz{
    // 補助コマンド(小文字)
    public enum Auxiliary_Lower { 
      /// <summary>
      /// This selects the read or reset job, with 0 to read and 1 to reset.
      /// </summary>
      lower_reading_job = 0, // リーディングジョブ
      lower_resetting_job = 1  // リセッティング
    };

    // 補助コマンド(大文字)
    public enum Auxiliary_Upper { 
      /// <summary>
      /// This selects the print destination, with 0 for both, then receipt, journal, and 3 for no
      /// print.
      /// </summary>
      upper_receipt_journal = 0, // レシートジャーナル
      upper_receipt = 1,    // レシート
      upper_journal = 2,    // ジャーナル
      upper_not_print = 3  // 印字なし
    };
  }

  // アップロードサブコマンド
  public static class AuxiliarySddata{
    // 補助コマンド
    public enum Auxiliary { 
      /// <summary>
      /// The values start at 1, so 0 is not a valid code.
      /// </summary>
      t_log_data = 1, // Tログ
      ej_data = 2    // ＥＪ・電子レシート
    };

  }

}
