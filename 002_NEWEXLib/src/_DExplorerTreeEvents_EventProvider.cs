/*
 * Connects .NET event handlers to a COM control's tree events. Each add call creates a sink
 * helper, advises it on the connection point for the tree events interface, and records the helper
 * with its cookie in a shared list. Init creates the connection point and list on demand, and the
 * remove that empties the list releases the connection point again. All registration changes are
 * serialised by locking on the provider instance.
 */
namespace NEWEXLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal sealed partial class _DExplorerTreeEvents_EventProvider : NEWEXLib._DExplorerTreeEvents_Event, IDisposable {
        /// <summary>
        /// Kept from construction and only used by Init to find the connection point.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers for every registered tree handler, of any kind; null whenever nothing is
        /// registered.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handler is registered; add methods call Init when they see it.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point by the tree events interface GUID and gives the provider a
        /// fresh, empty helper list.
        /// </summary>
        private void Init() {
            Guid g = typeof(NEWEXLib._DExplorerTreeEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// The lock guards the shared list and connection point against concurrent adds and removes
        /// on this provider.
        /// </summary>
        public void add_KeyPress(NEWEXLib._DExplorerTreeEvents_KeyPressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // One helper per call: the same KeyPress handler added twice is advised twice and
                // fires twice.
                NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerTreeEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned by Advise is what remove later passes to Unadvise, so it is
                // stored on the helper.
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyPressDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose KeyPress delegate equals the handler, then stops.
        /// </summary>
        public void remove_KeyPress(NEWEXLib._DExplorerTreeEvents_KeyPressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Count is read once, 0 while there is no list; the break right after RemoveAt keeps
                // the loop from indexing the shortened list.
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerTreeEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_KeyPressDelegate != null) 
                                && sinkHelper.m_KeyPressDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count holds the size before RemoveAt, so 1 means the list just became
                        // empty and the connection point can be released.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_KeyPress, storing the handler in the MouseUp field.
        /// </summary>
        public void add_MouseUp(NEWEXLib._DExplorerTreeEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerTreeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: helpers [MouseUp h, KeyPress h]; remove_MouseUp(h) removes index 0 and leaves
        /// the KeyPress registration of the same delegate in place.
        /// </summary>
        public void remove_MouseUp(NEWEXLib._DExplorerTreeEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerTreeEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_MouseUpDelegate != null) 
                                && sinkHelper.m_MouseUpDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Creates the connection point on demand if this is the first handler after construction
        /// or after the last removal.
        /// </summary>
        public void add_MouseDown(NEWEXLib._DExplorerTreeEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerTreeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// An unknown handler, or a call before any add, leaves everything as it was, because the
        /// list is null or nothing matches.
        /// </summary>
        public void remove_MouseDown(NEWEXLib._DExplorerTreeEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerTreeEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_MouseDownDelegate != null) 
                                && sinkHelper.m_MouseDownDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers one sink whose only set delegate is the TreeDataChanged handler.
        /// </summary>
        public void add_TreeDataChanged(NEWEXLib._DExplorerTreeEvents_TreeDataChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerTreeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TreeDataChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Checks the TreeDataChanged field alone, so helpers for other events are skipped even
        /// when they hold an equal delegate.
        /// </summary>
        public void remove_TreeDataChanged(NEWEXLib._DExplorerTreeEvents_TreeDataChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerTreeEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_TreeDataChangedDelegate != null) 
                                && sinkHelper.m_TreeDataChangedDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If Advise throws, no helper is recorded and the lock is still released by the finally
        /// block.
        /// </summary>
        public void add_OnDirChanged(NEWEXLib._DExplorerTreeEvents_OnDirChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerTreeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnDirChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvise uses the cookie saved when the helper was advised; the helper has already left
        /// the list by then.
        /// </summary>
        public void remove_OnDirChanged(NEWEXLib._DExplorerTreeEvents_OnDirChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerTreeEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_OnDirChangedDelegate != null) 
                                && sinkHelper.m_OnDirChangedDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container after casting it; the COM connection point is not touched
        /// until a handler is added.
        /// </summary>
        public _DExplorerTreeEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the class's Finalize method now and then stops the GC from calling the finalizer
        /// later.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
