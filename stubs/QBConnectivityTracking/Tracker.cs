// Stand-in for the tracking service's client library (QBConnectivityTracking): Track does not send
// anything; it appends what it would send, one line a call, to QBConnectivityTracking.log in the
// temporary folder (TMPDIR, else /tmp), where a run can read it.
using System;
using System.IO;

namespace QBConnectivityTracking
{
    public class Tracker
    {
        public string ToolVersion;
        public string Result;
        public string CompetitorProduct;

        public static string LogFile
        {
            get { return Path.Combine(Path.GetTempPath(), "QBConnectivityTracking.log"); }
        }

        public void Track()
        {
            File.AppendAllText(LogFile, String.Format("ToolVersion={0}; Result={1}; CompetitorProduct={2}{3}",
                ToolVersion, Result, CompetitorProduct, Environment.NewLine));
        }
    }
}
