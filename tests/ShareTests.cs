/*
 * Drives the QQ group push from end to end, with a hosted server and the real forms. Each text
 * file in the configured folder becomes a group. The test ticks one plan and opens the share
 * dialog, which sits over a dark layer on the main form. It starts pushing to one of two groups
 * and draws a new period. It then checks that only the ticked group's file gets that period's
 * plan, and that nothing more is written after pushing stops.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using demo201;
using ShareQQ;
using Xunit;

namespace Tests
{
    public class ShareTests
    {
        [Fact]
        public void While_pushing_each_new_period_plan_goes_to_the_ticked_groups_only()
        {
            // The folder is rebuilt so that only the two files below exist as groups.
            string folder = ConfigurationManager.AppSettings["QQGroupFolder"];
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            string ticked = Path.Combine(folder, "群A.txt"), other = Path.Combine(folder, "群B.txt");
            File.WriteAllText(ticked, "");
            File.WriteAllText(other, "");
            using (var host = new Hosted())
            {
                host.Server.GiveTime("test", TimeSpan.FromHours(1));
                MainForm201 main = host.LogIn();
                // Ticking the first plan's checkbox fills tbPlanData, which the next line waits
                // for.
                host.Ui(() => Hosted.Get<Panel>(main, "planPanel").Controls[0].Controls.OfType<CheckBox>().First().Checked = true);
                Hosted.WaitFor(() => host.Ui(() => Hosted.Get<TextBox>(main, "tbPlanData").Text) != "");
                // The click is queued, not run through Ui, because it opens the dialog fetched on
                // the next line.
                host.Later(() => Hosted.Get<Button>(main, "btShareQQ").PerformClick());
                ShareToQQ share = Hosted.Dialog<ShareToQQ>();
                Assert.Same(Hosted.DarkLayer(main), share.Owner);
                CheckedListBox groups = Hosted.Get<CheckedListBox>(share, "clbGroups");
                // Group names are the file names without ".txt".
                Assert.Equal(new[] { "群A", "群B" }, (string[])Hosted.On(share, new Func<string[]>(() => groups.Items.Cast<string>().ToArray())));
                Hosted.On(share, new Action(() => groups.SetItemChecked(0, true)));
                Hosted.Click(share, "开始推送");
                Assert.True(host.Ui(() => main.QQPushing && Hosted.Get<Label>(main, "lbPushiing").Visible));

                // The expected period is the current plan number plus one, so "730" gives "731".
                string period = (long.Parse(MainFormBase.planNo) + 1).ToString();
                host.Server.Draw("pk10");
                Hosted.WaitFor(() => File.ReadAllText(ticked).Contains("第" + period + "期"));
                Assert.Contains("计划员：PK10计划员一\r\n冠军5码\r\nPK10计划员一\r\n", File.ReadAllText(ticked));
                // After the first "第731", the text "731期 " must appear again.
                Assert.Contains(period + "期 ", File.ReadAllText(ticked).Split(new[] { "第" + period }, StringSplitOptions.None)[1]);
                // The unticked group gets nothing.
                Assert.Equal("", File.ReadAllText(other));

                Hosted.Click(share, "停止推送");
                Assert.False(host.Ui(() => main.QQPushing || Hosted.Get<Label>(main, "lbPushiing").Visible));
                string pushed = File.ReadAllText(ticked);
                host.Server.Draw("pk10");
                // Waiting for lbStage to move on shows the draw was handled before the file is
                // compared.
                Hosted.WaitFor(() => host.Ui(() => Hosted.Get<Label>(main, "lbStage").Text) == "第" + (long.Parse(period) + 1) + "期");
                Assert.Equal(pushed, File.ReadAllText(ticked));
                Hosted.On(share, new Action(share.Close));
                // Closing the dialog must remove the dark layer from the main form.
                Hosted.WaitFor(() => host.Ui(() => Hosted.DarkLayer(main) == null));
            }
        }

        [Fact]
        public void The_read_me_button_shows_the_server_text()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                host.Later(() => Hosted.Get<Button>(main, "btReadMePushGroup").PerformClick());
                // The full instruction text must show unchanged.
                Hosted.Dismiss("自动群发：先打开要推送的QQ群聊天窗口，在群列表中勾选，点开始推送；每开一期新号码，当期的计划会自动发到勾选的群里。");
            }
        }
    }
}
