// Replacement for the interfaces of the OA accounting program's SDK that OAEngineConnect compiles
// against: only the members that it calls. stubs/Loader answers them.
namespace Microsoft.BusinessSolutions.SmallBusinessAccounting
{
    public interface IVersionInfo
    {
        int MajorVersion { get; }
    }

    public interface ISmallBusinessInstanceV2
    {
        string Sku { get; }
        IVersionInfo GetDatabaseVersionInformation();
        void LogOff();
    }

    public interface ISbaObjects
    {
        object SmallBusinessInstance { get; }
    }
}

namespace Microsoft.BusinessSolutions.SmallBusinessAccounting.Loader
{
    public interface ILoader
    {
        ISbaObjects GetSbaObjects(string companyFile);
    }
}
