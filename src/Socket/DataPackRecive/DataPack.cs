using System;
using System.Collections.Generic;
using System.Linq;
using LishiwangLib;

namespace Socket.DataPackRecive
{
    /// <summary>
    /// The text of one plan.
    /// </summary>
    public class PlanResult
    {
        public string plan;
        public string planname;
    }

    /// <summary>
    /// One draw: its period and its numbers, "a,b,c".
    /// </summary>
    public class historyPlay
    {
        public string num;
        public string number;
    }

    /// <summary>
    /// The newest draw, with the seconds left to the next one.
    /// </summary>
    public class nextPlan : historyPlay
    {
        public int lefttime;
    }

    public class Softad
    {
        public string imgpath;
    }

    public class CustomerServiceQQ
    {
        public string title;
        public string qq;
        public string Qgroup;
        public string url;
    }

    public class LotteryId
    {
        public string Lottery_id;
        public string Lottery_name;
    }

    public class lotteryAndPlannerData
    {
        public string lotteryId;
        public PlannerAndPlan lotteryData;
    }

    /// <summary>
    /// A plan group: its title and its plan names.
    /// </summary>
    public class PlanGroup
    {
        public string title;
        public List<string> plan;
    }

    /// <summary>
    /// The texts of the checked plans, in the order they came; every change raises
    /// PlanDataChange.
    /// </summary>
    public class PlanData
    {
        private readonly List<PlanResult> plans = new List<PlanResult>();

        public event Action<PlanData> PlanDataChange;

        public void Add(PlanResult plan)
        {
            lock (plans)
            {
                plans.RemoveAll(i => i.planname == plan.planname);
                plans.Add(plan);
            }
            PlanDataChange?.Invoke(this);
        }

        public void Remove(string planname)
        {
            lock (plans)
            {
                plans.RemoveAll(i => i.planname == planname);
            }
            PlanDataChange?.Invoke(this);
        }

        public void SetAllPlan(List<PlanResult> all)
        {
            lock (plans)
            {
                plans.Clear();
                plans.AddRange(all);
            }
            PlanDataChange?.Invoke(this);
        }

        public void Clear()
        {
            SetAllPlan(new List<PlanResult>());
        }

        public string ToStringToView()
        {
            lock (plans)
            {
                return string.Concat(plans.Select(i => i.planname + "\r\n" + i.plan + "\r\n"));
            }
        }
    }
}
