using System;

namespace EcrDataCtrl.Job
{
  // アップロードにおける範囲指定
  public static class UploadRangeSelect{
    // オクテット位置の指定
    public enum Range { 
      /// <summary>
      /// This indexes a two-element octet range, with the start at 0 and the end at 1.
      /// </summary>
      start = 0,  // スタート時のオクテット位置
      end = 1    // エンド時のオクテット位置
    };

    // レンジセレクト
    public enum RangeSelect { 
      /// <summary>
      /// A value of 0 uploads all, 1 uses the octet range and 2 selects by label.
      /// </summary>
      all_range = 0,  // 全オクテットのアップロード
      range = 1,    // オクテット位置の指定によるアップロード
      label = 2    // ラベル指定によるアップロード
    };
  }
}
