/*
 * Checks three behaviours: when an error-reporting box shows or stays silent, the dialog shown
 * after a lost connection, and how PlanData orders and replaces plans. The error box is only
 * reachable through IMsgBox, and its reports run on a second thread while the test thread
 * dismisses the boxes it expects to see. The PlanData test records the view text after each
 * change, so the list traces every step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using demo201;
using LishiwangLib;
using Socket.DataPackRecive;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        [Fact]
        public void Other_server_errors_stay_silent_four_times_then_show_until_reset_and_account_errors_always_show()
        {
            // MessBox is made by reflection from the assembly that holds MainFormBase.
            var box = (IMsgBox)Activator.CreateInstance(typeof(MainFormBase).Assembly.GetType("demo201.MessBox"));
            // Reports run on their own thread, leaving the test thread free to dismiss each
            // expected box.
            var reporter = new Thread(() =>
            {
                for (int i = 1; i <= 4; i++)
                {
                    box.Show(new ServerException("silent " + i), "historyPlay");
                }
                // This fifth error from the same source is the first one that should show.
                box.Show(new ServerException("shown"), "historyPlay");
                box.Reset();
                // After Reset the count starts again, so this error stays silent.
                box.Show(new ServerException("silent again"), "historyPlay");
                // An account error shows at once, whatever the count is.
                box.Show(new ServerException("账号或密码错误"), "login");
            });
            reporter.Start();
            Hosted.Dismiss("shown");
            Hosted.Dismiss("账号或密码错误");
            // If a silent error had shown, its box would stay open and this join would fail after
            // 10 seconds.
            Assert.True(reporter.Join(10000));
        }

        [Fact]
        public void A_lost_connection_is_reported()
        {
            using (var host = new Hosted())
            {
                host.LogIn();
                host.Server.Stop();
                Hosted.Dismiss("与服务器的连接已断开！");
            }
        }

        [Fact]
        public void Plan_data_keeps_one_text_a_plan_in_the_order_they_came()
        {
            var data = new PlanData();
            var views = new List<string>();
            // The view text is recorded after every change.
            data.PlanDataChange += i => views.Add(i.ToStringToView());
            data.Add(new PlanResult { planname = "a", plan = "1" });
            data.Add(new PlanResult { planname = "b", plan = "2" });
            // Adding "a" again drops its old text and puts the new one last, giving "b 2, a 3".
            data.Add(new PlanResult { planname = "a", plan = "3" });
            data.Remove("b");
            // SetAllPlan replaces every plan, so "a" is gone.
            data.SetAllPlan(new List<PlanResult> { new PlanResult { planname = "c", plan = "4" } });
            data.Clear();
            Assert.Equal(new[] { "a\r\n1\r\n", "a\r\n1\r\nb\r\n2\r\n", "b\r\n2\r\na\r\n3\r\n", "a\r\n3\r\n", "c\r\n4\r\n", "" }, views);
        }
    }
}
