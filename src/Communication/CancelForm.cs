/*
 * A fixed dialog with a message and one Cancel button, shown while communication runs. The caller
 * sets a cancel delegate, calls notify_openCommunication before showing it, and calls
 * notify_finishedCommunication to close it with OK. A Cancel click instead runs the delegate and
 * closes with Cancel, so the dialog result tells the caller which way the run ended.
 */
using System;
using System.Windows.Forms;

namespace EcrDataCtrl.Communication
{
    /// <summary>
    /// 通信中キャンセルフォーム (CancelOnly): a message and a Cancel button while the jobs run.
    /// </summary>
    internal class CancelForm : Form
    {
        private NotifyJobCommunicationDelegate _cancelDelegate = null;
        private Button _buttonCancel;

        public CancelForm()
        {
            Label label = new Label();
            label.Text = Properties.Resources.MSG_CANCEL_FORM_TEXT;
            label.SetBounds(12, 12, 296, 40);

            _buttonCancel = new Button();
            _buttonCancel.Text = Properties.Resources.MSG_CANCEL_FORM_BUTTON;
            _buttonCancel.SetBounds(116, 60, 88, 26);
            _buttonCancel.Click += new EventHandler(buttonCancel_Click);

            Text = Properties.Resources.MSG_CANCEL_FORM_TITLE;
            ClientSize = new System.Drawing.Size(320, 98);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(label);
            Controls.Add(_buttonCancel);
        }

        // キャンセル通知先の設定
        internal void setDelegate(NotifyJobCommunicationDelegate d)
        {
            _cancelDelegate = d;
        }

        // 通信フォームのオープン前
        internal void notify_openCommunication()
        {
            // Re-enables the button, which a Cancel click leaves disabled, so a form that is shown
            // again can be cancelled again.
            _buttonCancel.Enabled = true;
        }

        // 通信開始
        internal void notify_startCommunication()
        {
        }

        // 通信終了
        internal void notify_finishedCommunication()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        // キャンセルボタン
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _buttonCancel.Enabled = false;
            // A null delegate is allowed: the form still closes with Cancel, but nothing is
            // notified.
            if (_cancelDelegate != null)
            {
                _cancelDelegate();
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
