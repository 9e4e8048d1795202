/*
 * Connects to the plan server as soon as the window is built, using the host and port in
 * App.config, and turns a socket failure into SocketQuitException. A login button click sends the
 * credentials, and the server's login-completion event then opens the plan window and hides this
 * one. The window keeps running hidden, and login.Close ends the program later through the stored
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using demo201;
using Socket.DataPackRecive;

namespace Login
{
    /// <summary>
    /// The plan server can't be reached.
    /// </summary>
    public class SocketQuitException : Exception
    {
        public SocketQuitException(Exception inner) : base("无法连接服务器", inner)
        {
        }
    }

    /// <summary>
    /// The login window that the program runs; closing it ends the program.
    /// </summary>
    public static class login
    {
        internal static Login form;

        public static void Close()
        {
            form.Close();
        }
    }

    public class ServerConfig
    {
        public string key;
        public string value;
    }

    /// <summary>
    /// What the server sends at login.
    /// </summary>
    public static class UserConfig
    {
        public static List<ServerConfig> ServerConfigs = new List<ServerConfig>();
    }

    /// <summary>
    /// Connects to the server when it is made; a login opens the plan window and hides this one.
    /// </summary>
    public class Login : Form
    {
        private TextBox tbUser;
        private TextBox tbPassword;
        private Button btLogin;

        public Login()
        {
            InitializeComponent();
            try
            {
                // Only SocketException is wrapped; a missing or non-numeric ServerPort makes
                // int.Parse throw its own exception here.
                SocketSollaLioApi.Connect(ConfigurationManager.AppSettings["ServerHost"], int.Parse(ConfigurationManager.AppSettings["ServerPort"]));
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                throw new SocketQuitException(ex);
            }
            login.form = this;
            SocketSollaLioApi.EventLoginCompletion += SocketSollaLioApi_EventLoginCompletion;
            // This covers a window that is closed without ever logging in.
            FormClosed += (s, e) => SocketSollaLioApi.EventLoginCompletion -= SocketSollaLioApi_EventLoginCompletion;
        }

        private void BtLogin_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed; the password is sent exactly as typed.
            SocketSollaLioApi.UserLogin(tbUser.Text.Trim(), tbPassword.Text);
        }

        private void SocketSollaLioApi_EventLoginCompletion()
        {
            // A window logs in once; Mono raises no FormClosed for it once it is hidden.
            SocketSollaLioApi.EventLoginCompletion -= SocketSollaLioApi_EventLoginCompletion;
            // BeginInvoke runs the window switch on this form's UI thread, whichever thread raised
            // the event.
            BeginInvoke(new Action(() =>
            {
                IFormVersion form = new MainForm201();
                form.Show();
                // The window is hidden rather than closed, since closing it ends the program.
                Hide();
            }));
        }

        private void InitializeComponent()
        {
            tbUser = new TextBox { Location = new Point(90, 30), Size = new Size(180, 23), Name = "tbUser" };
            tbPassword = new TextBox { Location = new Point(90, 70), Size = new Size(180, 23), Name = "tbPassword", PasswordChar = '*' };
            btLogin = new Button { Location = new Point(90, 110), Size = new Size(180, 30), Name = "btLogin", Text = "登录" };
            btLogin.Click += BtLogin_Click;
            Controls.Add(new Label { Location = new Point(20, 33), AutoSize = true, Text = "账号：" });
            Controls.Add(new Label { Location = new Point(20, 73), AutoSize = true, Text = "密码：" });
            Controls.Add(tbUser);
            Controls.Add(tbPassword);
            Controls.Add(btLogin);
            AcceptButton = btLogin;
            ClientSize = new Size(300, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Icon = demo201.Properties.Resources.icon;
            Text = "登录";
        }
    }
}
