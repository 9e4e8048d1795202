/*
 * Talks to the plan server over the one SocketBase connection that Connect opens. Send writes to
 * that connection directly, so Connect must come first. Each call sends a JSON request stamped
 * with its api name and the current lotteryId. Replies and pushes arrive on the connection's
 * reading thread in OnReceived, which updates the shared statics and raises the event for that
 * api. The periods and planner of the last full plan request are kept, so that a pushed draw
 * reloads the history and every checked plan by itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LishiwangLib;
using Login;
using Newtonsoft.Json.Linq;

namespace Socket.DataPackRecive
{
    /// <summary>
    /// The plan server's api. Each call sends one request; each reply or push raises its event on
    /// the receiving thread, in the order the server sent them. A reply that carries an error is
    /// raised as ServerException and reported through MsgBox with the api's name.
    /// </summary>
    public static class SocketSollaLioApi
    {
        /// <summary>
        /// Failures that happen while a reply is handled are reported here. While it is null, they
        /// are dropped with no trace.
        /// </summary>
        public static IMsgBox MsgBox;

        public static string Version;
        public static string UserName;
        /// <summary>
        /// This is stamped on every request, so setting it switches the lottery for all later
        /// calls, including the reloads that a push triggers.
        /// </summary>
        public static string lotteryId;
        public static string Planner;

        private static SocketBase socket;
        /// <summary>
        /// The local time at which the account runs out. It is reset from the server's seconds on
        /// login and on recharge.
        /// </summary>
        private static DateTime expire;
        private static DateTime nextDraw;
        /// <summary>
        /// The periods asked for by the last GetPlanResult. A pushed draw repeats that call with
        /// this value, and sends null if no such call has been made yet.
        /// </summary>
        private static string planNum;
        private static readonly List<string> checkPlans = new List<string>();

        public static event Action evnetUserDueHandle;
        public static event Action EventLoginCompletion;
        public static event Action EventChangePasswordCompletion;
        public static event Action EventRechargeCompletion;
        public static event Action<PlannerAndPlan> EventPlannerLoadComPletion;
        public static event Action<List<lotteryAndPlannerData>> EventPlannerLoadComPletion201;
        public static event Action<List<LotteryId>> EventLotteryIdLoadComPletion;
        public static event Action<List<historyPlay>> EventHistoryPlanLoadCompletion;
        public static event Action<nextPlan> EventNewLotteryLoadComPletion;
        public static event Action<List<PlanResult>, List<string>> EventPlanResultLoadComPletion;
        public static event Action<List<PlanResult>> EventAllPlanResultLoadComPletion;
        public static event Action<List<Softad>> EventSoftAdLoadComPlention;
        public static event Action<List<string>, string, bool> EventPlanResultUserExpired;
        public static event Action<CustomerServiceQQ> EventCustomerServiceQQLoadComPlention;

        /// <summary>
        /// 账号剩余时间
        /// </summary>
        public static string StrReTime
        {
            get
            {
                // Whole days, then the rest as hh:mm:ss. For example, 1 day 2 h 3 min 4 s left
                // gives 1天02:03:04, and no time left gives the expired text.
                TimeSpan left = expire - DateTime.Now;
                return left > TimeSpan.Zero ? left.Days + "天" + left.ToString(@"hh\:mm\:ss") : "已过期";
            }
        }

        /// <summary>
        /// 距离下次开奖的时间
        /// </summary>
        public static string NextPlanLeftTime
        {
            get
            {
                TimeSpan left = nextDraw - DateTime.Now;
                // A draw time in the past shows 00:00. The mm format drops hours, so 1 h 5 min
                // left shows as 05:00.
                return (left > TimeSpan.Zero ? left : TimeSpan.Zero).ToString(@"mm\:ss");
            }
        }

        public static void Connect(string host, int port)
        {
            // The old connection is closed only after the new one has connected. A failed connect
            // throws and leaves the old one in use. Once the old one is closed, its closed flag
            // keeps its ending quiet.
            var connection = new SocketBase();
            connection.Received += OnReceived;
            connection.Connect(host, port);
            socket?.Close();
            socket = connection;
        }

        private static void Send(string api, object fields = null)
        {
            // api and lotteryId are set after the fields, so they override any field of the same
            // name.
            JObject request = fields == null ? new JObject() : JObject.FromObject(fields);
            request["api"] = api;
            request["lotteryId"] = lotteryId;
            socket.Send(request);
        }

        public static void UserLogin(string user, string password)
        {
            Send("login", new { user, password, softId = demo201.Program.SoftId });
        }

        public static void ChangePassword(string oldPassword, string newPassword)
        {
            Send("changePasswork", new { oldPassword, newPassword });
        }

        public static void RechargeCode(string code)
        {
            Send("rechargeCode", new { code });
        }

        public static void GetLotteryId() => Send("getLotteryId");

        public static void GetPlanner() => Send("getPlanner");

        public static void GetSoftAd() => Send("getSoftAd");

        public static void GetCustomerServiceQQ() => Send("getCustomerServiceQQ");

        /// <summary>
        /// The newest draw; with watch the server also pushes this lottery's new draws from now on.
        /// </summary>
        public static void NewPlay(bool watch) => Send("newPlay", new { watch });

        public static void HistoryPlay() => Send("historyPlay");

        public static void GetHisToryPlanAndNewPlan(string num, string planner)
        {
            HistoryPlay();
            NewPlay(false);
            GetPlanResult(num, planner);
        }

        /// <summary>
        /// Every checked plan over num periods; the periods and planner are kept for the next draw.
        /// </summary>
        public static void GetPlanResult(string num, string planner)
        {
            // These are kept before sending, so that a later pushed draw repeats this request with
            // the same periods and planner.
            planNum = num;
            Planner = planner;
            Send("getPlanResult", new { num, planner, plans = CheckPlans(), all = true });
        }

        public static void GetOnePlanResult(string num, string planner, string plan)
        {
            lock (checkPlans)
            {
                // A plan added twice is listed twice, and each call to RemoveCheckPlan takes out
                // one copy.
                checkPlans.Add(plan);
            }
            // With all = false the reply goes to EventPlanResultLoadComPletion, together with the
            // reply's plans list. The reply to the full request goes to
            // EventAllPlanResultLoadComPletion instead.
            Send("getPlanResult", new { num, planner, plans = new[] { plan }, all = false });
        }

        public static void RemoveCheckPlan(string plan)
        {
            lock (checkPlans)
            {
                checkPlans.Remove(plan);
            }
        }

        public static void RemoveCheckPlanAll()
        {
            lock (checkPlans)
            {
                checkPlans.Clear();
            }
        }

        /// <summary>
        /// The checked plans; the UI thread changes them while the receiving thread reads them.
        /// </summary>
        private static List<string> CheckPlans()
        {
            lock (checkPlans)
            {
                return checkPlans.ToList();
            }
        }

        public static void ExitLogin()
        {
            // Close sets the closed flag, so the reading thread ends without the disconnect
            // message.
            Send("exitLogin");
            socket.Close();
        }

        private static void OnReceived(JObject reply)
        {
            // The api name is read before the try, so any failure, including a missing data field,
            // is reported with this api's name.
            string api = (string)reply["api"];
            try
            {
                // A refused request raises no event and changes no state. For instance, a failed
                // login leaves UserName and expire as they were.
                if (reply["error"] != null)
                {
                    throw new ServerException((string)reply["error"]);
                }
                JToken data = reply["data"];
                switch (api)
                {
                    case "login":
                        UserName = (string)data["user"];
                        Version = (string)data["version"];
                        // The seconds count from when the reply is handled, so 3600 sets expire to
                        // one hour from now.
                        expire = DateTime.Now.AddSeconds((double)data["seconds"]);
                        UserConfig.ServerConfigs = data["configs"].ToObject<List<ServerConfig>>();
                        EventLoginCompletion?.Invoke();
                        break;
                    case "userDue":
                        evnetUserDueHandle?.Invoke();
                        break;
                    case "changePasswork":
                        EventChangePasswordCompletion?.Invoke();
                        break;
                    case "rechargeCode":
                        expire = DateTime.Now.AddSeconds((double)data["seconds"]);
                        EventRechargeCompletion?.Invoke();
                        break;
                    case "getLotteryId":
                        EventLotteryIdLoadComPletion?.Invoke(data.ToObject<List<LotteryId>>());
                        break;
                    case "getPlanner":
                        // The 201 event gets the planners of every lottery. The other event gets
                        // only those of the current lotteryId, or null when no entry matches.
                        var planners = data.ToObject<List<lotteryAndPlannerData>>();
                        EventPlannerLoadComPletion201?.Invoke(planners);
                        EventPlannerLoadComPletion?.Invoke(planners.FirstOrDefault(i => i.lotteryId == lotteryId)?.lotteryData);
                        break;
                    case "historyPlay":
                        EventHistoryPlanLoadCompletion?.Invoke(data.ToObject<List<historyPlay>>());
                        break;
                    case "newPlay":
                        var play = data.ToObject<nextPlan>();
                        // A lefttime of 90 makes NextPlanLeftTime read 01:30 at once and then
                        // count down.
                        nextDraw = DateTime.Now.AddSeconds(play.lefttime);
                        EventNewLotteryLoadComPletion?.Invoke(play);
                        // Only a push carries push true. A plain newPlay reply, such as the one
                        // GetHisToryPlanAndNewPlan asks for, reloads nothing, so the reload does
                        // not repeat itself.
                        if ((bool?)reply["push"] == true)
                        {
                            HistoryPlay();
                            GetPlanResult(planNum, Planner);
                        }
                        break;
                    case "getPlanResult":
                        bool all = (bool)reply["all"];
                        // For an expired account, the current checked plans and the server's
                        // message are passed on instead of any plan text. The all value tells
                        // which request the reply answers.
                        if (reply["expired"] != null)
                        {
                            EventPlanResultUserExpired?.Invoke(CheckPlans(), (string)reply["expired"], all);
                        }
                        else if (all)
                        {
                            EventAllPlanResultLoadComPletion?.Invoke(data.ToObject<List<PlanResult>>());
                        }
                        else
                        {
                            EventPlanResultLoadComPletion?.Invoke(data.ToObject<List<PlanResult>>(), reply["plans"].ToObject<List<string>>());
                        }
                        break;
                    case "getSoftAd":
                        EventSoftAdLoadComPlention?.Invoke(data.ToObject<List<Softad>>());
                        break;
                    case "getCustomerServiceQQ":
                        EventCustomerServiceQQLoadComPlention?.Invoke(data.ToObject<CustomerServiceQQ>());
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by event handlers also land here. So neither a bad reply nor a
                // failing handler ends SocketBase's reading loop.
                MsgBox?.Show(ex, api);
            }
        }
    }
}
