/*
 * Connects .NET delegates to a COM object's connection point for conversion events, using one sink
 * helper per subscribed handler. The connection point is found lazily by the first add_* call,
 * which uses the IID of IConversionListener. Each add_* method advises a new
 * IConversionListener_SinkHelper and keeps it with its cookie in a shared list. The matching
 * remove_* method finds the helper by its delegate and unadvises it. When the list empties, the
 * connection point is released and both fields are reset, so the next add starts over from Init.
 * All list and connection point changes happen under a lock on the provider itself.
 */
namespace IXVATRA
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IConversionListener_EventProvider : IConversionListener_Event, IDisposable
    {
        /// <summary>
        /// Source object passed to the constructor; only Init reads it, to look up the connection
        /// point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler, across all four events; it is null before
        /// the first add and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means not yet connected, or released after the last handler was removed;
        /// every add_* method checks this to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the IConversionListener interface, by its
        /// type GUID, and starts an empty helper list; it is called only from add_* methods, inside
        /// their lock, when no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            Guid iid = typeof(IConversionListener).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call creates its own sink and advises it separately, so adding three handlers gives
        /// three Advise calls and three cookies rather than one shared sink.
        /// </summary>
        public void add_ConversionProgress(IConversionListener_ConversionProgressEventHandler handler)
        {
            // Locking on this serializes adds and removes, so the helper list and connection point
            // are never changed halfway by another thread.
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IConversionListener_SinkHelper helper = new IConversionListener_SinkHelper();
                // Advise registers the sink with the COM source and returns a cookie, which is
                // kept on the helper because Unadvise needs that exact cookie later.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ConversionProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Finds the first helper whose progress delegate equals the handler, unadvises it, and
        /// drops the connection point once no helpers remain; an unknown handler leaves everything
        /// unchanged.
        /// </summary>
        public void remove_ConversionProgress(IConversionListener_ConversionProgressEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is subscribed, so the call does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IConversionListener_SinkHelper helper = (IConversionListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Each helper carries a delegate for only one event, so the null check
                        // skips helpers of the other events; delegate Equals compares target and
                        // method, so a newly created delegate for the same method and object also
                        // matches.
                        if ((helper.m_ConversionProgressDelegate != null) && helper.m_ConversionProgressDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With two handlers added, the first removal leaves a count of 1 and
                            // keeps the connection, and the second leaves 0, which releases the
                            // connection point.
                            if (this.m_aEventSinkHelpers.Count == 0)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so a handler added twice must be
                            // removed twice.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_ConversionProgress, but the handler is stored in the helper's error
        /// delegate field.
        /// </summary>
        public void add_OnConversionError(IConversionListener_OnConversionErrorEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IConversionListener_SinkHelper helper = new IConversionListener_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConversionErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_ConversionProgress, matching only helpers that have
        /// an error delegate.
        /// </summary>
        public void remove_OnConversionError(IConversionListener_OnConversionErrorEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IConversionListener_SinkHelper helper = (IConversionListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnConversionErrorDelegate != null) && helper.m_OnConversionErrorDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (this.m_aEventSinkHelpers.Count == 0)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_ConversionProgress, with the handler stored as the sort progress
        /// delegate.
        /// </summary>
        public void add_SortProgress(IConversionListener_SortProgressEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IConversionListener_SinkHelper helper = new IConversionListener_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SortProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches on the sort progress delegate; the last removal releases the shared connection
        /// point, whichever event it came from.
        /// </summary>
        public void remove_SortProgress(IConversionListener_SortProgressEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IConversionListener_SinkHelper helper = (IConversionListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_SortProgressDelegate != null) && helper.m_SortProgressDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (this.m_aEventSinkHelpers.Count == 0)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_ConversionProgress, with the handler stored as the download progress
        /// delegate.
        /// </summary>
        public void add_DownloadProgress(IConversionListener_DownloadProgressEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IConversionListener_SinkHelper helper = new IConversionListener_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DownloadProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches on the download progress delegate, with the same single-match and
        /// release-on-empty rules.
        /// </summary>
        public void remove_DownloadProgress(IConversionListener_DownloadProgressEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IConversionListener_SinkHelper helper = (IConversionListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_DownloadProgressDelegate != null) && helper.m_DownloadProgressDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (this.m_aEventSinkHelpers.Count == 0)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the container does not implement
        /// IConnectionPointContainer; no connection is made until the first handler is added.
        /// </summary>
        public IConversionListener_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // Runs the type's non-public instance Finalize method through reflection, then
            // suppresses finalization so the garbage collector does not run it a second time.
            typeof(IConversionListener_EventProvider).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
