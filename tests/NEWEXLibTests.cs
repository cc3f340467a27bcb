/*
 * Tests the COM event providers against FakeConnectionPoint, which records the interface GUID
 * requested, the sinks advised under their cookies, and the cookies unadvised. The asserts show
 * that each added handler is advised as its own sink, with cookies counting up from 100. Removing
 * a handler unadvises only that handler's cookie. Dispose unadvises whatever remains and only then
 * releases the connection point. Key presses are checked to return through the ref parameter.
 */
using System;
using System.Linq;
using NEWEXLib;
using Xunit;

namespace Tests
{
    public class NEWEXLibTests
    {
        [Fact]
        public void ListHandlersAreAdvisedAsOwnSinksAndReachTheirHandlerWithArguments()
        {
            var cp = new FakeConnectionPoint();
            var provider = new _DExplorerListEvents_EventProvider(cp);
            _DExplorerListEvents_Event events = provider;
            string renamed = null;
            int mouseDowns = 0;
            // Each += advises its own sink, so this handler is expected to get cookie 100 and the
            // MouseDown handler cookie 101.
            events.DirRenamed += (o, n, d) => renamed = o + ">" + n + ":" + d;
            events.MouseDown += (b, s, x, y) => mouseDowns++;

            // The provider asks the connection point for the events interface by its GUID.
            Assert.Equal(typeof(_DExplorerListEvents).GUID, cp.AskedFor);
            Assert.Equal(new[] { 100, 101 }, cp.Sinks.Keys.ToArray());
            // The sink keeps the cookie it was advised under, which lets a later removal unadvise
            // exactly that sink.
            Assert.Equal(100, ((_DExplorerListEvents_SinkHelper)cp.Sinks[100]).m_dwCookie);

            ((_DExplorerListEvents)cp.Sinks[100]).DirRenamed("a", "b", 7);
            ((_DExplorerListEvents)cp.Sinks[100]).MouseDown(1, 0, 2, 3);
            Assert.Equal("a>b:7", renamed);
            // Sink 100 carries only the DirRenamed handler, so a MouseDown sent to it reaches
            // nobody. The count stays 0 until the call goes to sink 101.
            Assert.Equal(0, mouseDowns);
            ((_DExplorerListEvents)cp.Sinks[101]).MouseDown(1, 0, 2, 3);
            Assert.Equal(1, mouseDowns);
        }

        [Fact]
        public void KeyPressHandlerChangesTheKeyThroughTheReference()
        {
            var list = new FakeConnectionPoint();
            ((_DExplorerListEvents_Event)new _DExplorerListEvents_EventProvider(list)).KeyPress += (ref short k) => k = 0;
            var tree = new FakeConnectionPoint();
            ((_DExplorerTreeEvents_Event)new _DExplorerTreeEvents_EventProvider(tree)).KeyPress += (ref short k) => k++;

            short key = 65;
            ((_DExplorerListEvents)list.Sinks.Values.Single()).KeyPress(ref key);
            Assert.Equal(0, key);
            key = 65;
            ((_DExplorerTreeEvents)tree.Sinks.Values.Single()).KeyPress(ref key);
            Assert.Equal(66, key);
            Assert.Equal(typeof(_DExplorerTreeEvents).GUID, tree.AskedFor);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersUnadvisesOnlyItsCookie()
        {
            var cp = new FakeConnectionPoint();
            _DExplorerTreeEvents_Event events = new _DExplorerTreeEvents_EventProvider(cp);
            int first = 0, second = 0;
            // Two separate delegates, so removing one must leave the other advised.
            _DExplorerTreeEvents_OnDirChangedEventHandler h1 = () => first++, h2 = () => second++;
            // removing before any add finds nothing to remove, on either provider
            events.OnDirChanged -= h1;
            ((_DExplorerListEvents_Event)new _DExplorerListEvents_EventProvider(cp)).FolderClick -= () => { };
            events.OnDirChanged += h1;
            events.OnDirChanged += h2;

            // h1 was advised first and holds cookie 100. Only that cookie is unadvised, and h2's
            // sink is left on 101.
            events.OnDirChanged -= h1;

            Assert.Equal(new[] { 100 }, cp.Unadvised);
            ((_DExplorerTreeEvents)cp.Sinks.Values.Single()).OnDirChanged();
            Assert.Equal(0, first);
            Assert.Equal(1, second);
        }

        [Fact]
        public void DisposeUnadvisesWhatIsLeftThenReleasesTheConnectionPoint()
        {
            var cp = new FakeConnectionPoint();
            var provider = new _DExplorerListEvents_EventProvider(cp);
            _DExplorerListEvents_Event events = provider;
            _DExplorerListEvents_FolderClickEventHandler h = () => { };
            events.FolderClick += h;
            events.GetFileName += () => { };
            events.OnShellopDone += op => { };
            // Removing the FolderClick handler unadvises 100. Dispose must then unadvise 101 and
            // 102, and the expected order 100, 101, 102 depends on that.
            events.FolderClick -= h;

            // The fake is a managed object, which Marshal.ReleaseComObject refuses.
            Assert.Throws<ArgumentException>(() => provider.Dispose());
            // The unadvises are recorded even though Dispose then throws, so they take place
            // before the release.
            Assert.Equal(new[] { 100, 101, 102 }, cp.Unadvised);
        }

        [Fact]
        public void DisposeWithNothingAddedHasNothingToRelease()
        {
            var cp = new FakeConnectionPoint();
            // Neither call throws, unlike the previous test, so Dispose reaches the release only
            // once something has been advised. The same fake is shared by both providers, and its
            // Unadvised list stays empty.
            new _DVFDrvComboEvents_EventProvider(cp).Dispose();
            new _DExplorerTreeEvents_EventProvider(cp).Dispose();
            Assert.Empty(cp.Unadvised);
        }
    }
}
