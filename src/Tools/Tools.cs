using System.Drawing;
using System.Windows.Forms;

namespace Tools
{
    public static class NewShadowWindowsForForm
    {
        /// <summary>
        /// Shows form as a dialog over a dark layer that covers owner, and removes the layer after.
        /// </summary>
        public static void NewShadowWindow(Form form, Form owner)
        {
            var darkLayer = new Form
            {
                Size = owner.Size,
                BackColor = Color.Black,
                Opacity = 0.5,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Location = owner.Location,
                ShowIcon = false,
                ShowInTaskbar = false
            };
            darkLayer.Show(owner);
            form.ShowInTaskbar = false;
            form.ShowDialog(darkLayer);
            darkLayer.Close();
        }
    }

    public static class SetControlFontForDpi
    {
        /// <summary>
        /// Scales the label's font to 96 dpi, as the window does with its own.
        /// </summary>
        public static void SetFont(ref Label label)
        {
            Font font = label.Font;
            label.Font = new Font(font.FontFamily, font.Size * 96.0f / label.CreateGraphics().DpiX, font.Style, font.Unit, font.GdiCharSet);
        }
    }
}
