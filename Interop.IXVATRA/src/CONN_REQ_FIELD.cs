namespace IXVATRA
{
    /// <summary>
    /// The field that a connection requirement fills, as IConnectionRequirements.get_Field gives it.
    /// </summary>
    public enum CONN_REQ_FIELD
    {
    }
}
