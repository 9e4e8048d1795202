// Stand-in for the plan server that the client logs in to. It does the real work from data.json:
// accounts, lotteries with their planners and plan groups, draws made at each lottery's interval
// and pushed to the clients that watch that lottery, history, the ad, the customer-service QQ,
// the server configs, and each plan's text computed from that lottery's own draws. Every account
// starts expired, and the recharge api is a billing stand-in that refuses every code.
// Protocol: one JSON object a line; a reply carries the request's api.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlanServer
{
    public class Server
    {
        private class Account
        {
            public string user;
            public string password;
            public DateTime expire = DateTime.MinValue;
        }

        private class Lottery
        {
            public JObject config;
            public string id;
            public long nextNum;
            public DateTime nextDraw;
            public readonly List<int[]> draws = new List<int[]>();
            public Timer timer;
        }

        private class Session
        {
            public StreamWriter writer;
            public Account account;
            public string watch;
        }

        private readonly object sync = new object();
        private readonly JObject data;
        private readonly List<Account> accounts;
        private readonly List<Lottery> lotteries = new List<Lottery>();
        private readonly List<Session> sessions = new List<Session>();
        private readonly Random random = new Random();
        private TcpListener listener;

        public Server(string dataFile)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            accounts = data["accounts"].ToObject<List<Account>>();
            foreach (JObject config in data["lotteries"])
            {
                var lottery = new Lottery { config = config, id = (string)config["id"], nextNum = (long)config["first"] };
                for (int i = 0; i < 40; i++)
                {
                    AddDraw(lottery);
                }
                lotteries.Add(lottery);
            }
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            foreach (Lottery lottery in lotteries)
            {
                int interval = (int)lottery.config["interval"] * 1000;
                lottery.nextDraw = DateTime.Now.AddMilliseconds(interval);
                lottery.timer = new Timer(_ => Draw(lottery.id), null, interval, interval);
            }
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            lotteries.ForEach(i => i.timer?.Dispose());
            listener.Stop();
            lock (sync)
            {
                sessions.ForEach(i => i.writer.BaseStream.Close());
            }
        }

        /// <summary>
        /// Gives an account time. Only tests call this: no api and no start gives time.
        /// </summary>
        public void GiveTime(string user, TimeSpan time)
        {
            lock (sync)
            {
                accounts.First(i => i.user == user).expire = DateTime.Now + time;
            }
        }

        /// <summary>
        /// Makes the lottery's next draw and pushes it to the clients watching that lottery.
        /// </summary>
        public void Draw(string lotteryId)
        {
            lock (sync)
            {
                Lottery lottery = lotteries.First(i => i.id == lotteryId);
                AddDraw(lottery);
                lottery.nextDraw = DateTime.Now.AddSeconds((int)lottery.config["interval"]);
                var push = new JObject { ["api"] = "newPlay", ["push"] = true, ["data"] = NewPlay(lottery) };
                foreach (Session session in sessions.Where(i => i.watch == lotteryId))
                {
                    Send(session, push);
                }
            }
        }

        private void AddDraw(Lottery lottery)
        {
            JObject c = lottery.config;
            int min = (int)c["min"], max = (int)c["max"], balls = (int)c["balls"];
            int[] numbers = (bool)c["distinct"]
                ? Enumerable.Range(min, max - min + 1).OrderBy(i => random.Next()).Take(balls).ToArray()
                : Enumerable.Range(0, balls).Select(i => random.Next(min, max + 1)).ToArray();
            lottery.draws.Add(numbers);
            lottery.nextNum++;
        }

        private string Period(Lottery lottery, int index)
        {
            return (lottery.nextNum - lottery.draws.Count + index).ToString();
        }

        private JObject NewPlay(Lottery lottery)
        {
            int last = lottery.draws.Count - 1;
            return new JObject
            {
                ["num"] = Period(lottery, last),
                ["number"] = string.Join(",", lottery.draws[last]),
                ["lefttime"] = Math.Max(0, (int)(lottery.nextDraw - DateTime.Now).TotalSeconds)
            };
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            var session = new Session { writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true } };
            lock (sync)
            {
                sessions.Add(session);
            }
            try
            {
                var reader = new StreamReader(stream, Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    JObject request = JObject.Parse(line);
                    var reply = new JObject { ["api"] = request["api"] };
                    lock (sync)
                    {
                        try
                        {
                            Handle(session, request, reply);
                        }
                        catch (ApiError e)
                        {
                            reply["error"] = e.Message;
                        }
                        if ((string)request["api"] != "exitLogin")
                        {
                            Send(session, reply);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
            lock (sync)
            {
                sessions.Remove(session);
            }
            client.Close();
        }

        private class ApiError : Exception
        {
            public ApiError(string message) : base(message)
            {
            }
        }

        private static void Send(Session session, JObject message)
        {
            try
            {
                session.writer.WriteLine(message.ToString(Formatting.None));
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The client went away; its reading thread removes the session.
            }
        }

        private Lottery FindLottery(JObject request)
        {
            string id = (string)request["lotteryId"];
            return id == null ? lotteries[0] : lotteries.FirstOrDefault(i => i.id == id) ?? throw new ApiError("彩种不存在");
        }

        private Account LoggedIn(Session session)
        {
            return session.account ?? throw new ApiError("请先登录");
        }

        private void Handle(Session session, JObject request, JObject reply)
        {
            switch ((string)request["api"])
            {
                case "login":
                    string version = (string)data["versions"][(string)request["softId"] ?? ""] ?? throw new ApiError("软件编号错误");
                    Account account = accounts.FirstOrDefault(i => i.user == (string)request["user"] && i.password == (string)request["password"])
                        ?? throw new ApiError("账号或密码错误");
                    foreach (Session other in sessions.Where(i => i.account == account && i != session))
                    {
                        other.account = null;
                        Send(other, new JObject { ["api"] = "userDue" });
                    }
                    session.account = account;
                    reply["data"] = new JObject
                    {
                        ["user"] = account.user,
                        ["version"] = version,
                        ["seconds"] = Math.Max(0, (int)(account.expire - DateTime.Now).TotalSeconds),
                        ["configs"] = data["configs"]
                    };
                    break;
                case "exitLogin":
                    session.account = null;
                    session.watch = null;
                    break;
                case "changePasswork":
                    Account user = LoggedIn(session);
                    if (user.password != (string)request["oldPassword"])
                    {
                        throw new ApiError("旧密码错误");
                    }
                    if (string.IsNullOrEmpty((string)request["newPassword"]))
                    {
                        throw new ApiError("新密码不能为空");
                    }
                    user.password = (string)request["newPassword"];
                    break;
                case "rechargeCode":
                    LoggedIn(session);
                    throw new ApiError((string)data["rechargeMessage"]);
                case "getLotteryId":
                    reply["data"] = new JArray(lotteries.Select(i => new JObject { ["Lottery_id"] = i.id, ["Lottery_name"] = i.config["name"] }));
                    break;
                case "getPlanner":
                    reply["data"] = new JArray(lotteries.Select(i => new JObject
                    {
                        ["lotteryId"] = i.id,
                        ["lotteryData"] = new JObject { ["planer"] = i.config["planer"], ["planname"] = i.config["planname"] }
                    }));
                    break;
                case "getSoftAd":
                    reply["data"] = data["ad"];
                    break;
                case "getCustomerServiceQQ":
                    reply["data"] = data["customerServiceQQ"];
                    break;
                case "newPlay":
                    Lottery lottery = FindLottery(request);
                    if ((bool?)request["watch"] == true)
                    {
                        session.watch = lottery.id;
                    }
                    reply["data"] = NewPlay(lottery);
                    break;
                case "historyPlay":
                    Lottery history = FindLottery(request);
                    int count = Math.Min((int)data["history"], history.draws.Count);
                    reply["data"] = new JArray(Enumerable.Range(history.draws.Count - count, count).Reverse()
                        .Select(i => new JObject { ["num"] = Period(history, i), ["number"] = string.Join(",", history.draws[i]) }));
                    break;
                case "getPlanResult":
                    reply["all"] = request["all"];
                    reply["plans"] = request["plans"];
                    if (LoggedIn(session).expire <= DateTime.Now)
                    {
                        reply["expired"] = data["expiredMessage"];
                        break;
                    }
                    Lottery planLottery = FindLottery(request);
                    reply["data"] = new JArray(request["plans"].Select(i => new JObject
                    {
                        ["planname"] = i,
                        ["plan"] = PlanText(planLottery, (string)request["planner"], (string)i, int.Parse((string)request["num"]))
                    }));
                    break;
                default:
                    throw new ApiError("未知的请求");
            }
        }

        /// <summary>
        /// One line a period over the last num draws and the coming one. A plan predicts "size"
        /// numbers for its position: the ones that follow the position's number in the draw
        /// before, shifted by the planner's place in the list; it hits where the draw's number at
        /// that position is among them.
        /// </summary>
        private string PlanText(Lottery lottery, string planner, string plan, int num)
        {
            JObject c = lottery.config;
            int plannerIndex = c["planer"].Values<string>().ToList().IndexOf(planner);
            JToken group = c["planname"].FirstOrDefault(i => i["plan"].Values<string>().Contains(plan));
            if (plannerIndex < 0 || group == null)
            {
                throw new ApiError("计划不存在");
            }
            int position = group["plan"].Values<string>().ToList().IndexOf(plan) % (int)c["balls"];
            int size = (int)group["size"], min = (int)c["min"], range = (int)c["max"] - min + 1;
            var text = new StringBuilder();
            int first = Math.Max(1, lottery.draws.Count - num);
            for (int i = first; i <= lottery.draws.Count; i++)
            {
                int start = lottery.draws[i - 1][position] - min + 1 + plannerIndex;
                int[] guess = Enumerable.Range(0, size).Select(k => min + (start + k) % range).ToArray();
                text.Append(Period(lottery, i)).Append("期 ").Append(string.Join(" ", guess.Select(k => k.ToString("00"))));
                if (i == lottery.draws.Count)
                {
                    text.Append(" 等开\r\n");
                }
                else
                {
                    int actual = lottery.draws[i][position];
                    text.Append(" 开").Append(actual.ToString("00")).Append(guess.Contains(actual) ? " 中\r\n" : " 错\r\n");
                }
            }
            return planner + "\r\n" + text;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9201;
            var server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start(port);
            Console.WriteLine("plan server stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
