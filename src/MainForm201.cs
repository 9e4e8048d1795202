/*
 * The main window of a lottery plan viewer. On load it wires planData's change event to the plan
 * text box and calls LoadData. Lottery ids then arrive through SocketSollaLioApi and build the
 * lottery dropdown. Planner data arrives next, and selecting a lottery rebuilds the plan-group
 * tabs and their plan controls in planPanel. Draw results redraw the number balls and can trigger
 * a push, history results refill lvHistory, and plan results feed planData. The lottery-id event
 * must come before the planner event, because the planner handler reads lotteryIds_Data and
 * userControl_Lottery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Login;
using PopupTool;
using ShareQQ;
using Socket.DataPackRecive;
using QQMassTexting;
using demo201.Control_From;
using demo201.Properties;
using Tools;
using System.Diagnostics;
using System.Windows.Forms;

namespace demo201
{
    public partial class MainForm201 : MainFormBase
    {
        /// <summary>
        /// Filled by JalnoRenApi_EventLotteryIdLoadComPletion; the planner handler and lottery
        /// selection look up names and ids here, so it stays null until that event has arrived.
        /// </summary>
        private List<LotteryId> lotteryIds_Data;
        /// <summary>
        /// Per-lottery planner names and plan groups; UserControl_eventLotteryCheck takes the entry
        /// whose lotteryId matches with First, which throws if the selected id has no entry.
        /// </summary>
        private List<lotteryAndPlannerData> Planner_Data;
        private UserControl_DrowDown_lottery201 userControl_Lottery;
        private ShareToQQ ShareToQQForm;
        private UserControl_DrowDown_User userControl_user;
        /// <summary>
        /// Created inside Invoke so the popup belongs to the UI thread; BtLottery_Click shows it
        /// under the lottery button and UserControl_eventLotteryCheck closes it.
        /// </summary>
        private Popup LotteryPopup;
        /// <summary>
        /// Rebuilt on every lottery selection and named after the lottery, so BtPlanner_Click can
        /// tell from planPanel.Controls whether the planner list is the one on show.
        /// </summary>
        private UserControl_MainFrom_Planner201 userControl_Planner;

        private bool _qQPushing;

        /// <summary>
        /// 是否推送qq群消息
        /// </summary>
        public override bool QQPushing
        {
            get => _qQPushing;
            set
            {
                // The "auto sending" label is shown exactly while the flag is true; the setter
                // touches a control, so it has to run on the UI thread.
                lbPushiing.Visible = value;
                _qQPushing = value;
            }
        }

        public override string Planner
        {
            // The planner button text doubles as the planner name passed to every plan-result
            // request.
            get { return btPlanner.Text; }
        }

        /// <summary>
        /// Ball labels from the last SetLotteryNum call, kept so the next draw can dispose them
        /// before drawing new ones.
        /// </summary>
        public List<Label> allLable = new List<Label>();
        protected Point NumPoint = new Point(57, 108);
        /// <summary>
        /// Origin of the plan-group tab row; tabs are 122 px wide but step 120 px, so the third tab
        /// (Count 2) starts at X = 696 + 240 = 936.
        /// </summary>
        private Point PlanGroupPoint = new Point(696, 90);
        private List<Label> planGroups = new List<Label>();
        private Image imagePlanGroup = Resources.bt_PlanGroup;
        private Image imagePlanGroupEnter = Resources.bt_PlanGroupEnter;
        private Image imagePlanGroupDown = Resources.bt_PlanGroupDown;
        /// <summary>
        /// Set when a new draw number arrives and cleared once the push has been queued, so each
        /// new draw is pushed at most once.
        /// </summary>
        private bool push;
        /// <summary>
        /// One plan control per plan-group title of the current lottery; Bt_Click and
        /// BtPlanner_Click look controls up by tab text, so keys must match the tab labels.
        /// </summary>
        private Dictionary<string, UserControl_MainFrom_Plan201> userControlPlan = new Dictionary<string, UserControl_MainFrom_Plan201>();
        private Image isTip = Resources.消息提示音;
        private Image isTipWriter = Resources.消息提示音writer;
        private Image NoTip = Resources.关闭提示音;
        private Image NoTipWriter = Resources.关闭提示音writer;
        /// <summary>
        /// Toggled by CboxMusic_Click; when true, a new draw number plays the "tip" sound.
        /// </summary>
        private bool tipNewPlay;
        /// <summary>
        /// Starts as a detached label so Bt_Click can compare Text and reset BackgroundImage before
        /// any real tab has been selected.
        /// </summary>
        private Label checkPlanGroup = new Label();

        public MainForm201()
        {
            InitializeComponent();
            // Scales the form font by 96 / DpiX; at 120 DPI a 9 pt font becomes 9 × 96 / 120 = 7.2
            // pt, and at 96 DPI it is unchanged.
            Font = new Font(Font.Name, Font.Size * 96.0f / CreateGraphics().DpiX, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);
            Tools.SetControlFontForDpi.SetFont(ref lbTap);
            // The music icon starts in the "off" image, matching tipNewPlay's initial false.
            cboxMusic.BackgroundImage = NoTip;
            DoubleBuffered = true;
            Text = GetFromName();
        }

        private void MainForm201_Load(object sender, EventArgs e)
        {
            // The instance is stored before LoadData runs, so anything reached from LoadData can
            // find this form.
            mainForm = this;
            userControl_user = new UserControl_DrowDown_User(this);
            lbTap.Text = GetFromName() + SocketSollaLioApi.Version;
            lbName.Text = SocketSollaLioApi.UserName;
            // Subscribed before LoadData so the first plan-data changes already reach the text
            // box.
            planData.PlanDataChange += PlanData_PlanDataChange;
            LoadData();
        }

        private void PlanData_PlanDataChange(PlanData obj)
        {
            // Invoke runs the update on the UI thread and blocks the raising thread until it
            // finishes.
            Invoke(new Action(() =>
            {
                tbPlanData.Text = obj.ToStringToView();
                // The "please choose a plan" tip is shown only while there is no plan text.
                if (String.IsNullOrEmpty(tbPlanData.Text))
                {
                    lbTip.Visible = true;
                }
                else
                {
                    lbTip.Visible = false;
                }
                // Focus, a caret at the end and ScrollToCaret together keep the newest lines in
                // view after each rewrite.
                tbPlanData.Focus();
                tbPlanData.Select(tbPlanData.TextLength, 0);
                tbPlanData.ScrollToCaret();
            }));
        }

        /// <summary>
        /// 加载彩种和计划员
        /// </summary>
        protected override void LoadPlanner()
        {
            // Each handler is subscribed before its request goes out, so a fast reply is not
            // missed.
            SocketSollaLioApi.EventLotteryIdLoadComPletion += JalnoRenApi_EventLotteryIdLoadComPletion;
            SocketSollaLioApi.GetLotteryId();

            SocketSollaLioApi.EventPlannerLoadComPletion201 += JalnoRenApiOnEventPlannerLoadComPletion201;
            SocketSollaLioApi.GetPlanner();
        }

        protected override void LoadNewPlay()
        {
            // The period count comes from lbNum.Tag, "3" until btNum_Click changes it, and is
            // trimmed before sending.
            SocketSollaLioApi.GetHisToryPlanAndNewPlan(lbNum.Tag.ToString().Trim(), btPlanner.Text);
        }

        protected override void JalnoRenApiOnEventSoftAdLoadComPlention(List<Softad> data)
        {
            // BeginInvoke queues the navigation on the UI thread without waiting for it.
            BeginInvoke(new Action(() =>
            {
                // Only the first ad is used; an empty list does nothing, and a null first item or
                // null imgpath navigates to an empty string.
                if (data.Any())
                {
                    try
                    {
                        web.Navigate(data[0]?.imgpath ?? "");
                    }
                    catch (Exception e)
                    {

                    }
                }
            }));
        }

        protected override void JalnoRenApiOnEventNewLotteryLoadComPletion(nextPlan data)
        {
            this.Invoke(new Action(() =>
            {
                // The label wraps the draw number, e.g. num "123" shows as "第123期".
                lbStage.Text = "第" + data.num + "期";
                // The drawn numbers are comma separated, e.g. "3,7,1" becomes three balls.
                string[] strArray = data.number.Split(',');
                SetLotteryNum(strArray);
                planNum = data.number;
                planNo = data.num;
                // Only a draw number different from the last one seen plays the sound, records the
                // number and marks a push.
                if (lastplanNo != planNo)
                {
                    if (tipNewPlay)
                    {
                        // The "tip" stream is played with Play, which returns without waiting for
                        // the sound to end.
                        System.Media.SoundPlayer sound = new System.Media.SoundPlayer(Resources.ResourceManager.GetStream("tip"));
                        sound.Play();
                    }
                    lastplanNo = planNo;
                    push = true;
                    // With no plans selected, the push is sent right away instead of waiting for
                    // JalnoRenApiOnEventAllPlanResultLoadComPletion to consume the flag.
                    if (AllPlanRef.Count == 0)
                    {
                        InvokeEventPushQQData();
                        push = false;
                    }
                }
            }));
        }

        /// <summary>
        /// Left empty; planner data for this form is handled by
        /// JalnoRenApiOnEventPlannerLoadComPletion201.
        /// </summary>
        protected override void JalnoRenApiOnEventPlannerLoadComPletion(LishiwangLib.PlannerAndPlan data)
        {
        }
        private void JalnoRenApiOnEventPlannerLoadComPletion201(List<lotteryAndPlannerData> obj)
        {
            Planner_Data = obj;
            // Invoke is synchronous, so the button text is already set when the next line looks up
            // the lottery id by that name.
            Invoke(new Action(() => { btLottery.Text = lotteryIds_Data.First().Lottery_name; }));
            var CheckLotteryid = lotteryIds_Data.Find((i) => i.Lottery_name == btLottery.Text).Lottery_id;
            // First throws InvalidOperationException if the planner data has no entry for the
            // first lottery.
            _ = obj.First(i => i.lotteryId == CheckLotteryid).lotteryData;
            // Hands the first lottery id to the dropdown control, whose eventLotteryCheck is wired
            // to UserControl_eventLotteryCheck.
            Invoke(new Action(() => userControl_Lottery.CheckLottery(lotteryIds_Data.First().Lottery_id)));
        }

        private void JalnoRenApi_EventLotteryIdLoadComPletion(List<LotteryId> obj)
        {
            lotteryIds_Data = obj;
            // The dropdown is built from the full id list, and its selection event is wired before
            // the popup wraps it.
            userControl_Lottery = UserControl_DrowDown_lottery201.GetControl(obj);
            userControl_Lottery.eventLotteryCheck += UserControl_eventLotteryCheck;
            Invoke(new Action(() => { LotteryPopup = new Popup(userControl_Lottery); }));
        }

        /// <summary>
        /// Switching lottery resets everything tied to the old one: plan data, tabs, plan controls,
        /// selected plans and the panel contents. It then requests new and historic draws for the
        /// first planner.
        /// </summary>
        private void UserControl_eventLotteryCheck(string obj)
        {
            planData.Clear();

            LotteryPopup.Close();
            // The chosen id is stored on the API before any request below is sent.
            SocketSollaLioApi.lotteryId = obj;
            var CheckLottery = Planner_Data.First((i) => i.lotteryId == obj);
            Invoke(new Action(delegate () { btLottery.Text = lotteryIds_Data.First(a => a.Lottery_id == obj).Lottery_name; }));

            userControl_Planner = new UserControl_MainFrom_Planner201(CheckLottery.lotteryData.planer.ToList());
            // Reads btLottery.Text after the synchronous Invoke above, so the control is named
            // after the new lottery.
            userControl_Planner.Name = btLottery.Text;
            userControl_Planner.eventPlannerCheck += UserControl_Planner_eventPlannerCheck;

            Invoke(new Action(() => { btPlanner.Text = CheckLottery.lotteryData.planer.First(); }));

            // Old tab labels are taken off the form before the list is cleared; otherwise they
            // would stay visible.
            planGroups.ForEach(i =>
            {
                Controls.Remove(i);
            });
            planGroups.Clear();
            userControlPlan.Clear();
            int Count = 0;
            foreach (var item in CheckLottery.lotteryData.planname)
            {
                // Tab n sits at X = 696 + 120 × n, e.g. n = 1 gives 816; all tabs start in the
                // normal image.
                var bt = new Label()
                {
                    Size = new Size(122, 34),
                    FlatStyle = FlatStyle.Flat,
                    Location = new Point(PlanGroupPoint.X + (Count * 120), PlanGroupPoint.Y),
                    BackgroundImage = imagePlanGroup,
                    Font = new Font("微软雅黑", 12),
                    Text = item.title,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                Count++;
                bt.Click += Bt_Click;

                bt.MouseDown += Bt_MouseDown;
                bt.MouseLeave += Bt_MouseLeave;
                bt.MouseEnter += Bt_MouseEnter;

                // Controls.Add goes through Invoke because this handler may run off the UI thread.
                this.Invoke(new Action(() =>
                {
                    Controls.Add(bt);
                }));
                planGroups.Add(bt);

                var p = new UserControl_MainFrom_Plan201(item);

                p.EventSelectPlan += UserControl_EventSelectPlan;
                p.EventCancelPlan += UserControl_EventCancelPlan;

                // A duplicate plan-group title in one lottery makes Add throw ArgumentException.
                userControlPlan.Add(item.title, p);
            }
            // Selected plans are reset both locally and on the API so no result of the old lottery
            // is still requested.
            AllPlanRef.Clear();
            SocketSollaLioApi.RemoveCheckPlanAll();
            planPanel.Controls.Clear();
            Invoke(new Action(() =>
            {
                // Pressing and clicking the first tab by hand gives it the down image that
                // BtPlanner_Click later uses to find the active tab; planGroups.First throws if
                // the lottery has no plan groups.
                Bt_MouseDown(planGroups.First(),null);
                Bt_Click(planGroups.First(), null);
                checkPlanGroup = planGroups.First();
                planPanel.Controls.Add(userControlPlan[planGroups.First().Text]);
            }));
            planData.Clear();
            SocketSollaLioApi.Planner = btPlanner.Text;
            // The new planner is stored before the new-draw and history requests, which follow it.
            SocketSollaLioApi.NewPlay(true);
            SocketSollaLioApi.HistoryPlay();

        }

        private void UserControl_Planner_eventPlannerCheck(string obj)
        {
            // Choosing the same planner again does nothing; otherwise the current tab's plan
            // control replaces the planner list and results are requested with the current period
            // count.
            if (obj != btPlanner.Text)
            {
                btPlanner.Text = obj;
                planPanel.Controls.Clear();
                planPanel.Controls.Add(userControlPlan[checkPlanGroup.Text]);

                SocketSollaLioApi.GetPlanResult(lbNum.Tag.ToString(), btPlanner.Text);
            }
        }
        private void UserControl_EventCancelPlan(string obj)
        {
            // Cancelling undoes a selection in the same three places: AllPlanRef, planData and the
            // API.
            AllPlanRef.Remove(obj);
            planData.Remove(obj);

            SocketSollaLioApi.RemoveCheckPlan(obj);
        }
        private void UserControl_EventSelectPlan(string obj)
        {
            // The plan is recorded in AllPlanRef before its single result is requested, so the
            // draw handler sees a non-empty selection.
            AllPlanRef.Add(obj);
            SocketSollaLioApi.GetOnePlanResult(lbNum.Tag.ToString(), btPlanner.Text, obj);
        }

        /// <summary>
        /// 鼠标q移动到右边菜单栏上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_MouseEnter(object sender, EventArgs e)
        {
            Label bt = (Label)sender;
            // Only a tab in the normal image gets the hover image, so the pressed, selected tab
            // keeps its down image.
            if (bt.BackgroundImage == imagePlanGroup)
            {
                bt.BackgroundImage = imagePlanGroupEnter;
            }
        }

        /// <summary>
        /// 鼠标离开右边菜属于栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_MouseLeave(object sender, EventArgs e)
        {
            Label bt = (Label)sender;
            // Mirrors Bt_MouseEnter: only the hover image goes back to normal, leaving a selected
            // tab pressed.
            if (bt.BackgroundImage == imagePlanGroupEnter)
            {
                bt.BackgroundImage = imagePlanGroup;
            }
        }

        /// <summary>
        /// 鼠标左键单击右边选中计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_MouseDown(object sender, MouseEventArgs e)
        {
            Label bt = (Label)sender;
            // The down image marks the selected tab; BtPlanner_Click finds the active tab by this
            // image.
            bt.BackgroundImage = imagePlanGroupDown;
        }

        private void Bt_Click(object sender, EventArgs e)
        {
            Label bt = (Label)sender;
            // The panel is swapped only when the title changes; the previous tab is reset to the
            // normal image unless it is the same label.
            if (checkPlanGroup.Text != bt.Text)
            {
                planPanel.Controls.Clear();
                planPanel.Controls.Add(userControlPlan[bt.Text]);
            }
            if (checkPlanGroup != bt)
            {
                checkPlanGroup.BackgroundImage = imagePlanGroup;
            }
            checkPlanGroup = bt;
        }

        private void btNum_Click(object sender, EventArgs e)
        {
            // Tag holds the raw period count and Text the display form; picking "5" sets Text to
            // "期数：5     " and Tag to "5", and a request is sent only when the text changes.
            Label bt = (Label)sender;
            UserControl_DrowDown_No drowDown = new UserControl_DrowDown_No();
            drowDown.eventThisCheck += (string s) =>
            {
                string T = "期数：" + s + "     ";
                if (bt.Text != T)
                {
                    SocketSollaLioApi.GetPlanResult(s, btPlanner.Text);
                }
                bt.Text = T;
                bt.Tag = s;
                ((Popup)drowDown.Parent).Close();
            };
            // A new dropdown and popup are made on each click.
            Popup p = new Popup(drowDown);
            p.Show(bt);
        }

        protected void UserControlMainFromPlannerOnEventPlannerClick(string s, LishiwangLib.PlannerAndPlan plans)
        {
            if (s != btPlanner.Text)
            {
                btPlanner.Text = s;
                planPanel.Controls.Clear();
            }
        }
        /// <summary>
        /// Unlike UserControlMainFromPlannerOnEventPlannerClick, this sets the planner and clears
        /// the panel even when the name is unchanged.
        /// </summary>
        protected void LoadPlanUserControl(string s, LishiwangLib.PlannerAndPlan plans)
        {
            btPlanner.Text = s;
            planPanel.Controls.Clear();
        }

        protected override void JalnoRenApiOnEventPlanResultLoadComPletion(List<PlanResult> data, List<string> planName)
        {
            if (data != null)
            {
                // Only the first result is added; planName is not read, and an empty list makes
                // First throw.
                planData.Add(data.First());
            }
        }

        protected override void JalnoRenApiOnEventAllPlanResultLoadComPletion(List<PlanResult> data)
        {
            // The full result set replaces planData, whose change event then rewrites the text
            // box.
            planData.SetAllPlan(data);
            if (push)
            {
                BeginInvoke(new Action(() => { InvokeEventPushQQData(); }));

                // The flag is cleared right after queuing, because BeginInvoke returns before the
                // push runs.
                push = false;
            }
        }

        protected override void JalnoRenApiOnEventHistoryPlanLoadCompletion(List<historyPlay> data)
        {
            Invoke(new Action(() =>
            {
                // The list is rebuilt from scratch on every history result.
                lvHistory.Items.Clear();
                int num1 = 1;
                foreach (historyPlay historyPlay in data)
                {
                    ListViewItem listViewItem = new ListViewItem()
                    {
                        Text = historyPlay.num,
                        Font = new Font("微软雅黑", 11f),
                        ForeColor = Color.FromArgb(215, 33, 12)
                    };
                    // Odd rows (1, 3, 5…) get a light blue background, giving a striped list.
                    if (num1 % 2 == 1)
                        listViewItem.BackColor = Color.FromArgb(225, 238, 248);
                    ++num1;
                    // Without this, the sub-item's own font and colours would be overridden by the
                    // row style.
                    listViewItem.UseItemStyleForSubItems = false;
                    ImageList imageList = new ImageList();
                    // A 1 × 30 image list forces a row height of 30 px; it is assigned on every
                    // pass with the same effect.
                    imageList.ImageSize = new Size(1, 30);
                    lvHistory.SmallImageList = imageList;
                    string str1 = null;
                    // Each number is padded to two digits: "3,10,7" becomes "03 10 07 " with a
                    // trailing space.
                    foreach (string str2 in historyPlay.number.Split(','))
                        str1 = str1 + str2.PadLeft(2, '0') + " ";
                    listViewItem.SubItems.AddRange(new ListViewItem.ListViewSubItem[1]
                    {
              new ListViewItem.ListViewSubItem()
              {
                Text = str1,
                Font = new Font("微软雅黑", 11f),
                ForeColor = Color.FromArgb(49, 66, 144),
                BackColor = listViewItem.BackColor
              }
                    });
                    lvHistory.Items.AddRange(new ListViewItem[1]
                    {
              listViewItem
                    });
                }
                this.lvHistory.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }));
        }

        /// <summary>
        /// Pop-up windows from the ad browser are cancelled; the link under the cursor is read from
        /// StatusText and opened in the default handler only if it is an absolute http or https
        /// URI, so anything else is dropped.
        /// </summary>
        private void Web_NewWindow(object sender, CancelEventArgs e)
        {
            //屏蔽弹出窗口
            e.Cancel = true;
            //调用浏览器打开
            string link = ((WebBrowser)sender).StatusText;
            if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        protected override void timer1_Tick(object sender, System.EventArgs e)
        {

            // Both strings are computed by the API; the timer only copies them into the labels.
            lbLeftUseTime.Text = SocketSollaLioApi.StrReTime;
            lbLeftTime.Text = SocketSollaLioApi.NextPlanLeftTime;
        }

        /// <summary>
        /// Unhooks every handler this form added; userControl_Lottery and userControl_Planner are
        /// dereferenced, so this expects lottery ids and a lottery selection to have arrived.
        /// </summary>
        protected override void ClosingRemoveEvent()
        {
            SocketSollaLioApi.EventLotteryIdLoadComPletion -= JalnoRenApi_EventLotteryIdLoadComPletion;
            SocketSollaLioApi.EventPlannerLoadComPletion201 -= JalnoRenApiOnEventPlannerLoadComPletion201;

            userControl_Lottery.eventLotteryCheck -= UserControl_eventLotteryCheck;
            userControl_Planner.eventPlannerCheck -= UserControl_Planner_eventPlannerCheck;

            foreach (var item in userControlPlan)
            {
                item.Value.EventSelectPlan -= UserControl_EventSelectPlan;
                item.Value.EventCancelPlan -= UserControl_EventCancelPlan;
            }

        }
        #region 跨需添加
        public override string GetFromName()
        {
            // Used as the window title and, with the API version appended, as the title bar text.
            return "PK10时时彩快三通用计划软件";
        }

        /// <summary>
        /// Redraws the ball row for a draw: old ball labels are disposed, then one 40 × 40 label is
        /// placed per number. Spacing is 70 px, or 60 px when there are 9 or more numbers, so ten
        /// numbers span X = 57 to 57 + 9 × 60 = 597. The font size 1632 / dpiX gives 17 pt at 96
        /// DPI and 13.6 pt at 120 DPI.
        /// </summary>
        public override void SetLotteryNum(string[] point)
        {
            allLable.ForEach(i => i.Dispose());
            allLable.Clear();
            int Step = 0;
            int stepLength = 70;
            float dpiX;
            using (Graphics graphics = CreateGraphics())
            {
                dpiX = graphics.DpiX;
            }
            if (point.Count() >= 9)
            {
                stepLength = 60;
            }

            foreach (string one in point)
            {
                Label Balls = new Label()
                {
                    Size = new Size(40, 40),
                    Location = new Point(NumPoint.X + Step, NumPoint.Y),
                    BackgroundImage = Resources.RedPoint201,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    BackColor = Color.Transparent,
                    Text = one,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("微软雅黑", 1632 / dpiX),
                    ForeColor = Color.White,
                };
                Step += stepLength;

                this.Controls.Add(Balls);
                allLable.Add(Balls);
            }
        }
        #endregion
        private void btReadMePushGroup_Click(object sender, EventArgs e)
        {
            // Shows the server config value under the key "GroupSendReadMe".
            MessageBox.Show(UserConfig.ServerConfigs.Find((i) => i.key == "GroupSendReadMe").value);
        }

        private void btCheckList_MouseEnter(object sender, EventArgs e)
        {

            // Shared by the lottery and planner buttons; these three handlers swap one image set
            // for hover, leave and press.
            Button bt = (Button)sender;
            bt.BackgroundImage = Resources.bt_CheckList_Enter;
        }

        private void btCheckList_MouseLeave(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Resources.bt_CheckList;
        }

        private void btCheckList_MouseDown(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = Resources.bt_CheckList_Down;
        }

        private void btShareQQ_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_share_Down;
        }

        private void btShareQQ_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_share_Enter;
        }

        private void btShareQQ_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_share;
        }

        private void btRecharge_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_write;

        }

        private void btRecharge_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_write2;

        }

        /// <summary>
        /// Pressing the recharge button shows the normal image, not the hover one.
        /// </summary>
        private void btRecharge_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_write;

        }

        private void btMin_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_min_gray;

        }

        private void btMin_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_min_write;

        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.btn_close_gray;

        }

        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackgroundImage = Resources.bt_close_write;

        }

        private void lbName_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = Resources.down_square_Gray;
        }

        private void lbName_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).Image = Resources.down_square_writer;
        }

        private void lbName_Click(object sender, EventArgs e)
        {
            // The user menu opens 20 px right and 30 px below the name label's top-left corner,
            // and the same userControl_user is reused for every popup.
            Point point = ((Label)sender).Location;

            Popup popup = new Popup(userControl_user);

            popup.Show(this, point.X + 20, point.Y + 30);
        }

        private void CboxMusic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox bt = (PictureBox)sender;
            // The sound state is read from the current image: the hovered "off" image returns to
            // plain "off", and any other image returns to plain "on".
            if (bt.BackgroundImage == NoTipWriter)
            {
                bt.BackgroundImage = NoTip;
            }
            else
            {
                bt.BackgroundImage = isTip;
            }
        }

        private void CboxMusic_MouseEnter(object sender, EventArgs e)
        {
            PictureBox bt = (PictureBox)sender;
            // The hover image matches the state: plain "off" becomes hovered "off", and anything
            // else becomes hovered "on".
            if (bt.BackgroundImage == NoTip)
            {
                bt.BackgroundImage = NoTipWriter;
            }
            else
            {
                bt.BackgroundImage = isTipWriter;
            }
        }

        private void BtMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void BtClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtRecharge_Click(object sender, EventArgs e)
        {
            // Recharge is handled by the user dropdown's own click handler, called with null
            // sender and args.
            userControl_user.btRechanrge_Click(null, null);
        }

        private void BtLottery_Click(object sender, EventArgs e)
        {
            LotteryPopup.Show(sender as Button);
        }

        private void BtPlanner_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: if the planner list is showing, the plan control of the tab with
            // the down image comes back; otherwise the planner list replaces the panel contents.
            if (planPanel.Controls.Find(userControl_Planner.Name, false).Any())
            {
                planPanel.Controls.Clear();
                planPanel.Controls.Add(userControlPlan[planGroups.Find((i) => { return i.BackgroundImage == imagePlanGroupDown; }).Text]);
                return;
            }
            planPanel.Controls.Clear();
            planPanel.Controls.Add(userControl_Planner);
        }

        private void BtShareQQ_Click(object sender, EventArgs e)
        {
            // ShareToQQ.GetInstance supplies the form, which is shown with a shadow window over
            // this one.
            ShareToQQForm = ShareToQQ.GetInstance();
            NewShadowWindowsForForm.NewShadowWindow(ShareToQQForm, this);
        }
        private void SelectAll_Click(object sender, EventArgs e)
        {
            tbPlanData.SelectAll();
        }
        private void TbPlanData_KeyDown(object sender, KeyEventArgs e)
        {
            // The read-only text box gets Ctrl+A select-all here.
            if (e.Control && e.KeyCode == Keys.A)
            {
                tbPlanData.SelectAll();
            }
        }
        private void Copy_Click(object sender, EventArgs e)
        {
            // Copies only the current selection; LbCopy_Click copies the whole text instead.
            Clipboard.SetDataObject(tbPlanData.SelectedText);
        }

        private void CboxMusic_Click(object sender, EventArgs e)
        {
            // Toggling sets the hovered image, since the pointer is over the icon when it is
            // clicked.
            if (!tipNewPlay)
            {
                tipNewPlay = true;
                ((PictureBox)sender).BackgroundImage = isTipWriter;
            }
            else
            {
                tipNewPlay = false;
                ((PictureBox)sender).BackgroundImage = NoTipWriter;
            }
        }

        private void LbCopy_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Text = "一键复制";
        }

        private void LbCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(tbPlanData.Text);
            ((Label)sender).Text = "复制完成！";
        }
        /// <summary>
        /// Tries the default handler first, then Internet Explorer; if both throw, the link goes to
        /// the clipboard with a message asking the user to open it by hand.
        /// </summary>
        private static void StartLink(string link)
        {
            try
            {
                System.Diagnostics.Process.Start(link);
            }
            catch
            {
                try
                {
                    System.Diagnostics.Process.Start("iexplore.exe", link);
                }
                catch
                {
                    Clipboard.SetDataObject(link);
                    MessageBox.Show("打开异常！请手动使用浏览器打开，链接已复制到剪贴板！");
                }
            }
        }

        private void llabQGroup_Click(object sender, EventArgs e)
        {
            // Opens the data of the first link, set by
            // JalnoRenApi_EventCustomerServiceQQLoadComPlention.
            StartLink((sender as LinkLabel).Links[0].LinkData.ToString());
        }

        protected override void JalnoRenApi_EventCustomerServiceQQLoadComPlention(CustomerServiceQQ obj)
        {
            try
            {
                // The try covers only queuing the call; code inside the BeginInvoke runs later on
                // the UI thread.
                this.BeginInvoke(new Action(() =>
                {
                    LbQQ.Text = obj.title + obj.qq;
                    llabQGroup.Text = "QQ群：" + obj.Qgroup;
                    // The group link is placed right after the contact label on the same row,
                    // using that label's auto-sized width.
                    llabQGroup.Location = new Point(LbQQ.Location.X + LbQQ.Size.Width, LbQQ.Location.Y);
                    // The link spans characters 0 to 100 and carries obj.url as its data.
                    llabQGroup.Links.Add(0, 100, obj.url);
                }));
            }
            catch (Exception e)
            {

            }

        }
    }
}
