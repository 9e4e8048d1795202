/*
 * Drive the logged-in plan window through three account actions (recharge, password change and a
 * duplicate login) by clicking on the program's UI thread and answering its message boxes through
 * Hosted. Each test holds its Hosted in a using block, so Dispose closes leftover boxes and
 * windows and stops the server even after a failed assertion.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using demo201;
using demo201.Control_From;
using Socket.DataPackRecive;
using Xunit;

namespace Tests
{
    public class AccountTests
    {
        [Fact]
        public void Recharge_opens_over_the_dark_layer_and_a_code_is_refused_with_the_server_message()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                // Later rather than Ui, because the click shows a modal dialog and does not return
                // until the dialog closes, so On would fail after 15 seconds.
                host.Later(() => Hosted.Get<Button>(main, "btRecharge").PerformClick());
                Recharge recharge = Hosted.Dialog<Recharge>();
                // The dark layer is a visible black form owned by main, so the dialog is expected
                // to open on top of it.
                Assert.Same(Hosted.DarkLayer(main), recharge.Owner);
                Hosted.On(recharge, new Action(() => Hosted.Get<TextBox>(recharge, "tbCode").Text = "ABCD-1234"));
                Hosted.Click(recharge, "充值");
                // Closing the box lets the dialog's click handler return; the refusal also leaves
                // the remaining-time text at the expired marker.
                Hosted.Dismiss("充值卡无效或已被使用！");
                Assert.Equal("已过期", SocketSollaLioApi.StrReTime);
                Hosted.On(recharge, new Action(recharge.Close));
                // Closing the dialog must take the dark layer away with it.
                Hosted.WaitFor(() => host.Ui(() => Hosted.DarkLayer(main) == null));
            }
        }

        [Fact]
        public void A_password_change_from_the_menu_takes_effect_at_the_next_login()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                // lbName_Click is not public, so it is invoked by reflection; the menu it opens is
                // a drop-down, which Popup finds.
                host.Ui(() => { Hosted.Call(main, "lbName_Click", Hosted.Get<Label>(main, "lbName"), EventArgs.Empty); return 0; });
                var menu = Hosted.Popup<UserControl_DrowDown_User>();
                host.Later(() => Hosted.Get<Button>(menu, "btChangePassword").PerformClick());
                ChangePassword change = Hosted.Dialog<ChangePassword>();
                Assert.Same(Hosted.DarkLayer(main), change.Owner);
                // The dialog stays open after a wrong old password, so the same instance is filled
                // and clicked twice.
                void Change(string old)
                {
                    Hosted.On(change, new Action(() =>
                    {
                        Hosted.Get<TextBox>(change, "tbOld").Text = old;
                        Hosted.Get<TextBox>(change, "tbNew").Text = "654321";
                    }));
                    Hosted.Click(change, "修改");
                }
                Change("bad");
                Hosted.Dismiss("旧密码错误");
                Change("123456");
                Hosted.Dismiss("密码修改成功！");
                Hosted.WaitFor(() => change.IsDisposed || !change.Visible);
                // Closing the plan window lets the program's Main return, which ends the UI
                // thread.
                host.Later(main.Close);
                Hosted.WaitFor(() => host.ProgramEnded);

                // Resets the static state as the Hosted constructor does, so Loaded waits for the
                // new window and not the closed one.
                MainFormBase.mainForm = null;
                MainFormBase.planData = new PlanData();
                host.StartProgram();
                host.Type("test", "123456");
                // The old password must now be refused, which shows the change reached the server.
                Hosted.Dismiss("账号或密码错误");
                host.Type("test", "654321");
                host.Loaded();
            }
        }

        [Fact]
        public void A_second_login_of_the_account_pushes_the_first_window_out_and_ends_it()
        {
            using (var host = new Hosted())
            {
                MainForm201 main = host.LogIn();
                // A second client logs in as the same account with one JSON line; ReceiveTimeout
                // keeps ReadLine from blocking for ever.
                using (var other = new TcpClient(ConfigurationManager.AppSettings["ServerHost"], host.Server.Port) { ReceiveTimeout = 15000 })
                {
                    var writer = new StreamWriter(other.GetStream()) { AutoFlush = true };
                    writer.WriteLine("{\"api\":\"login\",\"user\":\"test\",\"password\":\"123456\",\"softId\":\"201\"}");
                    Assert.Contains("\"version\"", new StreamReader(other.GetStream()).ReadLine());
                    Hosted.Dismiss("检测到重复登录，自动退出！");
                    Hosted.WaitFor(() => host.ProgramEnded);
                    Assert.True(main.IsDisposed);
                }
            }
        }
    }
}
