using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tests
{
    /// <summary>
    /// Plays the control's part for the event providers: a connection point container that hands out
    /// itself as the connection point, numbers each advised sink and records what is unadvised.
    /// </summary>
    class FakeConnectionPoint : UCOMIConnectionPointContainer, UCOMIConnectionPoint
    {
        public Guid AskedFor;
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        public readonly List<int> Unadvised = new List<int>();
        int nextCookie = 100;

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) { AskedFor = riid; ppCP = this; }
        public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = nextCookie++; Sinks.Add(pdwCookie, pUnkSink); }
        public void Unadvise(int dwCookie) { Unadvised.Add(dwCookie); Sinks.Remove(dwCookie); }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotSupportedException(); }
    }
}
