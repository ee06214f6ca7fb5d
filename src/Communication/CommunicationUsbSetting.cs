/*
 * Describes a USB transport setting that holds a device name, preset to a built-in default; it is
 * valid and usable only while that name is non-empty.
 */
namespace EcrDataCtrl.Communication
{
    public class CommunicationUsbSetting : CommunicationSetting
    {
        /// <summary>
        /// Name given to each new instance; the deviceName property can replace it.
        /// </summary>
        internal const string deviceName_Usb = "E285P001";

        public CommunicationUsbSetting()
        {
            setDefaultDeviceName();
        }

        #region
        // USBディバイス
        private string _deviceName;
        #endregion

        #region 属性
        /// <summary>
        /// USB機器の名称
        /// </summary>
        public string deviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
            }
        }

        #endregion

        // デフォルトUSB機器の名称
        private void setDefaultDeviceName()
        {
            deviceName = deviceName_Usb;
        }

        /// <summary>
        /// Selects the ELMid.OpenUsb branch in openCommunication.
        /// </summary>
        internal override bool isUsb()
        {
            return true;
        }

        // USBディバイス設定
        internal override bool getUsbDevice(ref string device)
        {
            bool result = false;

            // A null or empty name leaves the caller's variable untouched and returns false;
            // otherwise the name is copied out.
            if (!string.IsNullOrEmpty(deviceName))
            {
                device = deviceName;
                result = true;
            }

            return result;
        }

        // 通信設定の正当性
        internal override bool isValid()
        {
            bool result = false;

            if (!string.IsNullOrEmpty(deviceName))
            {
                result = true;
            }
            return result;
        }
    }
}
