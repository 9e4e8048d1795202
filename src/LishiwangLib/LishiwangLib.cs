using System;
using System.Collections.Generic;
using Socket.DataPackRecive;

namespace LishiwangLib
{
    /// <summary>
    /// Reports what the api calls raise: a server's error message as ServerException, with the
    /// api's name, or any other exception.
    /// </summary>
    public interface IMsgBox
    {
        void Reset();
        bool Show(string msg);
        bool Show(Exception ex, string api);
    }

    /// <summary>
    /// The error message of a server reply; shown as the message alone.
    /// </summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message)
        {
        }

        public override string ToString()
        {
            return Message;
        }
    }

    /// <summary>
    /// One lottery's planners and plan groups.
    /// </summary>
    public class PlannerAndPlan
    {
        public string[] planer;
        public List<PlanGroup> planname;
    }
}
