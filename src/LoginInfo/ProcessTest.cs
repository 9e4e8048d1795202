using System.Diagnostics;
using System.Windows.Forms;

namespace LoginInfo
{
    public static class ProcessTest
    {
        /// <summary>
        /// False, after a message, where another copy of the program runs.
        /// </summary>
        public static bool ProcessDoing()
        {
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("程序已经在运行！");
                return false;
            }
            return true;
        }
    }
}
