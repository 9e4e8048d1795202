using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using demo201.Properties;

namespace demo201.Control_From
{
    /// <summary>
    /// Image buttons, one per plan name, laid out in rows; the chosen plan is reported through
    /// eventPlannerCheck.
    /// </summary>
    public class UserControl_MainFrom_Planner201 : UserControl
    {
        /// <summary>
        /// 计划模块传递的参数,传进来几个计划就生成几个按键
        /// </summary>
        private readonly List<string> _planner;

        /// <summary>
        /// 设置左上角坐标
        /// </summary>
        private readonly Point point = new Point(10, 10);

        /// <summary>
        /// 按键的宽和高
        /// </summary> 
        private readonly int btWidth = 116;

        private readonly int btHeigth = 36;

        /// <summary>
        /// 普通图片
        /// </summary>
        private readonly Image pic = Resources.bt_plan;


        /// <summary>
        /// 鼠标进入时的图片
        /// </summary>
        private readonly Image picEnter = Resources.bt_planEnter;

        /// <summary>
        /// 鼠标按下的图片
        /// </summary>
        private readonly Image picDown = Resources.bt_planDown;

        /// <summary>
        /// 按键的字体,所有按键共用一个
        /// </summary>
        private static readonly Font btFont = new Font("微软雅黑", 12F);

        /// <summary>
        /// 当前选中的计划按钮
        /// </summary>
        private Button checkButton = new Button();

        /// <summary>
        /// The list must hold at least one name, because Load makes the first button the default
        /// selection.
        /// </summary>
        public UserControl_MainFrom_Planner201(List<string> planner)
        {
            InitializeComponent();

            //设置界面双线缓冲
            DoubleBuffered = true;

            _planner = planner;
        }
        //向主程序发送选中的计划
        public event Action<string> eventPlannerCheck;
        /// <summary>
        /// 生成界面按钮
        /// </summary>
        private void UserControl_MainFrom_Planner201_Load(object sender, EventArgs e)
        {
            var i = 0;
            // Buttons per row: 487 / 116 = 4 at the designer size. A control narrower than btWidth
            // gives 0, and the modulo below throws.
            var widthrBranch = Size.Width / btWidth;
                //获取可以在一行显示多少个按键
            //动态生成
            foreach (var s in _planner)
            {
                // With 4 per row, i = 5 goes to column 1, row 1: (10 + 117, 10 + 37) = (127, 47),
                // leaving 1-pixel gaps.
                var bt = new Button
                {
                    FlatStyle = FlatStyle.Flat,
                    Size = new Size(btWidth, btHeigth),
                    Location =
                        new Point(point.X + (i%widthrBranch)*(btWidth + 1), point.Y + (i/widthrBranch)*(btHeigth + 1)),
                    BackgroundImage = pic,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Font = btFont,
                    Text = s
                };

                i++;
                //清除按键边框
                bt.FlatAppearance.BorderSize = 0;
                //添加按键的行为方法
                bt.Click += Bt_Click;
                bt.MouseDown += Bt_MouseDown;
                bt.MouseEnter += Bt_MouseEnter;
                bt.MouseLeave += Bt_MouseLeave;

                //添加到界面中
                Controls.Add(bt);
            }

            //设置默认按键
            Controls[0].BackgroundImage = picDown;
            // Controls holds only these buttons, so index 0 is the first plan; no event is raised
            // for this default.
            checkButton = Controls[0] as Button;
        }

        #region 按键的行为处理

        /// <summary>
        /// 处理鼠标离开按键的事件
        /// </summary>
        private void Bt_MouseLeave(object sender, EventArgs e)
        {
            var bt = (Button) sender;
            // The hover image, and the pressed image of a button pressed but not clicked, are undone;
            // the selected button keeps its pressed image.
            if (bt.BackgroundImage == picEnter || (bt != checkButton && bt.BackgroundImage == picDown))
            {
                bt.BackgroundImage = pic;
            }
        }

        /// <summary>
        /// 处理鼠标进入按键的事件
        /// </summary>
        private void Bt_MouseEnter(object sender, EventArgs e)
        {
            var bt = (Button) sender;
            if (bt.BackgroundImage == pic)
            {
                bt.BackgroundImage = picEnter;
            }
        }

        /// <summary>
        /// 处理鼠标在按键上按下的事件
        /// </summary>
        private void Bt_MouseDown(object sender, MouseEventArgs e)
        {
            var bt = (Button) sender;
            // The pressed image shows on a left mouse down, the only press that clicks; the
            // selection itself changes only in Bt_Click.
            if (e.Button == MouseButtons.Left)
            {
                bt.BackgroundImage = picDown;
            }
        }

        /// <summary>
        /// 处理鼠标点击
        /// </summary>
        private void Bt_Click(object sender, EventArgs e)
        {
            var bt = (Button) sender;
            // Compared by Text, so clicking the selected plan, or another with the same name,
            // raises nothing.
            if (checkButton.Text != bt.Text)
            {
                // The new button may have lost picDown when the mouse left it while pressed.
                checkButton.BackgroundImage = pic;
                bt.BackgroundImage = picDown;
                checkButton = bt;

                //向主程序发送选中的计划
                eventPlannerCheck?.Invoke(bt.Text);
            }
        }

        #endregion

        #region 界面代码

        /// <summary>
        /// 设计器变量 .
        /// </summary>
        private IContainer components = null;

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
            SuspendLayout();
            // 
            // UserControl_MainFrom_Planner201
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "UserControl_MainFrom_Planner201";
            Size = new Size(487, 386);
            Load += UserControl_MainFrom_Planner201_Load;
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
