/*
 * Serves as the base for each transport setting: it carries the cancel-form style that all
 * transports share, and gives negative defaults for the transport queries, which subclasses
 * override for their own kind.
 */
namespace EcrDataCtrl.Communication
{
    public abstract class CommunicationSetting
    {
        public enum CancelFormType { CancelOnly, WithDispMessage };

        #region 共有
        // キャンセルボタン形式
        private CancelFormType _cancelFormType;
        #endregion

        public CommunicationSetting()
        {
            // CancelOnly is the default, so no progress messages are shown unless a caller picks
            // WithDispMessage.
            cancelFormType = CancelFormType.CancelOnly;
        }

        #region 属性
        // キャンセルボタン形式
        public CancelFormType cancelFormType
        {
            get
            {
                return _cancelFormType;
            }
            set
            {
                _cancelFormType = value;
            }
        }
        #endregion

        internal virtual bool isUsb()
        {
            return false;
        }
        
        internal virtual bool isRs232()
        {
            return false;
        }

        internal virtual bool isMws()
        {
            return false;
        }

        // 通信設定の正当性
        internal virtual bool isValid()
        {
            // A setting that does not override this is never accepted by initCommunicationSession.
            return false;
        }

        // USBデータ設定
        internal virtual bool getUsbDevice(ref string device)
        {
            // The device is cleared even on failure, so callers see an empty name rather than
            // their own value.
            device = "";
            return false;
        }
        // RS-232情報取得
        internal virtual bool getRs232Setting(ref int terminalNo, ref int portNo, ref CommunicationRs232.Baudrate baudrate, ref CommunicationRs232.Duplex duplex)
        {
            return false;
        }

    }

}
