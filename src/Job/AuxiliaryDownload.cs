namespace EcrDataCtrl.Job
{
  // ダウンロードサブコマンド
  public static class AuxiliaryDownload{
    // 補助コマンド
    public enum Auxiliary { 
      /// <summary>
      /// This is the download modifier, with 0 for no clear, 1 to clear first and 2 to delete the
      /// record.
      /// </summary>
      without_clear = 0, // クリア無し
      with_clear = 1,    // クリア指定
      record_delete = 2  // レコード削除  
    };
  }
}
