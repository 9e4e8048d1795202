/*
 * Program entry point and message sinks. Main returns at once if the ProcessTest check fails.
 * Otherwise it registers the resource DLLs and installs the two message boxes that the socket
 * libraries report through, then runs the login form, showing a connection error if that form
 * throws SocketQuitException.
 */
using System;
using System.Windows.Forms;
using LoginInfo;
using Tools;

namespace demo201
{
    class MsgBox : Socket.SocketBase.IMsgBox
    {
        public void Show(string msg)
        {
            MessageBox.Show(msg);
            
        }

        /// <summary>
        /// v1 is shown unless v2 is "ad" or "version"; in those two cases nothing is displayed.
        /// </summary>
        public void Show(string v1, string v2, string msg)
        {
            if( v2 != "ad" && v2 != "version" )
            MessageBox.Show(v1);
        }
    }
    class MessBox:LishiwangLib.IMsgBox
    {
        public void Reset()
        {
            ServerExceptionCount = 0;
        }
        public bool Show(string msg)
        {
            MessageBox.Show(msg);
            
            return true;
        }
        int ServerExceptionCount = 0;
        /// <summary>
        /// Server exceptions from the listed calls are always shown. From other calls, the first
        /// four are counted silently; on the fifth the count is 4, so the exception is shown, and
        /// every later one is shown too, until Reset sets the count back to 0.
        /// </summary>
        public bool Show(Exception ex,string api)
        {
            if (ex is LishiwangLib.ServerException)
            {
                if (api == "login" || api == "register" || api == "changePasswork"||api == "rechargeCode"||
                    api == "scoreExDate"|| api == "amountExDate"||api == "returnIntegral"|| api == "buyRechangeCode"||api == "getPlanner")
                {
                    MessageBox.Show( ex.ToString());
                    
                }
                else
                {
                    if (ServerExceptionCount > 3)
                        MessageBox.Show(ex.ToString());
                    else
                        ServerExceptionCount++;
                }
            }
            else
            {
                MessageBox.Show(ex.ToString());
            }

            return true;
        }
    }
    static class Program
    {
        public static string SoftId = "201";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!ProcessTest.ProcessDoing())
            {
                return;
            }

            LoadResourceDll.LoadResourceDll.RegistDLL();
            // Both sinks are installed before Application.Run, so messages raised while logging in
            // go through them.
            Socket.SocketBase.MsgBox = new MsgBox();
            Socket.DataPackRecive.SocketSollaLioApi.MsgBox = new MessBox();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new Login.Login());
            }
            catch(Login.SocketQuitException)
            {
                MessageBox.Show("无法连接服务器， 请稍后再试！");
            }
            
        }
    }
}
