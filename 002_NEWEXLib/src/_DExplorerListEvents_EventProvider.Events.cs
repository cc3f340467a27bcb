namespace NEWEXLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The other part of the provider: the interface's events, each accessor calling the add_/remove_
    /// method of its name, and the cleanup that Dispose runs.
    /// </summary>
    internal sealed partial class _DExplorerListEvents_EventProvider {
        event NEWEXLib._DExplorerListEvents_DirRenamedEventHandler NEWEXLib._DExplorerListEvents_Event.DirRenamed {
            add { this.add_DirRenamed(value); }
            remove { this.remove_DirRenamed(value); }
        }

        event NEWEXLib._DExplorerListEvents_OnShellopDoneEventHandler NEWEXLib._DExplorerListEvents_Event.OnShellopDone {
            add { this.add_OnShellopDone(value); }
            remove { this.remove_OnShellopDone(value); }
        }

        event NEWEXLib._DExplorerListEvents_MouseUpEventHandler NEWEXLib._DExplorerListEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event NEWEXLib._DExplorerListEvents_MouseDownEventHandler NEWEXLib._DExplorerListEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event NEWEXLib._DExplorerListEvents_KeyPressEventHandler NEWEXLib._DExplorerListEvents_Event.KeyPress {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event NEWEXLib._DExplorerListEvents_GetFileNameEventHandler NEWEXLib._DExplorerListEvents_Event.GetFileName {
            add { this.add_GetFileName(value); }
            remove { this.remove_GetFileName(value); }
        }

        event NEWEXLib._DExplorerListEvents_FolderClickEventHandler NEWEXLib._DExplorerListEvents_Event.FolderClick {
            add { this.add_FolderClick(value); }
            remove { this.remove_FolderClick(value); }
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
                        NEWEXLib._DExplorerListEvents_SinkHelper sinkHelper = ((NEWEXLib._DExplorerListEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
