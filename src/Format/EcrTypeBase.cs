#region using句


#endregion

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// ECR基本電文型抽象クラス
    /// </summary>
    /// <typeparam name="T">値</typeparam>
    public abstract class EcrTypeBase<T> : EcrBinaryIO
    {
        #region protected変数

        // 値
        protected T _Value;

        #endregion

        #region publicプロパティ

        /// <summary>値</summary>
        public abstract T Value { get ; set; }

        #endregion
    }
}
