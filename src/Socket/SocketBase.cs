/*
 * One TCP connection that carries one compact JSON object per line, in UTF-8 without a BOM. Send
 * may be called from any thread and writes under a lock. A background thread started by Connect
 * parses each line and raises Received. The closed flag tells a deliberate Close apart from a lost
 * connection, and only a lost connection is reported through the nested MsgBox.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Socket
{
    /// <summary>
    /// One TCP connection to the plan server, one JSON object a line. Every line received is
    /// handed to Received on one background thread, in the order it arrives.
    /// </summary>
    public class SocketBase
    {
        public interface IMsgBox
        {
            void Show(string msg);

            void Show(string v1, string v2, string msg);
        }

        public static IMsgBox MsgBox;

        private TcpClient client;
        private StreamWriter writer;
        private bool closed;

        public event Action<JObject> Received;

        public void Connect(string host, int port)
        {
            client = new TcpClient(host, port);
            NetworkStream stream = client.GetStream();
            // With no BOM and with AutoFlush on, each WriteLine goes out at once as a bare line.
            writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
            var reader = new StreamReader(stream, Encoding.UTF8);
            // IsBackground lets the process exit while this thread is still waiting in ReadLine.
            new Thread(() => ReadLoop(reader)) { IsBackground = true }.Start();
        }

        private void ReadLoop(StreamReader reader)
        {
            string error = "";
            try
            {
                string line;
                // ReadLine returns null when the server ends the stream. A line that is not valid
                // JSON makes JObject.Parse throw, which also ends the loop, and its message is
                // kept.
                while ((line = reader.ReadLine()) != null)
                {
                    Received?.Invoke(JObject.Parse(line));
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            // After Close the read fails or ends, and closed suppresses the message. An orderly
            // end from the server does show the message, with an empty error text.
            if (!closed)
            {
                MsgBox?.Show("与服务器的连接已断开！", "socket", error);
            }
        }

        public void Send(JObject obj)
        {
            try
            {
                // The lock stops lines written from several threads from interleaving.
                lock (writer)
                {
                    writer.WriteLine(obj.ToString(Formatting.None));
                }
            }
            catch (Exception ex)
            {
                if (!closed)
                {
                    MsgBox?.Show("发送失败，与服务器的连接已断开！", "socket", ex.Message);
                }
            }
        }

        public void Close()
        {
            closed = true;
            client.Close();
        }
    }
}
