/*
 * A dialog that lists communication messages in an upper list box and register packets in a lower
 * one, with a single button whose job depends on _finished. notify_openCommunication clears both
 * lists and resets _finished, the notify_output methods append one line each, and
 * notify_finishedCommunication switches the button to Close. Until then a click runs the cancel
 * delegate and ends the dialog with Cancel; after it, a click ends it with OK, so the user can
 * read the lists before leaving.
 */
using System;
using System.Windows.Forms;

namespace EcrDataCtrl.Communication
{
    /// <summary>
    /// 通信結果フォーム (WithDispMessage): shows the communication messages and the register
    /// packets. Cancel works while the run goes on; once it has finished the button closes the
    /// dialog, so the boards can be read first.
    /// </summary>
    internal class CommResultForm : Form, ICommCancelForm
    {
        private NotifyJobCommunicationDelegate _cancelDelegate = null;
        /// <summary>
        /// False while the run is going, which makes the button cancel; set true only by
        /// notify_finishedCommunication and back to false by notify_openCommunication.
        /// </summary>
        private bool _finished = false;
        private ListBox _commMsgBoard;
        private ListBox _ecrPacketBoard;
        private Button _button;

        public CommResultForm()
        {
            _commMsgBoard = new ListBox();
            _commMsgBoard.SetBounds(12, 12, 456, 160);
            _ecrPacketBoard = new ListBox();
            _ecrPacketBoard.SetBounds(12, 180, 456, 100);

            _button = new Button();
            _button.Text = Properties.Resources.MSG_CANCEL_FORM_BUTTON;
            _button.SetBounds(380, 288, 88, 26);
            _button.Click += new EventHandler(button_Click);

            Text = Properties.Resources.MSG_CANCEL_FORM_TITLE;
            ClientSize = new System.Drawing.Size(480, 326);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(_commMsgBoard);
            Controls.Add(_ecrPacketBoard);
            Controls.Add(_button);
        }

        // キャンセル通知先の設定
        internal void setDelegate(NotifyJobCommunicationDelegate d)
        {
            _cancelDelegate = d;
        }

        // 通信フォームのオープン前
        internal void notify_openCommunication()
        {
            _finished = false;
            clearCommMsgBoard();
            clearEcrPacketBoard();
        }

        // 通信開始
        internal void notify_startCommunication()
        {
        }

        // 通信終了: from here on the button closes the dialog
        internal void notify_finishedCommunication()
        {
            _finished = true;
            // The Close caption is a literal string, while the Cancel caption and the title come
            // from the resources.
            _button.Text = "Close";
            _button.Enabled = true;
        }

        /// <summary>
        /// The internal notify_ methods just forward to the public add methods, so both routes fill
        /// the same list boxes.
        /// </summary>
        internal void notify_outputCommMsgBoard(string message)
        {
            addCommMsgBoard(message);
        }

        internal void notify_outputEcrPacketMsgBoard(string message)
        {
            addEcrPacketBoard(message);
        }

        public void clearCommMsgBoard()
        {
            _commMsgBoard.Items.Clear();
        }

        public void addCommMsgBoard(string message)
        {
            _commMsgBoard.Items.Add(message);
        }

        public void clearEcrPacketBoard()
        {
            _ecrPacketBoard.Items.Clear();
        }

        public void addEcrPacketBoard(string message)
        {
            _ecrPacketBoard.Items.Add(message);
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Both branches end in Close; only the dialog result, and whether the delegate runs,
            // differs.
            if (_finished)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                _button.Enabled = false;
                if (_cancelDelegate != null)
                {
                    _cancelDelegate();
                }
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }
    }
}
