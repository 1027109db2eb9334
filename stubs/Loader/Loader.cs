// Stand-in for the OA accounting program (a host that is not rebuilt here), answering
// OAEngineConnect.InstantiateLoader's load of the assembly "Loader". A company file is a text file
// of key=value lines; the stand-in reads two of them:
//   MajorVersion=3      the database version of the company
//   Sku=BASIC           the edition: BASIC is the Express edition, anything else a full one
using System;
using System.IO;

namespace Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader
{
    public class Loader : ILoader
    {
        public ISbaObjects GetSbaObjects(string companyFile)
        {
            return new CompanyObjects(companyFile);
        }

        private class CompanyObjects : ISbaObjects, ISmallBusinessInstanceV2, IVersionInfo
        {
            private readonly int majorVersion;
            private readonly string sku;

            public CompanyObjects(string companyFile)
            {
                string version = null;
                foreach (string line in File.ReadAllLines(companyFile))
                {
                    int equals = line.IndexOf('=');
                    if (equals < 0)
                    {
                        continue;
                    }
                    string key = line.Substring(0, equals).Trim();
                    if (key.Equals("MajorVersion", StringComparison.OrdinalIgnoreCase))
                    {
                        version = line.Substring(equals + 1).Trim();
                    }
                    else if (key.Equals("Sku", StringComparison.OrdinalIgnoreCase))
                    {
                        sku = line.Substring(equals + 1).Trim();
                    }
                }
                if (version == null || sku == null || !int.TryParse(version, out majorVersion))
                {
                    throw new InvalidDataException(companyFile + " is not a company file: it needs MajorVersion= and Sku= lines");
                }
            }

            public object SmallBusinessInstance { get { return this; } }
            public string Sku { get { return sku; } }
            public int MajorVersion { get { return majorVersion; } }

            public IVersionInfo GetDatabaseVersionInformation()
            {
                return this;
            }

            public void LogOff()
            {
            }
        }
    }
}
