/*
 * A white drop-down list of the given lotteries, with one borderless button for each, in list
 * order. It is built only through GetControl, because the constructor is private. A click passes
 * the lottery's id, not the name shown on the button, to CheckLottery, which raises
 * eventLotteryCheck.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Socket.DataPackRecive;

namespace demo201.Control_From
{
    /// <summary>
    /// One button per lottery; the chosen lottery's id is reported through eventLotteryCheck.
    /// </summary>
    public class UserControl_DrowDown_lottery201 : UserControl
    {
        public event Action<string> eventLotteryCheck;

        private UserControl_DrowDown_lottery201(List<LotteryId> lotterys)
        {
            BackColor = Color.White;
            // The height is 30 for each lottery plus 4, so an empty list gives a 4-pixel panel
            // with no buttons.
            Size = new Size(160, lotterys.Count * 30 + 4);
            foreach (var item in lotterys)
            {
                var bt = new Button
                {
                    FlatStyle = FlatStyle.Flat,
                    Location = new Point(0, 2 + Controls.Count * 30),
                    Size = new Size(160, 30),
                    Font = new Font("微软雅黑", 10.5F),
                    Text = item.Lottery_name
                };
                bt.FlatAppearance.BorderSize = 0;
                bt.Click += (s, e) => CheckLottery(item.Lottery_id);
                Controls.Add(bt);
            }
        }

        public static UserControl_DrowDown_lottery201 GetControl(List<LotteryId> lotterys)
        {
            return new UserControl_DrowDown_lottery201(lotterys);
        }

        /// <summary>
        /// 选中彩种
        /// </summary>
        public void CheckLottery(string lotteryId)
        {
            // CheckLottery is public, so code can select a lottery just as a click does. When no
            // handler is attached, nothing happens.
            eventLotteryCheck?.Invoke(lotteryId);
        }
    }
}
