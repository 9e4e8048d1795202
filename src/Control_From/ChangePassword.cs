/*
 * A modal form that sends the old and new password typed in its two boxes to the server, then
 * shows a message and closes itself once the server's success reply arrives. It subscribes to the
 * static completion event when built and unsubscribes when it closes, so replies that come after
 * closing do not reach the disposed form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Socket.DataPackRecive;

namespace demo201.Control_From
{
    /// <summary>
    /// 修改密码: sends the old and the new password to the server.
    /// </summary>
    public class ChangePassword : Form
    {
        private readonly TextBox tbOld = new TextBox { Location = new Point(90, 30), Size = new Size(200, 23), Name = "tbOld", PasswordChar = '*' };
        private readonly TextBox tbNew = new TextBox { Location = new Point(90, 70), Size = new Size(200, 23), Name = "tbNew", PasswordChar = '*' };

        public ChangePassword()
        {
            var btChange = new Button { Location = new Point(90, 110), Size = new Size(200, 30), Name = "btChange", Text = "修改" };
            // Both texts are sent exactly as typed, with no trimming and no check here.
            btChange.Click += (s, e) => SocketSollaLioApi.ChangePassword(tbOld.Text, tbNew.Text);
            Controls.Add(new Label { Location = new Point(20, 33), AutoSize = true, Text = "旧密码：" });
            Controls.Add(new Label { Location = new Point(20, 73), AutoSize = true, Text = "新密码：" });
            Controls.Add(tbOld);
            Controls.Add(tbNew);
            Controls.Add(btChange);
            AcceptButton = btChange;
            ClientSize = new Size(320, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Text = "修改密码";
            SocketSollaLioApi.EventChangePasswordCompletion += SocketSollaLioApi_EventChangePasswordCompletion;
            FormClosed += (s, e) => SocketSollaLioApi.EventChangePasswordCompletion -= SocketSollaLioApi_EventChangePasswordCompletion;
        }

        /// <summary>
        /// Only a success reply raises this event, because an error reply is turned into a
        /// ServerException before any event fires, so after a refusal the form stays open. The
        /// event is raised on the socket's reading thread, which is why the message box and Close
        /// are passed to the UI thread with BeginInvoke.
        /// </summary>
        private void SocketSollaLioApi_EventChangePasswordCompletion()
        {
            BeginInvoke(new Action(() =>
            {
                MessageBox.Show("密码修改成功！");
                Close();
            }));
        }
    }
}
