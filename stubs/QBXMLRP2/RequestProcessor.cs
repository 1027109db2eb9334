// Stand-in for the target program's SDK request processor (a host that is not rebuilt here),
// created by the ProgID QBXMLRP2.RequestProcessor. A connection is opened, then a session on a
// company file: a file that exists gives a ticket, any other fails. OpenSessions counts the
// sessions that are begun and not yet ended, in this process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace QBXMLRP2
{
    [ProgId("QBXMLRP2.RequestProcessor")]
    public class RequestProcessor
    {
        private static readonly HashSet<string> sessions = new HashSet<string>();
        private bool connected;

        public static int OpenSessions
        {
            get { lock (sessions) { return sessions.Count; } }
        }

        public void OpenConnection(string appID, string appName)
        {
            connected = true;
        }

        public string BeginSession(string qbFile, int openMode)
        {
            if (!connected)
            {
                throw new COMException("No connection is open");
            }
            if (!File.Exists(qbFile))
            {
                throw new COMException("Could not open the company file: " + qbFile);
            }
            string ticket = Guid.NewGuid().ToString();
            lock (sessions) { sessions.Add(ticket); }
            return ticket;
        }

        public void EndSession(string ticket)
        {
            lock (sessions)
            {
                if (!sessions.Remove(ticket))
                {
                    throw new COMException("No session has the ticket " + ticket);
                }
            }
        }

        public void CloseConnection()
        {
            connected = false;
        }
    }
}
