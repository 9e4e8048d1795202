/*
 * Dims the main form behind a modal dialog opened from either of two buttons. Each click lays a
 * borderless black form over the main form's bounds, fades it in on a worker thread, shows the
 * dialog owned by that overlay, then closes the overlay, which fades it back out. The overlay
 * field is reassigned on every click, and the fade methods read that field rather than their own
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace demo201.Control_From
{
    public class UserControl_DrowDown_User : UserControl
    {
        /// <summary>
        /// 存储对主程序的引用
        /// </summary>
        private readonly Form _mainFrom;

        /// <summary>
        /// mainfrom supplies the overlay's size, position and owner, and is the Invoke target for
        /// the fade-in thread, so its handle must exist before a button is clicked.
        /// </summary>
        public UserControl_DrowDown_User(Form mainfrom)
        {
            InitializeComponent();
            _mainFrom = mainfrom;
        }
        #region 时间充值设置界面

        /// <summary>
        /// Shared by both dialogs; OpacityUp and OpacityDown act on whichever overlay was created
        /// last.
        /// </summary>
        private Form darkLayer;

        /// <summary>
        /// 打开充值界面按键
        /// </summary>
        public void btRechanrge_Click(object sender, EventArgs e)
        {
            //创建最低层的变暗图层
             darkLayer = new Form
            {
                Size = _mainFrom.Size,
                BackColor = Color.Black,
                Opacity = 0,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Location = _mainFrom.Location,
                ShowIcon = false,
                ShowInTaskbar = false
            };
            darkLayer.FormClosing += OpacityDown;
            // Showing the overlay owned by the main form keeps it above the main form.
            darkLayer.Show(_mainFrom);//显示最低层变暗图层

            //开启图变暗的线程动画
            var t = new Thread(OpacityUp);
            // The thread starts before ShowDialog blocks, so the fade-in runs while the dialog is
            // open.
            t.Start();

            using (var recharge = new Recharge {ShowInTaskbar = false})
            {
                // The dialog owned by the overlay sits above it; this call returns only when the
                // dialog closes, and the using block then disposes it.
                recharge.ShowDialog(darkLayer);
            }

            // Closing raises FormClosing, which runs OpacityDown and fades the overlay out first.
            darkLayer.Close();
        }

        /// <summary>
        /// 逐渐变暗的动画
        /// </summary>
        private void OpacityUp()
        {
            while (darkLayer.Opacity < 0.5)
            {
                // Opacity is changed through Invoke because the overlay belongs to the UI thread;
                // from 0 it takes three 0.2 steps, about 60 ms, to pass 0.5.
                _mainFrom.Invoke(new Action(() => { darkLayer.Opacity += 0.2; }));
                Thread.Sleep(20);
            }
        }

        private void OpacityDown(object sender, FormClosingEventArgs e)
        {
            // Runs on the UI thread inside Close, so each 20 ms sleep holds up the close until the
            // opacity reaches 0.
            while (darkLayer.Opacity > 0)
            {
                darkLayer.Opacity -= 0.2;
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 修改密码界面按键
        /// </summary>
        private void btChangePassword_Click(object sender, EventArgs e)
        {
            //创建最低层的变暗图层
           darkLayer = new Form
            {
                Size = _mainFrom.Size,
                BackColor = Color.Black,
                Opacity = 0,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Location = _mainFrom.Location,
                ShowIcon = false,
                ShowInTaskbar = false
            };
            darkLayer.FormClosing += OpacityDown;
            darkLayer.Show(_mainFrom);//显示最低层变暗图层

            //开启图变暗的线程动画
            var t = new Thread(OpacityUp);
            t.Start();

            // Same overlay flow as the recharge button, with the password dialog in place of the
            // recharge dialog.
            using (var changePassword = new ChangePassword {ShowInTaskbar = false})
            {
                changePassword.ShowDialog(darkLayer);
            }

            darkLayer.Close();
        }
        #endregion





        #region 界面代码

        /// <summary>
        /// 设计器变量 .
        /// </summary>
        private IContainer components = null;

        private Button btRechanrge;

        private Button btChangePassword;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// </summary>
        private void InitializeComponent()
        {
            btRechanrge = new Button();
            btChangePassword = new Button();
            SuspendLayout();
            // 
            // btRechanrge
            // 
            btRechanrge.FlatAppearance.BorderSize = 0;
            btRechanrge.FlatStyle = FlatStyle.Flat;
            btRechanrge.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btRechanrge.Location = new Point(0, 8);
            btRechanrge.Name = "btRechanrge";
            btRechanrge.Size = new Size(150, 23);
            btRechanrge.TabIndex = 0;
            btRechanrge.Text = "时间充值";
            btRechanrge.UseVisualStyleBackColor = true;
            btRechanrge.Click += btRechanrge_Click;
            // 
            // btChangePassword
            // 
            btChangePassword.FlatAppearance.BorderSize = 0;
            btChangePassword.FlatStyle = FlatStyle.Flat;
            btChangePassword.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btChangePassword.Location = new Point(0, 37);
            btChangePassword.Name = "btChangePassword";
            btChangePassword.Size = new Size(150, 23);
            btChangePassword.TabIndex = 1;
            btChangePassword.Text = "修改密码";
            btChangePassword.UseVisualStyleBackColor = true;
            btChangePassword.Click += btChangePassword_Click;
            // 
            // UserControl_DrowDown_User
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(btChangePassword);
            Controls.Add(btRechanrge);
            Name = "UserControl_DrowDown_User";
            Size = new Size(150, 68);
            ResumeLayout(false);
        }

        #endregion
 
        #endregion
    }
}
