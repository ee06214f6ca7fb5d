/*
 * Holds the RS-232C link settings and hands them out through the CommunicationSetting hooks, so
 * JobCommunication opens the link with ELMid.Open rather than the USB path. A new instance starts
 * at terminal 1, port 1, 57600 baud and full duplex, and each value can be changed through its
 * property before a session starts.
 */
namespace EcrDataCtrl.Communication
{
    public class CommunicationRs232 : CommunicationSetting
    {
        
        /// <summary>
        /// Each value equals its rate, so the cast in JobCommunication passes, for example, 9600
        /// for rate_9600.
        /// </summary>
        public enum Baudrate { rate_2400 = 2400, rate_4800 = 4800, rate_9600 = 9600, rate_19200 = 19200, rate_38400 = 38400, rate_57600 = 57600, rate_115200 = 115200 };
        /// <summary>
        /// Numbered from zero: half is 0, full is 1 and none is 2, and these integers are what the
        /// cast to ELMidDuplex carries.
        /// </summary>
        public enum Duplex { duplex_half = 0, duplex_full, duplex_none };

        public CommunicationRs232()
        {
            setDefault();
        }
        
        #region 
        private int _terminalNo;
        private int _portNo;
        private Baudrate _baudrate;
        private Duplex _duplex;
        #endregion
        
        #region 属性
        public int terminalNo
        {
            get { return _terminalNo; }
            set
            {
                _terminalNo = value;
            }
        }

        public int portNo
        {
            get { return _portNo; }
            set
            {
                _portNo = value;
            }
        }
        public Baudrate baudrate
        {
            get { return _baudrate; }
            set
            {
                _baudrate = value;
            }
        }

        public Duplex duplex
        {
            get { return _duplex; }
            set
            {
                _duplex = value;
            }
        }
        #endregion

    

        // デフォルトRS-232C通信設定
        private void setDefault()
        {
            terminalNo = 1;
            portNo = 1;
            baudrate = Baudrate.rate_57600;
            duplex = Duplex.duplex_full;
        }

        // RS-232C情報取得
        internal override bool getRs232Setting(ref int rTerminalNo, ref int rPortNo, ref Baudrate rBaudrate, ref Duplex rDuplex)
        {
            // Copies all four settings into the caller's variables and always reports success, so
            // the caller's fallback values are always overwritten.
            rTerminalNo = terminalNo;
            rPortNo = portNo;
            rBaudrate = baudrate;
            rDuplex = duplex;
            return true;
        }

        /// <summary>
        /// Marks this setting as the RS-232C transport for the branch in openCommunication.
        /// </summary>
        internal override bool isRs232()
        {
            return true;
        }

        // 通信設定の正当性
        internal override bool isValid()
        {
            // No range check is made, so any combination of values counts as valid.
            bool result = true;
            return result;
        }
    }
}
