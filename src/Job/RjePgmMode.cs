namespace EcrDataCtrl.Job
{
  // RJEコマンド（モード２・テーブル設定モード）用補助コマンド
  public static class RjePgmMode{
    // モード指定
    public enum ModeSelect { 
      /// <summary>
      /// These are four-digit mode numbers passed in programming mode; the VMP clears are
      /// consecutive, from 5981 to 5983.
      /// </summary>
      vmp1_clear = 5981,  // ＶＭＰ１クリア
      vmp2_clear = 5982,  // ＶＭＰ２クリア
      vmp3_clear = 5983,  // ＶＭＰ３クリア
      ej_clear = 5998,    // ＥＪクリア
      t_log_clear = 5999  // Ｔログクリア
    };
  }
}
