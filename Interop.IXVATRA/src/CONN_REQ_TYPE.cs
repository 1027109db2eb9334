namespace IXVATRA
{
    /// <summary>
    /// The kind of a connection requirement, as IConnectionRequirements.get_type gives it.
    /// </summary>
    public enum CONN_REQ_TYPE
    {
    }
}
