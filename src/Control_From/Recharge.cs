/*
 * A modal form that sends the trimmed recharge code to the server. When the success reply arrives,
 * it shows the account's remaining time and closes. It is hooked to the static completion event
 * only while it is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Socket.DataPackRecive;

namespace demo201.Control_From
{
    /// <summary>
    /// 时间充值: sends a recharge code to the server.
    /// </summary>
    public class Recharge : Form
    {
        private readonly TextBox tbCode = new TextBox { Location = new Point(90, 30), Size = new Size(200, 23), Name = "tbCode" };

        public Recharge()
        {
            var btRecharge = new Button { Location = new Point(90, 70), Size = new Size(200, 30), Name = "btRecharge", Text = "充值" };
            btRecharge.Click += (s, e) => SocketSollaLioApi.RechargeCode(tbCode.Text.Trim());
            Controls.Add(new Label { Location = new Point(20, 33), AutoSize = true, Text = "充值卡：" });
            Controls.Add(tbCode);
            Controls.Add(btRecharge);
            AcceptButton = btRecharge;
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Text = "时间充值";
            SocketSollaLioApi.EventRechargeCompletion += SocketSollaLioApi_EventRechargeCompletion;
            FormClosed += (s, e) => SocketSollaLioApi.EventRechargeCompletion -= SocketSollaLioApi_EventRechargeCompletion;
        }

        private void SocketSollaLioApi_EventRechargeCompletion()
        {
            BeginInvoke(new Action(() =>
            {
                // OnReceived resets the expiry from the reply's seconds before it raises the
                // event, so StrReTime already shows the time after the recharge. BeginInvoke is
                // used because the handler runs on the reading thread.
                MessageBox.Show("充值成功，剩余时间：" + SocketSollaLioApi.StrReTime);
                Close();
            }));
        }
    }
}
