/*
 * A panel named after a plan group that lays out one check box for each plan name in a grid,
 * filled row by row. Ticking or unticking a box is reported with the box's text, which is the plan
 * name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Socket.DataPackRecive;

namespace demo201.Control_From
{
    /// <summary>
    /// One check box per plan of a plan group; checking reports EventSelectPlan, unchecking
    /// EventCancelPlan, each with the plan's name.
    /// </summary>
    public class UserControl_MainFrom_Plan201 : UserControl
    {
        private readonly int btWidth = 116;

        private readonly int btHeigth = 36;

        public event Action<string> EventSelectPlan;

        public event Action<string> EventCancelPlan;

        public UserControl_MainFrom_Plan201(PlanGroup planGroup)
        {
            Name = planGroup.title;
            BackColor = Color.White;
            Size = new Size(487, 386);
            // Integer division fits 487 / 116 = 4 columns in a row. So the fifth plan, index 4,
            // starts the second row at x = 10, y = 10 + 37 = 47.
            int widthrBranch = Size.Width / btWidth;
            foreach (string plan in planGroup.plan)
            {
                int i = Controls.Count;
                var box = new CheckBox
                {
                    Location = new Point(10 + (i % widthrBranch) * (btWidth + 1), 10 + (i / widthrBranch) * (btHeigth + 1)),
                    Size = new Size(btWidth, btHeigth),
                    Font = new Font("微软雅黑", 10.5F),
                    Text = plan
                };
                box.CheckedChanged += Box_CheckedChanged;
                Controls.Add(box);
            }
        }

        private void Box_CheckedChanged(object sender, EventArgs e)
        {
            var box = (CheckBox)sender;
            // CheckedChanged also fires when code sets Checked, so a change made in code is
            // reported just like a click.
            if (box.Checked)
            {
                EventSelectPlan?.Invoke(box.Text);
            }
            else
            {
                EventCancelPlan?.Invoke(box.Text);
            }
        }
    }
}
