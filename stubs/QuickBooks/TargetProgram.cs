// Stand-in for the target accounting program (a host that is not rebuilt here), as the ProgID
// QuickBooks.Application creates it for a running instance (stubs/QBInstanceFinder). UpdateCompany
// brings a company file up to date: here it only needs the file to exist.
using System.IO;
using System.Runtime.InteropServices;

namespace TargetProgramStandIn
{
    [ProgId("QuickBooks.Application")]
    public class TargetProgram : QuickBooks.Application
    {
        public bool UpdateCompany(string companyFile, string userName, string password)
        {
            return File.Exists(companyFile);
        }
    }
}
