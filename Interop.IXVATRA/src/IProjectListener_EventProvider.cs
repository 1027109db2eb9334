/*
 * Connects .NET delegates to a COM object's connection point for project events, giving every
 * subscribed handler its own sink helper. The first add_* call looks up the connection point
 * through the container, using a fixed GUID literal. Each add_* method advises a new
 * IProjectListener_SinkHelper and records its cookie in a shared list. The matching remove_*
 * method locates the helper by its delegate and unadvises it. Removing the last helper releases
 * the connection point and clears both fields, so a later add runs Init again. Every change to
 * that shared state is made while holding a lock on the provider.
 */
namespace IXVATRA
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IProjectListener_EventProvider : IProjectListener_Event, IDisposable
    {
        /// <summary>
        /// Source object from the constructor; only Init reads it, to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscribed handler across the four project events; it is null until
        /// the first add and after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs and again after the last handler is removed; the add_* methods test
        /// it to decide whether to connect.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the interface given by the GUID literal below and
        /// creates an empty helper list; it is only called from add_* methods, under their lock,
        /// while no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            Guid iid = new Guid("E2ED7233-0900-11D3-BC59-0090279AB966");
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call advises a separate sink, so each handler gets its own cookie and can be
        /// unadvised without affecting the others.
        /// </summary>
        public void add_ProjectProgress(IProjectListener_ProjectProgressEventHandler handler)
        {
            // Locking on this keeps a concurrent add or remove from seeing the list or connection
            // point half updated.
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IProjectListener_SinkHelper helper = new IProjectListener_SinkHelper();
                // The cookie returned by Advise identifies this sink to the COM source and is
                // stored on the helper for the later Unadvise.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProjectProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first helper whose project progress delegate equals the handler, unadvises
        /// it, and releases the connection point when none remain; unmatched handlers are ignored.
        /// </summary>
        public void remove_ProjectProgress(IProjectListener_ProjectProgressEventHandler handler)
        {
            lock (this)
            {
                // A null list means no handlers are subscribed, so there is nothing to remove.
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IProjectListener_SinkHelper helper = (IProjectListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers of other events leave this delegate null and are skipped; Equals
                        // matches delegates with the same target and method, not only the same
                        // instance.
                        if ((helper.m_ProjectProgressDelegate != null) && helper.m_ProjectProgressDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With three handlers subscribed, two removals leave one helper and
                            // keep the connection, and only the third releases it and nulls both
                            // fields.
                            if (this.m_aEventSinkHelpers.Count == 0)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, so a handler subscribed twice stays
                            // subscribed once after one removal.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows add_ProjectProgress, storing the handler in the helper's error delegate field.
        /// </summary>
        public void add_OnProjectError(IProjectListener_OnProjectErrorEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IProjectListener_SinkHelper helper = new IProjectListener_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnProjectErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_ProjectProgress, considering only helpers with an
        /// error delegate.
        /// </summary>
        public void remove_OnProjectError(IProjectListener_OnProjectErrorEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IProjectListener_SinkHelper helper = (IProjectListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnProjectErrorDelegate != null) && helper.m_OnProjectErrorDelegate.Equals(handler))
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
        /// Follows add_ProjectProgress, with the handler stored as the status delegate.
        /// </summary>
        public void add_ProjectStatus(IProjectListener_ProjectStatusEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IProjectListener_SinkHelper helper = new IProjectListener_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProjectStatusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches on the status delegate; if this removes the last helper of any event, the shared
        /// connection point is released.
        /// </summary>
        public void remove_ProjectStatus(IProjectListener_ProjectStatusEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IProjectListener_SinkHelper helper = (IProjectListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ProjectStatusDelegate != null) && helper.m_ProjectStatusDelegate.Equals(handler))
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
        /// Follows add_ProjectProgress, with the handler stored as the step result delegate.
        /// </summary>
        public void add_ProjectStepResult(IProjectListener_ProjectStepResultEventHandler handler)
        {
            lock (this)
            {
                int cookie;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IProjectListener_SinkHelper helper = new IProjectListener_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProjectStepResultDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches on the step result delegate, following the same single-match and
        /// release-on-empty rules.
        /// </summary>
        public void remove_ProjectStepResult(IProjectListener_ProjectStepResultEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        IProjectListener_SinkHelper helper = (IProjectListener_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ProjectStepResultDelegate != null) && helper.m_ProjectStepResultDelegate.Equals(handler))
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
        /// The cast throws InvalidCastException if the object lacks IConnectionPointContainer;
        /// connecting is deferred to the first add.
        /// </summary>
        public IProjectListener_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // Calls the type's non-public instance Finalize method through reflection, then
            // suppresses finalization so the garbage collector will not invoke it again.
            typeof(IProjectListener_EventProvider).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
