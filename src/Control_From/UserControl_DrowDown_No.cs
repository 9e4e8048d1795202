/*
 * A white drop-down panel with one borderless button for each fixed period count, stacked 30
 * pixels apart. A click raises eventThisCheck with the bare count, without the suffix shown on the
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace demo201.Control_From
{
    /// <summary>
    /// The numbers of periods a plan can be shown over; the choice is reported through
    /// eventThisCheck.
    /// </summary>
    public class UserControl_DrowDown_No : UserControl
    {
        private readonly string[] nos = { "1", "3", "5", "10", "20" };

        public event Action<string> eventThisCheck;

        public UserControl_DrowDown_No()
        {
            BackColor = Color.White;
            // The height is 30 for each button plus 4. With the five counts this gives 154, which
            // leaves 2 pixels above the first button and 2 below the last.
            Size = new Size(140, nos.Length * 30 + 4);
            foreach (string no in nos)
            {
                var bt = new Button
                {
                    FlatStyle = FlatStyle.Flat,
                    Location = new Point(0, 2 + Controls.Count * 30),
                    Size = new Size(140, 30),
                    Font = new Font("微软雅黑", 10.5F),
                    Text = no + "期"
                };
                bt.FlatAppearance.BorderSize = 0;
                bt.Click += (s, e) => eventThisCheck?.Invoke(no);
                Controls.Add(bt);
            }
        }
    }
}
