namespace NEWEXLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    internal sealed partial class _DVFDrvComboEvents_EventProvider : NEWEXLib._DVFDrvComboEvents_Event, IDisposable {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lazy lookup as the other providers, here for the drive picker's event interface. It
        /// runs on first use, and an interface ID the control does not expose makes
        /// FindConnectionPoint fail.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint tmp;
            Guid g = new Guid(new System.Byte[] {
                        0xc3,
                        0x49,
                        0xf9,
                        250,
                        0xaf,
                        0x1d,
                        0xd3,
                        0x11,
                        160,
                        249,
                        0x0,
                        0x40,
                        0x95,
                        0x5,
                        0xec,
                        0xd6});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = ((UCOMIConnectionPoint)(tmp));
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Stores the container only; the cast throws if the object is not a connection point
        /// container.
        /// </summary>
        public _DVFDrvComboEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
