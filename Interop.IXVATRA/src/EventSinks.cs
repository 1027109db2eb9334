namespace IXVATRA
{
    using System.Runtime.InteropServices;

    // The event side of the project and conversion listeners, as far as the two event providers
    // use it.

    public interface IProjectListener_Event { }

    public interface IConversionListener_Event { }

    [ComVisible(false)]
    public delegate void IProjectListener_ProjectProgressEventHandler();

    [ComVisible(false)]
    public delegate void IProjectListener_OnProjectErrorEventHandler();

    [ComVisible(false)]
    public delegate void IProjectListener_ProjectStatusEventHandler();

    [ComVisible(false)]
    public delegate void IProjectListener_ProjectStepResultEventHandler();

    /// <summary>
    /// One subscription of a project event: the Advise cookie and the handler.
    /// </summary>
    internal sealed class IProjectListener_SinkHelper
    {
        public int m_dwCookie;
        public IProjectListener_ProjectProgressEventHandler m_ProjectProgressDelegate;
        public IProjectListener_OnProjectErrorEventHandler m_OnProjectErrorDelegate;
        public IProjectListener_ProjectStatusEventHandler m_ProjectStatusDelegate;
        public IProjectListener_ProjectStepResultEventHandler m_ProjectStepResultDelegate;
    }

    /// <summary>
    /// One subscription of a conversion event: the Advise cookie and the handler.
    /// </summary>
    internal sealed class IConversionListener_SinkHelper
    {
        public int m_dwCookie;
        public IConversionListener_ConversionProgressEventHandler m_ConversionProgressDelegate;
        public IConversionListener_OnConversionErrorEventHandler m_OnConversionErrorDelegate;
        public IConversionListener_SortProgressEventHandler m_SortProgressDelegate;
        public IConversionListener_DownloadProgressEventHandler m_DownloadProgressDelegate;
    }

    internal sealed partial class IProjectListener_EventProvider
    {
        /// <summary>
        /// Dispose runs this through reflection: every subscription still advised is unadvised and
        /// the connection point is released.
        /// </summary>
        ~IProjectListener_EventProvider()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IProjectListener_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class IConversionListener_EventProvider
    {
        /// <summary>
        /// Dispose runs this through reflection: every subscription still advised is unadvised and
        /// the connection point is released.
        /// </summary>
        ~IConversionListener_EventProvider()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IConversionListener_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
