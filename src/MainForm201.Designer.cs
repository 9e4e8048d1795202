namespace demo201
{
    partial class MainForm201
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btRecharge;
        private System.Windows.Forms.Label lbTap;
        private System.Windows.Forms.Label lbLeftUseTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btMin;
        private System.Windows.Forms.Button btLottery;
        protected System.Windows.Forms.Label lbStage;
        protected System.Windows.Forms.Label lbLeftTime;
        protected System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btPlanner;
        private System.Windows.Forms.Button btShareQQ;
        private System.Windows.Forms.ColumnHeader column;
        protected System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.ColumnHeader Num;
        private System.Windows.Forms.ColumnHeader Number;
        private System.Windows.Forms.Panel planPanel;
        private System.Windows.Forms.ContextMenuStrip copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copy;
        private System.Windows.Forms.ToolStripMenuItem selectAll;
        protected System.Windows.Forms.Label lbTip;
        private System.Windows.Forms.WebBrowser web;
        private System.Windows.Forms.Label lbPushiing;
        protected System.Windows.Forms.Label LbQQ;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.TextBox tbPlanData;
        private System.Windows.Forms.PictureBox cboxMusic;
        private System.Windows.Forms.Label lbCopy;
        private System.Windows.Forms.Button btReadMePushGroup;
        private System.Windows.Forms.LinkLabel llabQGroup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm201));
            this.lbTap = new System.Windows.Forms.Label();
            this.lbLeftUseTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboxMusic = new System.Windows.Forms.PictureBox();
            this.btRecharge = new System.Windows.Forms.Button();
            this.lbName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btMin = new System.Windows.Forms.Button();
            this.btLottery = new System.Windows.Forms.Button();
            this.lbStage = new System.Windows.Forms.Label();
            this.lbLeftTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btPlanner = new System.Windows.Forms.Button();
            this.btShareQQ = new System.Windows.Forms.Button();
            this.column = new System.Windows.Forms.ColumnHeader();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.Number = new System.Windows.Forms.ColumnHeader();
            this.planPanel = new System.Windows.Forms.Panel();
            this.copyMenuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copy = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.lbTip = new System.Windows.Forms.Label();
            this.web = new System.Windows.Forms.WebBrowser();
            this.lbPushiing = new System.Windows.Forms.Label();
            this.LbQQ = new System.Windows.Forms.Label();
            this.llabQGroup = new System.Windows.Forms.LinkLabel();
            this.lbNum = new System.Windows.Forms.Label();
            this.tbPlanData = new System.Windows.Forms.TextBox();
            this.lbCopy = new System.Windows.Forms.Label();
            this.btReadMePushGroup = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.copyMenuItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTap
            // 
            this.lbTap.AutoSize = true;
            this.lbTap.BackColor = System.Drawing.Color.Transparent;
            this.lbTap.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTap.ForeColor = System.Drawing.Color.Black;
            this.lbTap.Location = new System.Drawing.Point(0, 8);
            this.lbTap.Name = "lbTap";
            this.lbTap.Size = new System.Drawing.Size(225, 20);
            this.lbTap.TabIndex = 33;
            this.lbTap.Text = "好运来时时彩PK10分分彩计划软件";
            // 
            // lbLeftUseTime
            // 
            this.lbLeftUseTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftUseTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLeftUseTime.ForeColor = System.Drawing.Color.Black;
            this.lbLeftUseTime.Location = new System.Drawing.Point(344, 7);
            this.lbLeftUseTime.Name = "lbLeftUseTime";
            this.lbLeftUseTime.Size = new System.Drawing.Size(164, 23);
            this.lbLeftUseTime.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(256, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 23);
            this.label5.TabIndex = 31;
            this.label5.Text = "剩余时间：";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(1096, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 20);
            this.label3.TabIndex = 28;
            // 
            // cboxMusic
            // 
            this.cboxMusic.Location = new System.Drawing.Point(1065, 9);
            this.cboxMusic.Size = new System.Drawing.Size(21, 21);
            this.cboxMusic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cboxMusic.BackColor = System.Drawing.Color.Transparent;
            this.cboxMusic.Tag = false;
            this.cboxMusic.Click += new System.EventHandler(this.CboxMusic_Click);
            this.cboxMusic.MouseEnter += new System.EventHandler(this.CboxMusic_MouseEnter);
            this.cboxMusic.MouseLeave += new System.EventHandler(this.CboxMusic_MouseLeave);
            // 
            // btRecharge
            // 
            this.btRecharge.BackColor = System.Drawing.Color.Transparent;
            this.btRecharge.BackgroundImage = global::demo201.Properties.Resources.bt_write;
            this.btRecharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btRecharge.FlatAppearance.BorderSize = 0;
            this.btRecharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btRecharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRecharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btRecharge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(66)))), ((int)(((byte)(144)))));
            this.btRecharge.Location = new System.Drawing.Point(490, 7);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(75, 26);
            this.btRecharge.TabIndex = 34;
            this.btRecharge.Text = "充值";
            this.btRecharge.UseVisualStyleBackColor = false;
            this.btRecharge.Click += new System.EventHandler(this.BtRecharge_Click);
            this.btRecharge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRecharge_MouseDown);
            this.btRecharge.MouseEnter += new System.EventHandler(this.btRecharge_MouseEnter);
            this.btRecharge.MouseLeave += new System.EventHandler(this.btRecharge_MouseLeave);
            // 
            // LbQQ
            // 
            this.LbQQ.BackColor = System.Drawing.Color.Transparent;
            this.LbQQ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbQQ.ForeColor = System.Drawing.Color.White;
            this.LbQQ.AutoSize = true;
            this.LbQQ.Location = new System.Drawing.Point(580, 9);
            this.LbQQ.Name = "LabQQ";
            this.LbQQ.Text = "";
            // 
            // llabQGroup
            // 
            this.llabQGroup.AutoSize = true;
            this.llabQGroup.BackColor = System.Drawing.Color.Transparent;
            this.llabQGroup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llabQGroup.ForeColor = System.Drawing.Color.White;
            this.llabQGroup.LinkColor = System.Drawing.Color.Black;
            this.llabQGroup.Location = new System.Drawing.Point(899, 45);
            this.llabQGroup.Name = "llabQGroup";
            this.llabQGroup.Size = new System.Drawing.Size(0, 20);
            this.llabQGroup.TabIndex = 64;
            this.llabQGroup.Click += new System.EventHandler(this.llabQGroup_Click);
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.Black;
            this.lbName.Image = global::demo201.Properties.Resources.down_square_Gray;
            this.lbName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Location = new System.Drawing.Point(918, 7);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(114, 25);
            this.lbName.TabIndex = 30;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.lbName_Click);
            this.lbName.MouseEnter += new System.EventHandler(this.lbName_MouseEnter);
            this.lbName.MouseLeave += new System.EventHandler(this.lbName_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::demo201.Properties.Resources.头像small;
            this.pictureBox1.Location = new System.Drawing.Point(887, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BackgroundImage = global::demo201.Properties.Resources.btn_close_gray;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(1157, 7);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(35, 23);
            this.btClose.TabIndex = 27;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.BtClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // btMin
            // 
            this.btMin.BackColor = System.Drawing.Color.Transparent;
            this.btMin.BackgroundImage = global::demo201.Properties.Resources.bt_min_gray;
            this.btMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btMin.FlatAppearance.BorderSize = 0;
            this.btMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMin.Location = new System.Drawing.Point(1115, 7);
            this.btMin.Name = "btMin";
            this.btMin.Size = new System.Drawing.Size(35, 23);
            this.btMin.TabIndex = 26;
            this.btMin.UseVisualStyleBackColor = false;
            this.btMin.Click += new System.EventHandler(this.BtMin_Click);
            this.btMin.MouseEnter += new System.EventHandler(this.btMin_MouseEnter);
            this.btMin.MouseLeave += new System.EventHandler(this.btMin_MouseLeave);
            // 
            // btLottery
            // 
            this.btLottery.BackgroundImage = global::demo201.Properties.Resources.bt_CheckList;
            this.btLottery.BackColor = System.Drawing.Color.Transparent;
            this.btLottery.FlatAppearance.BorderSize = 0;
            this.btLottery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btLottery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btLottery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLottery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btLottery.Image = global::demo201.Properties.Resources.DropDown_Down_Triangle;
            this.btLottery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLottery.Location = new System.Drawing.Point(21, 50);
            this.btLottery.Margin = new System.Windows.Forms.Padding(0);
            this.btLottery.Name = "btLottery";
            this.btLottery.Size = new System.Drawing.Size(160, 36);
            this.btLottery.TabIndex = 35;
            this.btLottery.Text = "Text         ";
            this.btLottery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btLottery.UseVisualStyleBackColor = true;
            this.btLottery.Click += new System.EventHandler(this.BtLottery_Click);
            this.btLottery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btCheckList_MouseDown);
            this.btLottery.MouseEnter += new System.EventHandler(this.btCheckList_MouseEnter);
            this.btLottery.MouseLeave += new System.EventHandler(this.btCheckList_MouseLeave);
            // 
            // lbStage
            // 
            this.lbStage.BackColor = System.Drawing.Color.Transparent;
            this.lbStage.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbStage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbStage.Location = new System.Drawing.Point(195, 59);
            this.lbStage.Name = "lbStage";
            this.lbStage.Size = new System.Drawing.Size(243, 21);
            this.lbStage.TabIndex = 36;
            this.lbStage.Text = "第--------期";
            // 
            // lbLeftTime
            // 
            this.lbLeftTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftTime.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeftTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbLeftTime.Location = new System.Drawing.Point(536, 165);
            this.lbLeftTime.Name = "lbLeftTime";
            this.lbLeftTime.Size = new System.Drawing.Size(118, 26);
            this.lbLeftTime.TabIndex = 38;
            this.lbLeftTime.Text = "00:00";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(408, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 21);
            this.label4.TabIndex = 37;
            this.label4.Text = "距离下次开奖还剩";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(24, 260);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 20);
            this.label1.TabIndex = 39;
            this.label1.Text = "期号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(160, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "开奖号";
            // 
            // btPlanner
            // 
            this.btPlanner.BackgroundImage = global::demo201.Properties.Resources.bt_CheckList;
            this.btPlanner.BackColor = System.Drawing.Color.Transparent;
            this.btPlanner.FlatAppearance.BorderSize = 0;
            this.btPlanner.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btPlanner.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btPlanner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPlanner.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btPlanner.Image = global::demo201.Properties.Resources.DropDown_Down_Triangle;
            this.btPlanner.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btPlanner.Location = new System.Drawing.Point(692, 51);
            this.btPlanner.Margin = new System.Windows.Forms.Padding(0);
            this.btPlanner.Name = "BtPlanner";
            this.btPlanner.Size = new System.Drawing.Size(160, 36);
            this.btPlanner.TabIndex = 41;
            this.btPlanner.Text = "Text";
            this.btPlanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPlanner.UseVisualStyleBackColor = true;
            this.btPlanner.Click += new System.EventHandler(this.BtPlanner_Click);
            this.btPlanner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btCheckList_MouseDown);
            this.btPlanner.MouseEnter += new System.EventHandler(this.btCheckList_MouseEnter);
            this.btPlanner.MouseLeave += new System.EventHandler(this.btCheckList_MouseLeave);
            // 
            // lbNum
            // 
            this.lbNum.BackColor = System.Drawing.Color.Transparent;
            this.lbNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNum.Image = global::demo201.Properties.Resources.DropDown_Down_Triangle;
            this.lbNum.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNum.Location = new System.Drawing.Point(1010, 51);
            this.lbNum.Margin = new System.Windows.Forms.Padding(0);
            this.lbNum.Name = "BtNum";
            this.lbNum.Size = new System.Drawing.Size(140, 36);
            this.lbNum.TabIndex = 41;
            this.lbNum.Text = "期数：3     ";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNum.Tag = "3";
            this.lbNum.Click += new System.EventHandler(this.btNum_Click);
            // 
            // tbPlanData
            // 
            this.tbPlanData.Location = new System.Drawing.Point(333, 249);
            this.tbPlanData.Name = "tbPlanData";
            this.tbPlanData.Size = new System.Drawing.Size(343, 432);
            this.tbPlanData.Multiline = true;
            this.tbPlanData.ReadOnly = true;
            this.tbPlanData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbPlanData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPlanData.BackColor = System.Drawing.Color.White;
            this.tbPlanData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlanData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPlanData_KeyDown);
            this.tbPlanData.ContextMenuStrip = this.copyMenuItem;
            // 
            // btShareQQ
            // 
            this.btShareQQ.BackgroundImage = global::demo201.Properties.Resources.bt_share;
            this.btShareQQ.FlatAppearance.BorderSize = 0;
            this.btShareQQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btShareQQ.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btShareQQ.Location = new System.Drawing.Point(591, 213);
            this.btShareQQ.Name = "btShareQQ";
            this.btShareQQ.Size = new System.Drawing.Size(60, 30);
            this.btShareQQ.TabIndex = 42;
            this.btShareQQ.Text = "分享";
            this.btShareQQ.UseVisualStyleBackColor = true;
            this.btShareQQ.Click += new System.EventHandler(this.BtShareQQ_Click);
            this.btShareQQ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btShareQQ_MouseDown);
            this.btShareQQ.MouseEnter += new System.EventHandler(this.btShareQQ_MouseEnter);
            this.btShareQQ.MouseLeave += new System.EventHandler(this.btShareQQ_MouseLeave);
            // 
            // column
            // 
            this.column.Width = 330;
            this.column.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // lvHistory
            // 
            this.lvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Num,
            this.Number});
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvHistory.Location = new System.Drawing.Point(21, 283);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(297, 398);
            this.lvHistory.TabIndex = 44;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            // 
            // Num
            // 
            this.Num.Width = 48;
            this.Num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Number
            // 
            this.Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Number.Width = 140;
            // 
            // planPanel
            // 
            this.planPanel.BackColor = System.Drawing.Color.White;
            this.planPanel.Location = new System.Drawing.Point(692, 128);
            this.planPanel.Name = "Panel";
            this.planPanel.Size = new System.Drawing.Size(487, 386);
            this.planPanel.TabIndex = 45;
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copy});
            this.copyMenuItem.Name = "复制";
            this.copyMenuItem.Size = new System.Drawing.Size(101, 26);
            this.copyMenuItem.Text = "";
            this.copyMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAll});
            this.copyMenuItem.Name = "全选";
            this.copyMenuItem.Size = new System.Drawing.Size(101, 26);
            this.copyMenuItem.Text = "";
            // 
            // copy
            // 
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(100, 22);
            this.copy.Text = "复制";
            this.copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // selectAll
            // 
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(100, 22);
            this.selectAll.Text = "全选";
            this.selectAll.Click += new System.EventHandler(this.SelectAll_Click);
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.BackColor = System.Drawing.Color.Transparent;
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.Location = new System.Drawing.Point(336, 263);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(128, 17);
            this.lbTip.TabIndex = 47;
            this.lbTip.Text = "请选择您需要的计划！";
            // 
            // web
            // 
            this.web.AllowNavigation = false;
            this.web.AllowWebBrowserDrop = false;
            this.web.IsWebBrowserContextMenuEnabled = false;
            this.web.Location = new System.Drawing.Point(691, 529);
            this.web.MinimumSize = new System.Drawing.Size(20, 20);
            this.web.Name = "wbRigth";
            this.web.ScrollBarsEnabled = false;
            this.web.Size = new System.Drawing.Size(489, 160);
            this.web.TabIndex = 48;
            this.web.Visible = true;
            this.web.NewWindow += new System.ComponentModel.CancelEventHandler(this.Web_NewWindow);
            // 
            // lbPushiing
            // 
            this.lbPushiing.AutoSize = true;
            this.lbPushiing.BackColor = System.Drawing.Color.Transparent;
            this.lbPushiing.Location = new System.Drawing.Point(505, 224);
            this.lbPushiing.Name = "lbPushiing";
            this.lbPushiing.Size = new System.Drawing.Size(83, 12);
            this.lbPushiing.TabIndex = 49;
            this.lbPushiing.Text = "自动群发中...";
            this.lbPushiing.Visible = false;
            // 
            // lbCopy
            // 
            this.lbCopy.Location = new System.Drawing.Point(450, 670);
            this.lbCopy.Text = "一键复制";
            this.lbCopy.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbCopy.ForeColor = System.Drawing.Color.Red;
            this.lbCopy.BackColor = System.Drawing.Color.Transparent;
            this.lbCopy.Click += new System.EventHandler(this.LbCopy_Click);
            this.lbCopy.MouseLeave += new System.EventHandler(this.LbCopy_MouseLeave);
            // 
            // btReadMePushGroup
            // 
            this.btReadMePushGroup.BackColor = System.Drawing.Color.Transparent;
            this.btReadMePushGroup.BackgroundImage = global::demo201.Properties.Resources.shuomingD;
            this.btReadMePushGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btReadMePushGroup.FlatAppearance.BorderSize = 0;
            this.btReadMePushGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btReadMePushGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btReadMePushGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReadMePushGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btReadMePushGroup.Location = new System.Drawing.Point(652, 218);
            this.btReadMePushGroup.Name = "btReadMePushGroup";
            this.btReadMePushGroup.Size = new System.Drawing.Size(20, 20);
            this.btReadMePushGroup.TabIndex = 63;
            this.btReadMePushGroup.UseVisualStyleBackColor = true;
            this.btReadMePushGroup.Click += new System.EventHandler(this.btReadMePushGroup_Click);
            // 
            // MainForm201
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::demo201.Properties.Resources.MainFromBackGround201;
            this.ClientSize = new System.Drawing.Size(1200, 710);
            this.Controls.Add(this.btReadMePushGroup);
            this.Controls.Add(this.lbPushiing);
            this.Controls.Add(this.web);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.planPanel);
            this.Controls.Add(this.lvHistory);
            this.Controls.Add(this.btShareQQ);
            this.Controls.Add(this.btPlanner);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbLeftTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbStage);
            this.Controls.Add(this.btLottery);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.lbTap);
            this.Controls.Add(this.lbLeftUseTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboxMusic);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btMin);
            this.Controls.Add(this.LbQQ);
            this.Controls.Add(this.llabQGroup);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.lbCopy);
            this.Controls.Add(this.tbPlanData);
            this.Icon = global::demo201.Properties.Resources.icon;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm201";
            this.Text = "MainForm201";
            this.Load += new System.EventHandler(this.MainForm201_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.copyMenuItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
    }
}
