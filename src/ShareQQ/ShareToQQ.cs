/*
 * A single-instance dialog that lists the QQ groups that are open now and lets the user tick some
 * of them. Its button toggles pushing: while pushing is on, PushQQData is attached to the main
 * form's eventPushQQData and sends the current plan text to each ticked group. The on/off state is
 * kept in mainForm.QQPushing, not in this form. The group list is read again each time the form
 * becomes visible.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using demo201;
using QQMassTexting;

namespace ShareQQ
{
    /// <summary>
    /// QQ group push: ticks the open QQ groups and starts or stops sending each new period's
    /// plan text to them.
    /// </summary>
    public class ShareToQQ : Form
    {
        /// <summary>
        /// GetInstance makes a new form only when there is none yet or the last one was disposed.
        /// Otherwise the same form is reused, with its ticks.
        /// </summary>
        private static ShareToQQ instance;

        private readonly CheckedListBox clbGroups = new CheckedListBox { Location = new Point(12, 12), Size = new Size(260, 200), CheckOnClick = true, Name = "clbGroups" };
        private readonly Button btPush = new Button { Location = new Point(12, 222), Size = new Size(125, 30), Name = "btPush", Text = "开始推送" };

        public static ShareToQQ GetInstance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new ShareToQQ();
            }
            return instance;
        }

        private ShareToQQ()
        {
            var btRefresh = new Button { Location = new Point(147, 222), Size = new Size(125, 30), Name = "btRefresh", Text = "刷新群列表" };
            btRefresh.Click += (s, e) => RefreshGroups();
            btPush.Click += BtPush_Click;
            Controls.Add(clbGroups);
            Controls.Add(btPush);
            Controls.Add(btRefresh);
            ClientSize = new Size(284, 264);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Text = "QQ群推送";
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    RefreshGroups();
                }
            };
        }

        /// <summary>
        /// Lists the groups the QQ client has open; the ticked ones that are still open stay ticked.
        /// </summary>
        private void RefreshGroups()
        {
            // The ticks are saved by group name before the list is cleared, then restored for the
            // names that are still listed. A ticked group that is no longer open drops out.
            var ticked = clbGroups.CheckedItems.Cast<string>().ToList();
            clbGroups.Items.Clear();
            foreach (string group in QQGroupChat.GetGroups())
            {
                clbGroups.Items.Add(group, ticked.Contains(group));
            }
        }

        private void BtPush_Click(object sender, EventArgs e)
        {
            MainFormBase mainForm = MainFormBase.mainForm;
            // Attaching or detaching follows the flag's old value, and the flag is flipped last,
            // so each click alternates between the two.
            if (!mainForm.QQPushing)
            {
                mainForm.eventPushQQData += PushQQData;
                btPush.Text = "停止推送";
            }
            else
            {
                mainForm.eventPushQQData -= PushQQData;
                btPush.Text = "开始推送";
            }
            mainForm.QQPushing = !mainForm.QQPushing;
        }

        /// <summary>
        /// Sends the newest period's plan text to every ticked group.
        /// </summary>
        private void PushQQData()
        {
            // The text is built from the main form's statics at the moment of the push: the period
            // number, planNum, the planner, then each checked plan's name and text, with lines
            // separated by CRLF.
            string message = "第" + MainFormBase.planNo + "期 开奖号码：" + MainFormBase.planNum + "\r\n计划员："
                + MainFormBase.mainForm.Planner + "\r\n" + MainFormBase.planData.ToStringToView();
            // When no group is ticked, nothing is sent.
            foreach (string group in clbGroups.CheckedItems)
            {
                QQGroupChat.SendMessage(group, message);
            }
        }
    }
}
