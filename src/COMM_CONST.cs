using System.Text.RegularExpressions;

namespace EcrDataCtrl
{
    public static class COMM_CONST
    {
        /// <summary>
        /// 通信方式
        /// </summary>
        public const int COMM_TYPE_ERROR = -1;
        /// <summary>
        /// 通信方式
        /// </summary>
        public const int COMM_TYPE_USB = 0;
        /// <summary>
        /// 通信方式
        /// </summary>
        public const int COMM_TYPE_RS232 = 1;

        /// <summary>
        /// 暗証番号の桁数。
        /// <para>通常は4桁だが、デバック用として任意の桁数を利用するため、コンスタントに設定しました。</para>
        /// </summary>
        public const int PASSWORD_LENGTH = 4;
        /// <summary>
        /// 場所番号の桁数。
        /// </summary>
        public const int TERMINAL_LENGTH = 6;

        /// <summary>
        /// ポート番号の桁数。
        /// </summary>
        public const int PORT_LENGTH = 6;

        /// <summary>
        /// 数値文字列かどうかをチェックする。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool isDigit(string target)
        {
            // Requires at least one ASCII digit; an empty string gives false, and a null target
            // makes Regex.IsMatch throw.
            return System.Text.RegularExpressions.Regex.IsMatch(target, "^[0-9]+$");
        }


    }
}
