/*
 * Maps a table of EFT terminal timing settings to and from XML under a TABLE root, with one
 * element per field. CHARGE and the two timeouts are typed V_C_BN<SIZE_1>, and the batch-close
 * timeout is typed V_C_BN<SIZE_2>. The StructType override gives the base class S_Eft as the
 * paired type.
 */
using System;
using System.Xml.Serialization;


namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// ＥＦＴ通信モジュール情報テーブル
    /// </summary>
    [XmlRoot("TABLE")]
    public sealed class T_Eft : TABLE_BASE
    {
            /// <summary>
            /// ＥＦＴ端末の終了処理完了待ち時間
            /// </summary>
            [XmlElement("CHARGE", typeof(V_C_BN<SIZE_1>))]
            public V_C_BN<SIZE_1> charge;

        /// <summary>
        /// ＥＦＴ端末のＡＣＫ/ＮＡＫ応答待ちタイムアウト時間
        /// </summary>
        [XmlElement("TIME_OUT_ACK_NAK", typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> timeout_ack;

        /// <summary>
        /// ＥＦＴ端末の要求応答受信タイムアウト時間
        /// </summary>
        [XmlElement("TIME_OUT_AUTHORIZATION", typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> timeout_auth;

        /// <summary>
        /// ＥＦＴ端末のバッチクローズ応答待ちタイムアウト時間
        /// </summary>
        [XmlElement("TIME_OUT_BATCH_CLOSE", typeof(V_C_BN<SIZE_2>))]
        public V_C_BN<SIZE_2> timeout_close;


        #region 継承メソッド

        protected override Type StructType
        {
            get
            {
                // Handed to TABLE_BASE as the type that corresponds to this table.
                return typeof(S_Eft);
            }
        }

        #endregion

    }
}
