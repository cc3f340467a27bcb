/*
 * Connects .NET event handlers to a COM control's list events. Each add call wraps one handler in
 * a new sink helper, registers that helper with the control's connection point, and keeps it with
 * its cookie in a list. Init looks up the connection point and creates the list the first time a
 * handler is added, and every event kind shares them. Each remove call finds the first helper
 * holding an equal delegate, unregisters it by cookie and, when that empties the list, releases
 * the connection point so the next add starts over. Every add and remove call locks on the
 * provider instance.
 */
namespace NEWEXLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal sealed partial class _DExplorerListEvents_EventProvider : NEWEXLib._DExplorerListEvents_Event, IDisposable {
        /// <summary>
        /// Set only by the constructor and read only by Init, which asks it for the connection
        /// point, so it must be a live COM container before the first add.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per registered handler, of any event kind, in add order; null before the
        /// first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here is the "not connected" test every add method makes; the remove methods
        /// set it back to null after releasing the COM object.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point by the GUID attribute of the events interface type and starts
        /// an empty helper list. Add methods call it under the lock whenever m_ConnectionPoint is
        /// null, so it runs again after the last handler was removed.
        /// </summary>
        private void Init() {
            Guid g = typeof(NEWEXLib._DExplorerListEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Locks on the provider itself, so every add and remove of every event kind runs one at a
        /// time against the shared list and connection point.
        /// </summary>
        public void add_DirRenamed(NEWEXLib._DExplorerListEvents_DirRenamedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // True on the first add, and on the first add after a remove released the
                // connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each call makes its own helper and its own Advise, so adding the same delegate
                // twice registers two sinks and needs two removes.
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
                int cookie = 0;
                // Advise hands back the cookie that names this sink; it is kept on the helper
                // because Unadvise needs it later. If Advise throws, the helper never reaches the
                // list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this event's field is set on the helper, which is how the remove methods
                // tell it apart from helpers for other events in the same list.
                sinkHelper.m_DirRenamedDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one registration: the first helper in add order whose DirRenamed
        /// delegate equals the handler. An unmatched handler, or a provider with no list, changes
        /// nothing.
        /// </summary>
        public void remove_DirRenamed(NEWEXLib._DExplorerListEvents_DirRenamedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Read once before the loop, 0 while there is no list; the break directly after
                // RemoveAt keeps the loop from indexing past the shortened list.
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    // Delegate equality compares target and method, so a new delegate built from
                    // the same method on the same object matches the stored one.
                    if ((((sinkHelper.m_DirRenamedDelegate != null) 
                                && sinkHelper.m_DirRenamedDelegate.Equals(handler)) 
                                && true)) {
                        // Example: the list holds [MouseUp h1, DirRenamed h2];
                        // remove_DirRenamed(h2) matches at index 1 while count is 2, so the helper
                        // is dropped and unadvised but the connection point is kept for h1.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so 1 here means the list is now empty;
                        // the COM reference is released and both fields are cleared, so the next
                        // add goes through Init again.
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
        /// Same steps as add_DirRenamed; the handler goes into the OnShellopDone field of its own
        /// helper.
        /// </summary>
        public void add_OnShellopDone(NEWEXLib._DExplorerListEvents_OnShellopDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnShellopDoneDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only helpers whose OnShellopDone field is set can match, so an equal delegate registered
        /// for another event is never removed here.
        /// </summary>
        public void remove_OnShellopDone(NEWEXLib._DExplorerListEvents_OnShellopDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_OnShellopDoneDelegate != null) 
                                && sinkHelper.m_OnShellopDoneDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // With one OnShellopDone and one MouseUp helper, removing the
                        // OnShellopDone one sees count 2 and keeps the connection point for the
                        // MouseUp sink.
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
        /// Every call adds one more sink to the shared connection point, even when the handler is
        /// already registered.
        /// </summary>
        public void add_MouseUp(NEWEXLib._DExplorerListEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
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
        /// A single call undoes a single add_MouseUp; a handler added three times needs three calls
        /// here.
        /// </summary>
        public void remove_MouseUp(NEWEXLib._DExplorerListEvents_MouseUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_MouseUpDelegate != null) 
                                && sinkHelper.m_MouseUpDelegate.Equals(handler)) 
                                && true)) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // Only the removal that empties the list releases the connection point,
                        // whichever event kind that last helper belonged to.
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
        /// Registers through the same lazily created connection point as the other events, storing
        /// the handler in the MouseDown field.
        /// </summary>
        public void add_MouseDown(NEWEXLib._DExplorerListEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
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
        /// Scans the helpers in add order and stops at the first equal MouseDown delegate.
        /// </summary>
        public void remove_MouseDown(NEWEXLib._DExplorerListEvents_MouseDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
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
        /// Init runs here too if no handler of any kind is currently registered.
        /// </summary>
        public void add_KeyPress(NEWEXLib._DExplorerListEvents_KeyPressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
                int cookie = 0;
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
        /// A null handler never matches, because Equals on a stored delegate returns false for
        /// null.
        /// </summary>
        public void remove_KeyPress(NEWEXLib._DExplorerListEvents_KeyPressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_KeyPressDelegate != null) 
                                && sinkHelper.m_KeyPressDelegate.Equals(handler)) 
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
        /// The helper's only delegate is the GetFileName one; the other fields stay null so other
        /// remove methods skip it.
        /// </summary>
        public void add_GetFileName(NEWEXLib._DExplorerListEvents_GetFileNameEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_GetFileNameDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Leaves the list and connection point untouched when nothing matches.
        /// </summary>
        public void remove_GetFileName(NEWEXLib._DExplorerListEvents_GetFileNameEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_GetFileNameDelegate != null) 
                                && sinkHelper.m_GetFileNameDelegate.Equals(handler)) 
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
        /// The cookie is stored on the helper before the helper is added to the list, so every
        /// listed helper can be unadvised.
        /// </summary>
        public void add_FolderClick(NEWEXLib._DExplorerListEvents_FolderClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = new NEWEXLib._DExplorerListEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(((object)(sinkHelper)), out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FolderClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(((object)(sinkHelper)));
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// After this removes the last helper of any kind, both shared fields are null until the
        /// next add.
        /// </summary>
        public void remove_FolderClick(NEWEXLib._DExplorerListEvents_FolderClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = ((this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count);
                for (int index = 0; (index < count); index = (index + 1)) {
                    NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((sinkHelper.m_FolderClickDelegate != null) 
                                && sinkHelper.m_FolderClickDelegate.Equals(handler)) 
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
        /// The cast runs here and throws InvalidCastException if the object does not expose the
        /// container interface; no connection point is looked up until the first add.
        /// </summary>
        public _DExplorerListEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls the class's Finalize method directly, then tells the GC to skip the finalizer, so
        /// that method does not run a second time from finalization.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
