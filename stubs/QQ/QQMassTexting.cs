// Stand-in for the QQ desktop client, whose group chat windows the real program drives: each
// *.txt file in the folder that App.config names (QQGroupFolder) is one open group chat, and a
// message sent to a group is appended to its file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace QQMassTexting
{
    public static class QQGroupChat
    {
        private static string Folder => ConfigurationManager.AppSettings["QQGroupFolder"];

        /// <summary>
        /// The names of the open group chats.
        /// </summary>
        public static List<string> GetGroups()
        {
            if (!Directory.Exists(Folder))
            {
                return new List<string>();
            }
            return Directory.GetFiles(Folder, "*.txt").Select(Path.GetFileNameWithoutExtension).OrderBy(i => i).ToList();
        }

        public static void SendMessage(string group, string message)
        {
            File.AppendAllText(Path.Combine(Folder, group + ".txt"), message + Environment.NewLine);
        }
    }
}
