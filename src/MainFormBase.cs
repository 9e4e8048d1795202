/*
 * Base window for the plan-display forms, wired to the static socket API's events. A subclass
 * calls LoadData once it is ready; LoadData starts a one-second timer, attaches the abstract
 * handlers to the API's events and then asks the server for planner, new-play, ad and
 * customer-service data, whose replies arrive through those handlers. Closing the form detaches
 * the same handlers, logs out, disposes the timer, runs the ClosingRemoveEvent hook and closes the
 * login window. The static fields hold the current form and plan data, shared by every user of the
 * class, and the mouse handlers let the form be dragged from anywhere on its surface.
 */
using LishiwangLib;
using Login;
using LoginInfo;
using Socket;
using Socket.DataPackRecive;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tools;


namespace demo201
{
    public abstract class MainFormBase : Form,IFormVersion
    {
        /// <summary>
        /// Static fields are shared by every MainFormBase subclass and by any code that reads them.
        /// </summary>
        public static MainFormBase mainForm;
        public static string planNum;
        public static string planNo;
        public static PlanData planData = new PlanData();
        /// <summary>
        /// Distance from the form's top-left corner to the cursor when the drag began, in screen
        /// pixels.
        /// </summary>
        private Point m_offset = new Point();
        protected List<string> AllPlanRef = new List<string>();
        private Timer timer1sTick = new Timer();
        protected string lastplanNo = "";
        /// <summary>
        /// True while no left-button drag is in progress; MouseMove moves the form only while this
        /// is false.
        /// </summary>
        private bool m_mouseUp = true;
        public MainFormBase()
        {
            FormClosing += MainFromBase_FormClosing;
            MouseDown += MainFormBase_MouseDown;
            MouseUp += MainFormBase_MouseUp;
            MouseMove += MainFormBase_MouseMove;
        }

        protected abstract void JalnoRenApi_EventCustomerServiceQQLoadComPlention(CustomerServiceQQ obj);

        /// <summary>
        /// Each run adds one more Tick handler and one more subscription per event, while closing
        /// removes only one of each.
        /// </summary>
        protected void LoadData()
        {
            timer1sTick.Interval = 1000;
            timer1sTick.Tick += timer1_Tick;
            timer1sTick.Start();
            // The duplicate-login push is hooked before any request goes out, so it can end the
            // session at any point.
            SocketSollaLioApi.evnetUserDueHandle += userDueHandle;
            LoadPlanner();
            // Handlers are attached before the requests below are sent, so a reply that comes back
            // quickly still finds its handler.
            SocketSollaLioApi.EventHistoryPlanLoadCompletion += JalnoRenApiOnEventHistoryPlanLoadCompletion;
            SocketSollaLioApi.EventNewLotteryLoadComPletion += JalnoRenApiOnEventNewLotteryLoadComPletion;
            SocketSollaLioApi.EventPlanResultLoadComPletion += JalnoRenApiOnEventPlanResultLoadComPletion;
            SocketSollaLioApi.EventAllPlanResultLoadComPletion += JalnoRenApiOnEventAllPlanResultLoadComPletion;
            SocketSollaLioApi.EventSoftAdLoadComPlention += JalnoRenApiOnEventSoftAdLoadComPlention;
            SocketSollaLioApi.EventPlanResultUserExpired += JalnoRenApiOnEventPlanResultUserExpired;
            SocketSollaLioApi.EventCustomerServiceQQLoadComPlention += JalnoRenApi_EventCustomerServiceQQLoadComPlention;
            LoadNewPlay();
            SocketSollaLioApi.GetSoftAd();
            SocketSollaLioApi.GetCustomerServiceQQ();
        }

        protected abstract void LoadNewPlay();

        /// <summary>
        /// An override that skips the base call must attach its own planner handler, because
        /// closing still detaches JalnoRenApiOnEventPlannerLoadComPletion.
        /// </summary>
        protected virtual void LoadPlanner()
        {
            SocketSollaLioApi.EventPlannerLoadComPletion += JalnoRenApiOnEventPlannerLoadComPletion;
            SocketSollaLioApi.GetPlanner();
        }

        protected abstract void JalnoRenApiOnEventSoftAdLoadComPlention(List<Softad> data);
        protected abstract void JalnoRenApiOnEventNewLotteryLoadComPletion(nextPlan data);
        protected abstract void JalnoRenApiOnEventPlannerLoadComPletion(PlannerAndPlan dataClass);
        protected abstract void JalnoRenApiOnEventPlanResultLoadComPletion(List<PlanResult> data, List<string> planName);
        protected abstract void JalnoRenApiOnEventAllPlanResultLoadComPletion(List<PlanResult> data);
        /// <summary>
        /// The expiry message replaces each plan's content: names ["A","B"] with message m become
        /// two PlanResult entries, both with plan m, which are handed to planData.SetAllPlan
        /// together.
        /// </summary>
        protected virtual void JalnoRenApiOnEventPlanResultUserExpired(List<string> planName, string message ,bool isAll)
        {
            List<PlanResult> temp = new List<PlanResult>();
            foreach(var v in planName)
            {
                temp.Add(new PlanResult { plan = message,planname = v });
            }
            planData.SetAllPlan(temp);
        }
        protected abstract void JalnoRenApiOnEventHistoryPlanLoadCompletion(List<historyPlay> dataClass);


        protected void userDueHandle()
        {
            // The push arrives from the socket side, so closing is marshalled onto the UI thread.
            // The form is hidden before the message box, so the user cannot keep working behind
            // it, and closed after it, because closing it ends the program.
            this.BeginInvoke(new Action(() => {
                Hide();
                MessageBox.Show("检测到重复登录，自动退出！");
                Close();
                Login.login.Close();
            }));
        }
        private void MainFormBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button)
            {
                return;
            }
            // The click comes in client coordinates and is converted to screen coordinates so it
            // can be compared with Left and Top. Example: with the form at (100,50) and a click at
            // screen (130,70), the offset is (30,20).
            Point tmp_point = PointToScreen(e.Location);
            m_offset = new Point(tmp_point.X - this.Left, tmp_point.Y - this.Top);
            m_mouseUp = false;
        }

        private void MainFormBase_MouseUp(object sender, MouseEventArgs e)
        {
            m_mouseUp = true;
        }

        private void MainFormBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_mouseUp)
            {
                return;
            }

            // Control.MousePosition is already in screen coordinates. Continuing the example, a
            // cursor at (200,100) moves the form to (170,80), so the grabbed point stays under the
            // cursor.
            Point newPoint = Control.MousePosition;
            this.Location = new Point(newPoint.X - m_offset.X, newPoint.Y - m_offset.Y);
        }

        public virtual string Planner
        {
            get;
        }
        public event Action eventPushQQData;

        protected abstract void timer1_Tick(object sender, EventArgs e);

        /// <summary>
        /// The API events are static, so any handler left attached would keep this form alive and
        /// still be called after it closes; every handler added in LoadData and LoadPlanner is
        /// removed here before logout.
        /// </summary>
        private void MainFromBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            SocketSollaLioApi.EventPlannerLoadComPletion -= JalnoRenApiOnEventPlannerLoadComPletion;
            SocketSollaLioApi.EventHistoryPlanLoadCompletion -= JalnoRenApiOnEventHistoryPlanLoadCompletion;
            SocketSollaLioApi.EventNewLotteryLoadComPletion -= JalnoRenApiOnEventNewLotteryLoadComPletion;
            SocketSollaLioApi.EventPlanResultLoadComPletion -= JalnoRenApiOnEventPlanResultLoadComPletion;
            SocketSollaLioApi.EventAllPlanResultLoadComPletion -= JalnoRenApiOnEventAllPlanResultLoadComPletion;
            SocketSollaLioApi.EventSoftAdLoadComPlention -= JalnoRenApiOnEventSoftAdLoadComPlention;
            SocketSollaLioApi.EventPlanResultUserExpired -= JalnoRenApiOnEventPlanResultUserExpired;
            SocketSollaLioApi.EventCustomerServiceQQLoadComPlention -= JalnoRenApi_EventCustomerServiceQQLoadComPlention;
            SocketSollaLioApi.evnetUserDueHandle -= userDueHandle;
            SocketSollaLioApi.ExitLogin();
            timer1sTick.Dispose();
            ClosingRemoveEvent();
            Login.login.Close();
        }

        protected virtual void ClosingRemoveEvent() { }

        public abstract string GetFromName();

        public abstract void SetLotteryNum(string[] point);

        public virtual bool QQPushing { get; set; }

        /// <summary>
        /// Joins the Text of the selected items with no separator and skips empty ones: "12", ""
        /// and "34" become "1234". With nothing selected, the clipboard is left unchanged.
        /// </summary>
        protected void CopyForListViewItem(ListView lvPlanData)
        {
            if (lvPlanData.SelectedItems.Count <= 0)
                return;
            string str = "";
            foreach (ListViewItem item in lvPlanData.SelectedItems)
            {
                if (item.Text != "")
                {
                    str = str + item.Text;
                }
            }
            Clipboard.SetDataObject(str);
        }

        protected void InvokeEventPushQQData()
        {
            eventPushQQData?.Invoke();
        }

        /// <summary>
        /// Explicit interface implementation that only forwards to Form.Show, so callers holding an
        /// IFormVersion can display the form.
        /// </summary>
        void IFormVersion.Show()
        {
            Show();
        }
    }
}
