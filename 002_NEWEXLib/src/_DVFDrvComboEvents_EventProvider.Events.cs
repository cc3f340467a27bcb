namespace NEWEXLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The other part of the provider: the cleanup that Dispose runs. The combo's event interface
    /// declares no events.
    /// </summary>
    internal sealed partial class _DVFDrvComboEvents_EventProvider {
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
                        NEWEXLib._DVFDrvComboEvents_SinkHelper sinkHelper = ((NEWEXLib._DVFDrvComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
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
