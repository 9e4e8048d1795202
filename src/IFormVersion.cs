using System;

namespace demo201
{
    /// <summary>
    /// Shared contract for plan windows; SetLotteryNum takes the current draw results.
    /// </summary>
    interface IFormVersion
    {
        /// <summary>
        /// 返回计划名称。
        /// </summary>
        string GetFromName();

        /// <summary>
        /// 设置当前的开奖结果
        /// </summary>
        void SetLotteryNum(String[] point);


        /// <summary>
        /// 显示计划界面，并同步控件
        /// </summary>
        void Show();
    }
}
