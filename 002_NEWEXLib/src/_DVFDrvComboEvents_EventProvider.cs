/*
 * Holds connection point plumbing for the drive combo events interface: the constructor keeps the
 * casted container, Init finds the connection point by that interface's GUID and starts a helper
 * list, and Dispose runs Finalize and suppresses finalization.
 */
namespace NEWEXLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal sealed partial class _DVFDrvComboEvents_EventProvider : NEWEXLib._DVFDrvComboEvents_Event, IDisposable {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        private void Init() {
            Guid g = typeof(NEWEXLib._DVFDrvComboEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _DVFDrvComboEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
