/*
 * Bridges COM connection-point events from command bars, command bar buttons, combo boxes and
 * custom XML parts to .NET delegates. Each event interface has a sink helper that implements it
 * and forwards each COM call to the delegate stored on that sink. Each interface also has an event
 * provider that keeps one connection point and a list of sinks, guarded by a lock on the provider.
 * Adding a handler opens the connection point on first use, advises a fresh sink and keeps its
 * cookie; removing a handler unadvises the first sink whose delegate equals it, and releases the
 * connection point once that was the last sink. Dispose runs the cleanup method, which unadvises
 * every remaining sink and releases the connection point, after which a new add starts over
 * through Init.
 */
namespace Office
{
    #region _CommandBarComboBoxEvents_SinkHelper.
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// COM calls Change on this object through the event interface it implements. With
    /// ClassInterfaceType.None no class interface is generated, so that event interface is all COM
    /// sees. Each instance serves exactly one handler and is advised as its own connection.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _CommandBarComboBoxEvents_SinkHelper : _CommandBarComboBoxEvents
    {

        /// <summary>
        /// Cookie that Advise returned for this sink; remove_Change and the cleanup method hand it
        /// back to Unadvise. It stays 0 until add_Change stores the real value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Handler this sink forwards to. It is set once by add_Change and compared with Equals by
        /// remove_Change to find the sink to drop.
        /// </summary>
        public _CommandBarComboBoxEvents_ChangeEventHandler m_ChangeDelegate;

        public void Change(CommandBarComboBox Ctrl)
        {
            // A sink whose delegate is null does nothing; one advised with a null handler ends up
            // like that.
            if ((m_ChangeDelegate != null))
                m_ChangeDelegate(Ctrl);
            return;
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. The provider advises the sink first and
        /// only then fills in its cookie and delegate.
        /// </summary>
        internal _CommandBarComboBoxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    #endregion

    internal sealed partial class _CommandBarComboBoxEvents_EventProvider : _CommandBarComboBoxEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the container alive. Init reads Target and casts it,
        /// so the container has to be alive whenever Init runs: on the first add, and on the first
        /// add after the connection was released.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink per added handler, in the order they were added. It is null whenever
        /// m_ConnectionPoint is null, because Init sets both and every release path clears both.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Non-null means the connection is open. The add methods treat null as the signal to run
        /// Init, and the remove and cleanup methods set it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs on the first add, and again after the last handler was removed and the connection
        /// released. Looks up the connection point for the source interface by its GUID and starts
        /// an empty sink list.
        /// </summary>
        private void Init()
        {
            // The connection point is looked up by the GUID of the same event interface the sink
            // helpers implement, so sinks advised on it match what it calls.
            Guid _uuid = typeof(_CommandBarComboBoxEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref _uuid, out this.m_ConnectionPoint);
            // Always a fresh list: sinks from an earlier connection were unadvised before the
            // field was set to null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises its own sink, even for a handler already added. The same handler added
        /// twice therefore runs twice per event and needs two removes.
        /// </summary>
        public void add_Change(_CommandBarComboBoxEvents_ChangeEventHandler handler)
        {
            // The lock makes the null check, Init and the list update one step. Without it, two
            // threads adding at once could both see null and both run Init, and the first
            // connection point found would be overwritten.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CommandBarComboBoxEvents_SinkHelper sinkHelper = new _CommandBarComboBoxEvents_SinkHelper();
                int dwCookie = 0;
                // Advise comes before the delegate is set and the sink is listed, so if Advise
                // throws the sink is neither listed nor given the handler.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_ChangeDelegate = handler;
                // The list is the only record of the cookie; a sink missing from it could not be
                // unadvised later.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first sink whose delegate equals the handler. A handler that was never
        /// added, or a null handler, matches nothing and leaves the list and connection unchanged.
        /// </summary>
        public void remove_Change(_CommandBarComboBoxEvents_ChangeEventHandler handler)
        {
            lock (this)
            {
                // Null means no connection is open, so there is nothing to remove.
                if (m_aEventSinkHelpers != null)
                {
                    // Taken before removal. The loop breaks right after RemoveAt, so this bound is
                    // never used against the shorter list.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CommandBarComboBoxEvents_SinkHelper sinkHelper = (_CommandBarComboBoxEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate Equals compares target and method. A new delegate built from
                        // the same method on the same object still matches the one that was added.
                        if ((sinkHelper.m_ChangeDelegate != null) &&
                            (sinkHelper.m_ChangeDelegate.Equals(handler)))
                        {
                            // The sink is dropped from the list before Unadvise, so if Unadvise
                            // throws, the sink is already gone from the list and the connection
                            // point stays open.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so 1 means the list is now empty.
                            // Example: handlers A and B give [sA, sB]. Removing A sees count 2 and
                            // keeps the connection. Removing B sees count 1, releases the
                            // connection point and nulls both fields, so the next add runs Init
                            // again.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, so only one registration of a handler added
                            // twice goes away.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The container must be a connection point container; the cast fails here at construction
        /// rather than at the first add.
        /// </summary>
        public _CommandBarComboBoxEvents_EventProvider(Object ContainerObject)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ContainerObject, trackResurrection: false);
        }

        /// <summary>
        /// Tears down all connections through the cleanup method. The provider stays usable
        /// afterwards, since the next add sees a null connection point and runs Init.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            // Tells the GC not to run a finalizer for this object, since the teardown has just
            // run.
            GC.SuppressFinalize(this);
        }
    }

    #region _CommandBarButtonEvents_SinkHelper.

    /// <summary>
    /// Same shape as the combo box sink, but for the Click event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _CommandBarButtonEvents_SinkHelper : _CommandBarButtonEvents
    {

        /// <summary>
        /// Cookie from Advise, used by remove_Click and the cleanup method to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Set once by add_Click; remove_Click matches on it with Equals.
        /// </summary>
        public _CommandBarButtonEvents_ClickEventHandler m_ClickDelegate;

        /// <summary>
        /// CancelDefault is passed by reference, so a value the handler writes to it flows back to
        /// the COM caller through this method's ref parameter.
        /// </summary>
        public void Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // With no delegate, CancelDefault goes back exactly as the caller passed it.
            if ((m_ClickDelegate != null))
                m_ClickDelegate(Ctrl, ref CancelDefault);
            return;
        }

        internal _CommandBarButtonEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
        }
    }

    #endregion

    internal sealed partial class _CommandBarButtonEvents_EventProvider : _CommandBarButtonEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the button's container; Init needs it still alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks in add order; null exactly when m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same as the combo box Init, keyed on the button event interface's GUID; it runs on the
        /// first add and on the first add after a release.
        /// </summary>
        private void Init()
        {
            Guid _uuid = typeof(_CommandBarButtonEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref _uuid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Same steps as add_Change. The lock covers Init, Advise and the list update, and each
        /// call makes a new sink even for a repeated handler.
        /// </summary>
        public void add_Click(_CommandBarButtonEvents_ClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CommandBarButtonEvents_SinkHelper sinkHelper = new _CommandBarButtonEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_ClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Drops the first sink whose Click delegate equals the handler. The connection point is
        /// released only when that sink was the only one in the list.
        /// </summary>
        public void remove_Click(_CommandBarButtonEvents_ClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CommandBarButtonEvents_SinkHelper sinkHelper = (_CommandBarButtonEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_ClickDelegate != null) &&
                            (sinkHelper.m_ClickDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Released only after Unadvise, since Unadvise goes through this
                                // connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _CommandBarButtonEvents_EventProvider(Object ContainerObject)
        {
            // The cast fails at construction if the object is not a connection point container.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ContainerObject, trackResurrection: false);
        }

        public void Dispose()
        {
            // Unadvises all remaining sinks and releases the connection point; a later add_Click
            // reopens it through Init.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }

    #region _CustomXMLPartEvents_SinkHelper.

    /// <summary>
    /// The provider sets one of the three node delegates on each sink. Each event method forwards
    /// only when its own delegate is set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _CustomXMLPartEvents_SinkHelper : _CustomXMLPartEvents
    {

        /// <summary>
        /// Cookie from Advise for this sink, whichever node event it serves.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only one of the three delegate fields is set on each sink, and which one is set shows
        /// which add method created it.
        /// </summary>
        public _CustomXMLPartEvents_NodeAfterInsertEventHandler m_NodeAfterInsertDelegate;

        public _CustomXMLPartEvents_NodeAfterDeleteEventHandler m_NodeAfterDeleteDelegate;

        public _CustomXMLPartEvents_NodeAfterReplaceEventHandler m_NodeAfterReplaceDelegate;

        public void NodeAfterInsert(CustomXMLNode NewNode, bool InUndoRedo)
        {
            if ((m_NodeAfterInsertDelegate != null))
                m_NodeAfterInsertDelegate(NewNode, InUndoRedo);
            return;
        }

        /// <summary>
        /// COM advises each sink for the whole interface, so a sink made by add_NodeAfterInsert
        /// still receives this call but returns at once because its delete delegate is null.
        /// </summary>
        public void NodeAfterDelete(CustomXMLNode OldNode, CustomXMLNode OldParentNode, CustomXMLNode OldNextSibling, bool InUndoRedo)
        {
            if ((m_NodeAfterDeleteDelegate != null))
                m_NodeAfterDeleteDelegate(OldNode, OldParentNode, OldNextSibling, InUndoRedo);
            return;
        }

        /// <summary>
        /// Called for a replaced node with both the old and the new node; forwards only on sinks
        /// made by add_NodeAfterReplace.
        /// </summary>
        public void NodeAfterReplace(CustomXMLNode OldNode, CustomXMLNode NewNode, bool InUndoRedo)
        {
            if ((m_NodeAfterReplaceDelegate != null))
                m_NodeAfterReplaceDelegate(OldNode, NewNode, InUndoRedo);
            return;
        }

        /// <summary>
        /// All three delegates start null, and the add method sets exactly one after Advise.
        /// </summary>
        internal _CustomXMLPartEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_NodeAfterInsertDelegate = null;
            this.m_NodeAfterDeleteDelegate = null;
            this.m_NodeAfterReplaceDelegate = null;
        }
    }

    #endregion

    internal sealed partial class _CustomXMLPartEvents_EventProvider : _CustomXMLPartEvents_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by all three node events; a sink's non-null delegate field marks which event it
        /// serves.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// One connection point for all three node events, opened by the first add of any of them.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            // The GUID of the node event interface selects the connection point that delivers all
            // three node events.
            Guid _uuid = typeof(_CustomXMLPartEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref _uuid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Sets only the insert delegate, so this sink ignores delete and replace calls.
        /// </summary>
        public void add_NodeAfterInsert(_CustomXMLPartEvents_NodeAfterInsertEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CustomXMLPartEvents_SinkHelper sinkHelper = new _CustomXMLPartEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_NodeAfterInsertDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Count covers the sinks of all three node events. Example: [insert sA, delete sD];
        /// removing A sees count 2, so the connection stays open for sD.
        /// </summary>
        public void remove_NodeAfterInsert(_CustomXMLPartEvents_NodeAfterInsertEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartEvents_SinkHelper sinkHelper = (_CustomXMLPartEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Sinks made for delete or replace have a null insert delegate and are
                        // skipped.
                        if ((sinkHelper.m_NodeAfterInsertDelegate != null) &&
                            (sinkHelper.m_NodeAfterInsertDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Shares the connection point and list with the insert and replace events; Init runs only
        /// if none of them holds a connection.
        /// </summary>
        public void add_NodeAfterDelete(_CustomXMLPartEvents_NodeAfterDeleteEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CustomXMLPartEvents_SinkHelper sinkHelper = new _CustomXMLPartEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_NodeAfterDeleteDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only on the delete delegate; the connection point is released only when this
        /// sink is the last one of any node event.
        /// </summary>
        public void remove_NodeAfterDelete(_CustomXMLPartEvents_NodeAfterDeleteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartEvents_SinkHelper sinkHelper = (_CustomXMLPartEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_NodeAfterDeleteDelegate != null) &&
                            (sinkHelper.m_NodeAfterDeleteDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Sets only the replace delegate on a new sink advised on the shared connection point.
        /// </summary>
        public void add_NodeAfterReplace(_CustomXMLPartEvents_NodeAfterReplaceEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CustomXMLPartEvents_SinkHelper sinkHelper = new _CustomXMLPartEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_NodeAfterReplaceDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same release rule as remove_NodeAfterInsert: count 1 before RemoveAt means no sink of
        /// any node event is left.
        /// </summary>
        public void remove_NodeAfterReplace(_CustomXMLPartEvents_NodeAfterReplaceEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartEvents_SinkHelper sinkHelper = (_CustomXMLPartEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_NodeAfterReplaceDelegate != null) &&
                            (sinkHelper.m_NodeAfterReplaceDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _CustomXMLPartEvents_EventProvider(Object ContainerObject)
        {
            // The cast fails at construction if the object is not a connection point container.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ContainerObject, trackResurrection: false);
        }

        public void Dispose()
        {
            // Unadvises sinks of all three node events at once, not only one event's sinks.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }

    #region _CustomXMLPartsEvents_SinkHelper.

    /// <summary>
    /// Like the node event sink: each sink carries one of three part delegates and ignores the
    /// other two events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _CustomXMLPartsEvents_SinkHelper : _CustomXMLPartsEvents
    {

        /// <summary>
        /// Cookie from Advise; any of the three remove methods or the cleanup method passes it to
        /// Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Set only on sinks created by add_PartAfterAdd.
        /// </summary>
        public _CustomXMLPartsEvents_PartAfterAddEventHandler m_PartAfterAddDelegate;

        /// <summary>
        /// Set only on sinks created by add_PartBeforeDelete.
        /// </summary>
        public _CustomXMLPartsEvents_PartBeforeDeleteEventHandler m_PartBeforeDeleteDelegate;

        /// <summary>
        /// Set only on sinks created by add_PartAfterLoad.
        /// </summary>
        public _CustomXMLPartsEvents_PartAfterLoadEventHandler m_PartAfterLoadDelegate;

        /// <summary>
        /// Every listed sink receives this call from COM; only those with an add delegate forward
        /// it.
        /// </summary>
        public void PartAfterAdd(CustomXMLPart NewPart)
        {
            if ((m_PartAfterAddDelegate != null))
                m_PartAfterAddDelegate(NewPart);
            return;
        }

        public void PartBeforeDelete(CustomXMLPart OldPart)
        {
            if ((m_PartBeforeDeleteDelegate != null))
                m_PartBeforeDeleteDelegate(OldPart);
            return;
        }

        public void PartAfterLoad(CustomXMLPart Part)
        {
            if ((m_PartAfterLoadDelegate != null))
                m_PartAfterLoadDelegate(Part);
            return;
        }

        /// <summary>
        /// All three delegates start null, and the add method sets exactly one.
        /// </summary>
        internal _CustomXMLPartsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PartAfterAddDelegate = null;
            this.m_PartBeforeDeleteDelegate = null;
            this.m_PartAfterLoadDelegate = null;
        }
    }

    #endregion

    internal sealed partial class _CustomXMLPartsEvents_EventProvider : _CustomXMLPartsEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the parts container; Init needs it still alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// One connection point and one sink list serve all three part events.
        /// </summary>
        private void Init()
        {
            Guid _uuid = typeof(_CustomXMLPartsEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref _uuid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The first add of any of the three part events opens the shared connection point; later
        /// adds of any of them reuse it.
        /// </summary>
        public void add_PartAfterAdd(_CustomXMLPartsEvents_PartAfterAddEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CustomXMLPartsEvents_SinkHelper sinkHelper = new _CustomXMLPartsEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink is neither listed nor given the handler.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_PartAfterAddDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_PartAfterAdd(_CustomXMLPartsEvents_PartAfterAddEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Counts sinks of all three part events, so the connection point is released
                    // only when the last sink of any kind is removed.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartsEvents_SinkHelper sinkHelper = (_CustomXMLPartsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Sinks added for the other part events have a null field here and are
                        // skipped.
                        if ((sinkHelper.m_PartAfterAddDelegate != null) &&
                            (sinkHelper.m_PartAfterAddDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Same steps as add_PartAfterAdd, but it sets the delete delegate.
        /// </summary>
        public void add_PartBeforeDelete(_CustomXMLPartsEvents_PartBeforeDeleteEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CustomXMLPartsEvents_SinkHelper sinkHelper = new _CustomXMLPartsEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_PartBeforeDeleteDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_PartBeforeDelete(_CustomXMLPartsEvents_PartBeforeDeleteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Counts sinks of all three part events, as in remove_PartAfterAdd.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartsEvents_SinkHelper sinkHelper = (_CustomXMLPartsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Sinks made for the other two part events have a null delete delegate and
                        // are skipped.
                        if ((sinkHelper.m_PartBeforeDeleteDelegate != null) &&
                            (sinkHelper.m_PartBeforeDeleteDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Same steps as add_PartAfterAdd, but it sets the load delegate.
        /// </summary>
        public void add_PartAfterLoad(_CustomXMLPartsEvents_PartAfterLoadEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CustomXMLPartsEvents_SinkHelper sinkHelper = new _CustomXMLPartsEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_PartAfterLoadDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_PartAfterLoad(_CustomXMLPartsEvents_PartAfterLoadEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Counts sinks of all three part events, as in remove_PartAfterAdd.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartsEvents_SinkHelper sinkHelper = (_CustomXMLPartsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Only sinks made by add_PartAfterLoad can match here.
                        if ((sinkHelper.m_PartAfterLoadDelegate != null) &&
                            (sinkHelper.m_PartAfterLoadDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _CustomXMLPartsEvents_EventProvider(Object ContainerObject)
        {
            // The cast fails at construction if the object is not a connection point container.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ContainerObject, trackResurrection: false);
        }

        public void Dispose()
        {
            // Unadvises the sinks of all three part events at once.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }

    #region _CommandBarsEvents_SinkHelper.

    /// <summary>
    /// Sink for the command bars update event; it forwards a call that carries no arguments.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _CommandBarsEvents_SinkHelper : _CommandBarsEvents
    {

        public int m_dwCookie;

        /// <summary>
        /// Set once by add_OnUpdate and matched with Equals by remove_OnUpdate.
        /// </summary>
        public _CommandBarsEvents_OnUpdateEventHandler m_OnUpdateDelegate;

        public void OnUpdate()
        {
            if ((m_OnUpdateDelegate != null))
                m_OnUpdateDelegate();
            return;
        }

        internal _CommandBarsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnUpdateDelegate = null;
        }
    }

    #endregion

    internal sealed partial class _CommandBarsEvents_EventProvider : _CommandBarsEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the command bars container; Init needs it still alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink per added handler; null exactly when m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same as the other Init methods, keyed on the command bars event interface's GUID.
        /// </summary>
        private void Init()
        {
            Guid _uuid = typeof(_CommandBarsEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref _uuid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink, so a handler added twice runs twice per update.
        /// </summary>
        public void add_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _CommandBarsEvents_SinkHelper sinkHelper = new _CommandBarsEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnUpdateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Drops one matching sink; with count 1 before RemoveAt the list is empty, so the
        /// connection point is released and both fields are nulled.
        /// </summary>
        public void remove_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CommandBarsEvents_SinkHelper sinkHelper = (_CommandBarsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((sinkHelper.m_OnUpdateDelegate != null) &&
                            (sinkHelper.m_OnUpdateDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _CommandBarsEvents_EventProvider(Object ContainerObject)
        {
            // The cast fails at construction if the object is not a connection point container.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ContainerObject, trackResurrection: false);
        }

        public void Dispose()
        {
            // After this, the next add_OnUpdate reopens the connection through Init.
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _CommandBarComboBoxEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose. Unadvises every sink still in the list and releases the connection
        /// point; a later add goes through Init again.
        /// </summary>
        private void Finalize()
        {
            // Same lock as add and remove, so cleanup cannot run between a sink being advised and
            // being listed.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Not null here: Init sets the list together with the connection point, and
                    // every release path nulls both together.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CommandBarComboBoxEvents_SinkHelper sinkHelper = (_CommandBarComboBoxEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Released only after all Unadvise calls, since each of them goes through this
                    // connection point.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class _CommandBarButtonEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every remaining sink, then releases the connection point and nulls both
        /// fields; with no open connection it does nothing, so calling Dispose twice is harmless.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null whenever the connection point is, since both are set
                    // and cleared together.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CommandBarButtonEvents_SinkHelper sinkHelper = (_CommandBarButtonEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class _CustomXMLPartEvents_EventProvider
    {
        /// <summary>
        /// Unadvises sinks of all three node events, whichever delegate each carries, then releases
        /// the shared connection point.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartEvents_SinkHelper sinkHelper = (_CustomXMLPartEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class _CustomXMLPartsEvents_EventProvider
    {
        /// <summary>
        /// Unadvises sinks of all three part events, whichever delegate each carries, then releases
        /// the shared connection point.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CustomXMLPartsEvents_SinkHelper sinkHelper = (_CustomXMLPartsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Released only after every Unadvise, since Unadvise goes through this
                    // connection point.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }

    internal sealed partial class _CommandBarsEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every update sink and releases the connection point; with no open connection
        /// it does nothing.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i += 1)
                    {
                        _CommandBarsEvents_SinkHelper sinkHelper = (_CommandBarsEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Released only after all sinks are unadvised through it.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
