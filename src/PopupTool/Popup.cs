using System;
using System.Windows.Forms;

namespace PopupTool
{
    /// <summary>
    /// A drop-down that hosts one control.
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            Padding = Padding.Empty;
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            // Mono's finalizer of the host disposes the hosted control off the UI thread, which
            // crashes the program, so the host is kept out of finalization.
            GC.SuppressFinalize(host);
            Items.Add(host);
        }

        /// <summary>
        /// Shows the drop-down under control.
        /// </summary>
        public void Show(Control control)
        {
            Show(control, 0, control.Height);
        }
    }
}
