/*
 * Check the start and login path: no server, a refused password, a successful login that fills the
 * plan window and then takes a pushed draw, and closing. The assembly attribute turns off xUnit's
 * parallel runs for the whole assembly. All test classes need this because they share the
 * configured server port, the static MainFormBase fields and Hosted's static failure field.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using demo201;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void Without_a_server_the_start_says_it_cannot_connect()
        {
            using (var host = new Hosted())
            {
                // Stopped before StartProgram, so the program's first connection finds no
                // listener.
                host.Server.Stop();
                host.StartProgram();
                Hosted.Dismiss("无法连接服务器， 请稍后再试！");
                // After its box is closed, the program ends by itself.
                Hosted.WaitFor(() => host.ProgramEnded);
            }
        }

        [Fact]
        public void A_wrong_password_shows_the_server_message_and_stays_on_the_login_window()
        {
            using (var host = new Hosted())
            {
                host.StartProgram();
                host.Type("test", "wrong");
                Hosted.Dismiss("账号或密码错误");
                // No plan window is registered in MainFormBase.mainForm, and the login form is
                // still shown.
                Assert.Null(host.Main);
                Assert.True(host.Ui(() => host.Login.Visible));
            }
        }

        [Fact]
        public void Login_opens_the_plan_window_with_its_draws_and_a_new_draw_arrives_by_itself()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                // The account has no time unless GiveTime is called, so the remaining-use label
                // settles on the expired text.
                Hosted.WaitFor(() => host.Ui(() => Hosted.Get<Label>(main, "lbLeftUseTime").Text) == "已过期");
                Assert.False(host.Ui(() => host.Login.Visible));
                Assert.Equal("PK10时时彩快三通用计划软件V2.0.1", host.Ui(() => Hosted.Get<Label>(main, "lbTap").Text));
                Assert.Equal("test", host.Ui(() => Hosted.Get<Label>(main, "lbName").Text));
                // The countdown to the next draw must be under a minute: "00:37" matches, but
                // "01:05" or "00:60" does not.
                Assert.Matches(@"^00:[0-5]\d$", host.Ui(() => Hosted.Get<Label>(main, "lbLeftTime").Text));
                Assert.Equal("北京PK10", host.Ui(() => Hosted.Get<Button>(main, "btLottery").Text));
                Assert.Equal("PK10计划员一", host.Ui(() => Hosted.Get<Button>(main, "btPlanner").Text));
                Assert.Equal(new[] { "定位5码", "定位3码" }, host.Ui(() => Hosted.Get<System.Collections.Generic.List<Label>>(main, "planGroups").Select(i => i.Text).ToArray()));
                Assert.Equal("客服QQ：800000001", host.Ui(() => Hosted.Get<Label>(main, "LbQQ").Text));
                Assert.Equal("https://qm.qq.com/", host.Ui(() => Hosted.Get<LinkLabel>(main, "llabQGroup").Links[0].LinkData));

                // Returns the stage label, the newest history period, its draw text and the draw
                // labels joined. PadLeft turns "7" into "07", and the trailing space lets the
                // joined text equal the history's draw text.
                string[] Newest() => host.Ui(() =>
                {
                    ListViewItem first = Hosted.Get<ListView>(main, "lvHistory").Items[0];
                    return new[] { Hosted.Get<Label>(main, "lbStage").Text, first.Text, first.SubItems[1].Text, string.Join(" ", main.allLable.Select(i => i.Text.PadLeft(2, '0'))) + " " };
                });
                string[] before = Newest();
                Assert.Equal("第" + before[1] + "期", before[0]);
                Assert.Equal(before[2], before[3]);
                // The history holds 20 rows.
                Assert.Equal(20, host.Ui(() => Hosted.Get<ListView>(main, "lvHistory").Items.Count));

                host.Server.Draw("pk10");
                // The pushed draw must become the top row one period later, e.g. 1000 becomes
                // 1001.
                Hosted.WaitFor(() => Newest()[1] == (long.Parse(before[1]) + 1).ToString());
                string[] after = Newest();
                Assert.Equal("第" + after[1] + "期", after[0]);
                Assert.Equal(after[2], after[3]);
                // The previous newest period moves down to the second row.
                Assert.Equal(before[1], host.Ui(() => Hosted.Get<ListView>(main, "lvHistory").Items[1].Text));
            }
        }

        [Fact]
        public void Close_logs_out_and_ends_the_program()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                // Later, so the test does not block on the click; Dispose still checks that the
                // click returned.
                host.Later(() => Hosted.Get<Button>(main, "btClose").PerformClick());
                Hosted.WaitFor(() => host.ProgramEnded);
            }
        }
    }
}
