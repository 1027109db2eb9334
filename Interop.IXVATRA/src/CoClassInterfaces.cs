namespace IXVATRA
{
    // The coclass interfaces that the *Class types and the I* interfaces of this library name, in
    // the plainest form that their uses need: a caller reaches the members through the matching
    // I* interface (IProject for Project, ISharedExpressionContext for SharedExpressionContext).

    public interface Annotations { }
    public interface Conversion { }
    public interface ConversionStep { }
    public interface Engine { }
    public interface FilterExpressions { }
    public interface LogManager { }
    public interface Macros { }
    public interface MapExpressions { }
    public interface message { }
    public interface OptionAllowableValues { }
    public interface Predecessors { }
    public interface Project { }
    public interface QueueSession { }
    public interface QueueSessions { }
    public interface ResMgrSession { }
    public interface Result { }
    public interface SampleInfo { }
    public interface Sessions { }
    public interface SharedExpressionContext { }
    public interface Source { }
    public interface Target { }
    public interface Variables { }
}
