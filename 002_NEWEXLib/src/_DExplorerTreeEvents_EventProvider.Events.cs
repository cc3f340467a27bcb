namespace NEWEXLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The other part of the provider: the interface's events, each accessor calling the add_/remove_
    /// method of its name, and the cleanup that Dispose runs.
    /// </summary>
    internal sealed partial class _DExplorerTreeEvents_EventProvider {
        event NEWEXLib._DExplorerTreeEvents_KeyPressEventHandler NEWEXLib._DExplorerTreeEvents_Event.KeyPress {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event NEWEXLib._DExplorerTreeEvents_MouseUpEventHandler NEWEXLib._DExplorerTreeEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event NEWEXLib._DExplorerTreeEvents_MouseDownEventHandler NEWEXLib._DExplorerTreeEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event NEWEXLib._DExplorerTreeEvents_TreeDataChangedEventHandler NEWEXLib._DExplorerTreeEvents_Event.TreeDataChanged {
            add { this.add_TreeDataChanged(value); }
            remove { this.remove_TreeDataChanged(value); }
        }

        event NEWEXLib._DExplorerTreeEvents_OnDirChangedEventHandler NEWEXLib._DExplorerTreeEvents_Event.OnDirChanged {
            add { this.add_OnDirChanged(value); }
            remove { this.remove_OnDirChanged(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and releases the connection point, under the same
        /// lock as the add and remove methods; with no connection point nothing was added and nothing
        /// is left to do. A plain method, which the garbage collector does not call.
        /// </summary>
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        NEWEXLib._DExplorerTreeEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerTreeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
