using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using demo201;
using demo201.Control_From;
using Xunit;

namespace Tests
{
    public class PlanTests
    {
        /// <summary>
        /// The server's message for an expired account, which the window writes under each checked
        /// plan name.
        /// </summary>
        private const string Expired = "您的账号已到期，请充值后使用！";

        private static string Text(Hosted host) => host.Ui(() => Hosted.Get<TextBox>(host.Main, "tbPlanData").Text);

        /// <summary>
        /// Empty entries are dropped, so the trailing newline does not count: "a\r\nb\r\n" gives 2.
        /// </summary>
        private static int Lines(Hosted host) => Text(host).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length;

        /// <summary>
        /// Finds the box by its caption inside the first child of planPanel; setting Checked raises
        /// CheckedChanged as a user's click would.
        /// </summary>
        private static void Check(Hosted host, string plan, bool check)
        {
            host.Ui(() => Hosted.Get<Panel>(host.Main, "planPanel").Controls[0].Controls.OfType<CheckBox>().First(i => i.Text == plan).Checked = check);
        }

        /// <summary>
        /// Waits for the shown drop-down hosting a T, then clicks its button with that caption.
        /// </summary>
        private static void Choose<T>(Hosted host, string button) where T : Control
        {
            T popup = Hosted.Popup<T>();
            host.Ui(() => { popup.Controls.OfType<Button>().First(i => i.Text == button).PerformClick(); return 0; });
        }

        /// <summary>
        /// Label has no PerformClick, so the protected OnMouseDown and OnClick are called by
        /// reflection, in the order a real click raises them.
        /// </summary>
        private static void ClickLabel(Hosted host, Label label)
        {
            host.Ui(() =>
            {
                Hosted.Call(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Hosted.Call(label, "OnClick", EventArgs.Empty);
                return 0;
            });
        }

        [Fact]
        public void An_expired_account_gets_the_server_message_under_each_checked_plan()
        {
            using (var host = new Hosted())
            {
                host.LogIn();
                Check(host, "冠军5码", true);
                Check(host, "亚军5码", true);
                // Both plans get their own name line followed by the expired message, in the order
                // they were checked.
                Hosted.WaitFor(() => Text(host) == "冠军5码\r\n" + Expired + "\r\n亚军5码\r\n" + Expired + "\r\n");
                // The tip label is hidden while a plan is checked; the time test shows it again
                // once none is.
                Assert.False(host.Ui(() => Hosted.Get<Label>(host.Main, "lbTip").Visible));
            }
        }

        /// <summary>
        /// Each past period's line holds the draw's number at the plan's position, and 中 exactly
        /// where the predicted numbers hold it; the last line is the coming period.
        /// </summary>
        private static void AssertPlanText(Hosted host, string plan, string planner, int periods)
        {
            // Layout: plan name, planner, one line per past period, then the coming period. This
            // makes periods + 3 lines.
            string[] lines = Text(host).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Maps each history period to the first number of its draw, which is the position of
            // the 冠军5码 plan both callers use.
            Dictionary<string, string> draws = host.Ui(() => Hosted.Get<ListView>(host.Main, "lvHistory").Items.Cast<ListViewItem>()
                .ToDictionary(i => i.Text, i => i.SubItems[1].Text.Split(' ')[0]));
            Assert.Equal(new[] { plan, planner }, lines.Take(2));
            Assert.Equal(periods + 3, lines.Length);
            foreach (string line in lines.Skip(2).Take(periods))
            {
                // A past line splits as period, five predicted numbers, the drawn number after 开,
                // and the verdict. For example, "1001期 03 07 01 09 10 开07 中" has 07 among the
                // predictions, so the verdict is 中.
                string[] parts = line.Split(' ');
                string actual = draws[parts[0].TrimEnd('期')];
                Assert.Equal("开" + actual, parts[6]);
                Assert.Equal(parts.Skip(1).Take(5).Contains(actual) ? "中" : "错", parts[7]);
            }
            // The coming period is one past the newest history row, e.g. newest 1000 gives
            // "1001期".
            Assert.Equal((long.Parse(draws.Keys.First()) + 1) + "期", lines.Last().Split(' ')[0]);
            Assert.EndsWith(" 等开", lines.Last());
        }

        [Fact]
        public void An_account_with_time_gets_plan_text_from_the_draws_over_the_chosen_periods()
        {
            using (var host = new Hosted())
            {
                // Given before LogIn, so the loaded window shows about an hour left, "0天00:5x".
                host.Server.GiveTime("test", TimeSpan.FromHours(1));
                MainForm201 main = host.LogIn();
                Hosted.WaitFor(() => host.Ui(() => Hosted.Get<Label>(main, "lbLeftUseTime").Text).StartsWith("0天00:5"), 5);
                Check(host, "冠军5码", true);
                Hosted.WaitFor(() => Text(host).StartsWith("冠军5码"));
                AssertPlanText(host, "冠军5码", "PK10计划员一", 3);

                // Invoked with lbNum as sender to open the drop-down for the number of periods.
                host.Ui(() => { Hosted.Call(main, "btNum_Click", Hosted.Get<Label>(main, "lbNum"), EventArgs.Empty); return 0; });
                Choose<UserControl_DrowDown_No>(host, "5期");
                // Five periods give 5 + 3 = 8 lines.
                Hosted.WaitFor(() => Lines(host) == 8);
                AssertPlanText(host, "冠军5码", "PK10计划员一", 5);

                string before = Text(host);
                host.Server.Draw("pk10");
                // Waiting for the count to be back at 8 as well as for a change means the text is
                // not checked in the middle of an update.
                Hosted.WaitFor(() => Text(host) != before && Lines(host) == 8);
                AssertPlanText(host, "冠军5码", "PK10计划员一", 5);

                Check(host, "冠军5码", false);
                // With no plan checked, the text empties and the tip shows again.
                Hosted.WaitFor(() => Text(host) == "");
                Assert.True(host.Ui(() => Hosted.Get<Label>(main, "lbTip").Visible));
            }
        }

        [Fact]
        public void Choosing_a_lottery_loads_its_planners_groups_draw_and_history()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                host.Ui(() => { Hosted.Get<Button>(main, "btLottery").PerformClick(); return 0; });
                Choose<UserControl_DrowDown_lottery201>(host, "江苏快三");
                // The Jiangsu lottery has three draw labels, and its history periods start with 5.
                Hosted.WaitFor(() => host.Ui(() => main.allLable.Count == 3 && Hosted.Get<ListView>(main, "lvHistory").Items[0].Text.StartsWith("5")));
                Assert.Equal("江苏快三", host.Ui(() => Hosted.Get<Button>(main, "btLottery").Text));
                Assert.Equal("快三计划员一", host.Ui(() => Hosted.Get<Button>(main, "btPlanner").Text));
                Assert.Equal(new[] { "定位3码" }, host.Ui(() => Hosted.Get<List<Label>>(main, "planGroups").Select(i => i.Text)));
                Assert.Equal(new[] { "百位3码", "十位3码", "个位3码" }, host.Ui(() => Hosted.Get<Panel>(main, "planPanel").Controls[0].Controls.Cast<Control>().Select(i => i.Text)));
            }
        }

        [Fact]
        public void A_planner_chosen_on_the_second_group_keeps_that_group_and_asks_again()
        {
            using (var host = new Hosted())
            {
                host.Server.GiveTime("test", TimeSpan.FromHours(1));
                MainForm201 main = host.LogIn();
                // Selects the second plan group, so the checked plan comes from it.
                ClickLabel(host, host.Ui(() => Hosted.Get<List<Label>>(main, "planGroups")[1]));
                Check(host, "亚军3码", true);
                Hosted.WaitFor(() => Text(host).StartsWith("亚军3码\r\nPK10计划员一\r\n"));

                host.Ui(() => { Hosted.Get<Button>(main, "btPlanner").PerformClick(); return 0; });
                // The planner button replaces the group content of planPanel with the planner
                // list.
                Assert.IsType<UserControl_MainFrom_Planner201>(host.Ui(() => Hosted.Get<Panel>(main, "planPanel").Controls[0]));
                // The second button of the list picks the second planner; the text is then rebuilt
                // under that planner's name.
                host.Ui(() => { ((Button)Hosted.Get<Panel>(main, "planPanel").Controls[0].Controls[1]).PerformClick(); return 0; });
                Hosted.WaitFor(() => Text(host).StartsWith("亚军3码\r\nPK10计划员二\r\n"));
                // The panel returns to the second group, not the first.
                Assert.Equal("定位3码", host.Ui(() => Hosted.Get<Panel>(main, "planPanel").Controls[0].Name));
                Assert.Equal("PK10计划员二", host.Ui(() => Hosted.Get<Button>(main, "btPlanner").Text));
            }
        }

        [Fact]
        public void The_plan_text_is_copied_whole_or_as_selected()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                Check(host, "冠军5码", true);
                Hosted.WaitFor(() => Text(host) != "");
                TextBox text = host.Ui(() => Hosted.Get<TextBox>(main, "tbPlanData"));
                Label copy = host.Ui(() => Hosted.Get<Label>(main, "lbCopy"));
                host.Ui(() => { Hosted.Call(main, "LbCopy_Click", copy, EventArgs.Empty); return 0; });
                Assert.Equal(Text(host), host.Ui(() => Clipboard.GetText()));
                Assert.Equal("复制完成！", host.Ui(() => copy.Text));

                // The selection is cleared first, so any full selection afterwards comes from the
                // Ctrl+A handler.
                host.Ui(() => { text.Select(0, 0); Hosted.Call(main, "TbPlanData_KeyDown", text, new KeyEventArgs(Keys.Control | Keys.A)); return 0; });
                Assert.Equal(Text(host), host.Ui(() => text.SelectedText));
                host.Ui(() => { text.Select(0, 0); Hosted.Get<ToolStripMenuItem>(main, "selectAll").PerformClick(); return 0; });
                Assert.Equal(Text(host), host.Ui(() => text.SelectedText));
                host.Ui(() => { text.Select(0, 5); Hosted.Get<ToolStripMenuItem>(main, "copy").PerformClick(); return 0; });
                // Five characters from the start are the four of the plan name plus the "\r" of
                // its line break.
                Assert.Equal("冠军5码\r", host.Ui(() => Clipboard.GetText()));
            }
        }

        [Fact]
        public void With_the_sound_on_a_new_period_plays_the_tip_and_the_draw_still_shows()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                PictureBox music = host.Ui(() => Hosted.Get<PictureBox>(main, "cboxMusic"));
                // The click turns the new-period sound flag on.
                host.Ui(() => { Hosted.Call(main, "CboxMusic_Click", music, EventArgs.Empty); return 0; });
                Assert.True(host.Ui(() => Hosted.Get<bool>(main, "tipNewPlay")));
                string stage = host.Ui(() => Hosted.Get<Label>(main, "lbStage").Text);
                host.Server.Draw("pk10");
                Hosted.WaitFor(() => host.Ui(() => Hosted.Get<Label>(main, "lbStage").Text) != stage);
                // With the sound on, the new period still updates the stage without opening any
                // message box.
                Assert.Empty(Hosted.MessageBoxes());
            }
        }
    }
}
