namespace EcrDataCtrl.Job
{
  // アップロードサブコマンド
  public static class AuxiliaryUpload{
    // 補助コマンド
    public enum Auxiliary { 
      /// <summary>
      /// This is the upload filter, with 0 for all, 1 for zero data only and 2 for non-zero data
      /// only.
      /// </summary>
      normal = 0,       // 正常
      only_zero_data = 1, // ゼロデータのみ
      only_not_zero_data = 2  // ノンゼロデータのみ
    };
  }
}
