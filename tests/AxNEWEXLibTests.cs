/*
 * Tests the WinForms wrappers without a live control. The event tests build each wrapper's
 * multicaster directly, call its sink methods in sequence, and record what the handlers receive in
 * a string that is checked at the end. This checks the arguments, the order of delivery, the
 * sender, and values written back through ref. The last test checks that, with no control, the
 * methods stop at the ocx null check.
 */
using System;
using System.Windows.Forms;
using AxNEWEXLib;
using Xunit;

namespace Tests
{
    // The wrappers' events, driven through their multicasters as the control would call them. Mono can
    // construct an AxHost (with a display) but not create its control, so the wrappers have none.
    public class AxNEWEXLibTests
    {
        [Fact]
        public void ListEventsReachHandlersWithTheWrapperAsSender()
        {
            using (var list = new AxExplorerList())
            {
                // Builds the multicaster with the wrapper, as CreateSink would, without any COM
                // connection. The sender that handlers receive must therefore come from the
                // wrapper passed here.
                var events = new AxExplorerListEventMulticaster(list);
                // Every handler appends to this string, so a single comparison at the end checks
                // the values and also the order in which the events arrived.
                string seen = "";
                list.DirRenamed += (s, e) => { Assert.Same(list, s); seen += e.oldname + ">" + e.newname + ":" + e.data + ";"; };
                list.OnShellopDone += (s, e) => { Assert.Same(list, s); seen += "op" + e.operation + ";"; };
                // Concatenates the four numbers, so MouseDown(1, 2, 30, 40) adds "down123040;".
                list.MouseDownEvent += (s, e) => { Assert.Same(list, s); seen += "down" + e.button + e.shift + e.x + e.y + ";"; };
                list.MouseUpEvent += (s, e) => { Assert.Same(list, s); seen += "up" + e.button + ";"; };
                list.GetFileName += (s, e) => { Assert.Same(list, s); seen += "name;"; };
                list.FolderClick += (s, e) => { Assert.Same(list, s); seen += "folder;"; };
                // This handler only changes the key. The assertion on key checks that the change
                // travels back through the ref parameter.
                list.KeyPressEvent += (s, e) => { Assert.Same(list, s); e.keyAscii = 0; };

                events.DirRenamed("a", "b", 7);
                events.OnShellopDone(3);
                events.MouseDown(1, 2, 30, 40);
                events.MouseUp(2, 0, 0, 0);
                events.GetFileName();
                events.FolderClick();
                short key = 65;
                // key starts at 65, and the handler sets keyAscii to 0, which must come back into
                // key.
                events.KeyPress(ref key);

                Assert.Equal("a>b:7;op3;down123040;up2;name;folder;", seen);
                Assert.Equal(0, key);
            }
        }

        [Fact]
        public void TreeEventsReachHandlersWithTheWrapperAsSender()
        {
            using (var tree = new AxExplorerTree())
            {
                var events = new AxExplorerTreeEventMulticaster(tree);
                string seen = "";
                // Incrementing rather than overwriting shows that the handler received the
                // original value: 65 must come back as 66.
                tree.KeyPressEvent += (s, e) => { Assert.Same(tree, s); e.keyAscii++; };
                tree.MouseDownEvent += (s, e) => { Assert.Same(tree, s); seen += "down" + e.button + e.shift + e.x + e.y + ";"; };
                // Records only y, so MouseUp(1, 0, 0, 9) adds "up9;". This shows the fourth
                // argument arriving as y.
                tree.MouseUpEvent += (s, e) => { Assert.Same(tree, s); seen += "up" + e.y + ";"; };
                tree.TreeDataChanged += (s, e) => { Assert.Same(tree, s); seen += "data;"; };
                tree.OnDirChanged += (s, e) => { Assert.Same(tree, s); seen += "dir;"; };

                short key = 65;
                events.KeyPress(ref key);
                events.MouseDown(1, 2, 30, 40);
                events.MouseUp(1, 0, 0, 9);
                events.TreeDataChanged();
                events.OnDirChanged();

                Assert.Equal(66, key);
                Assert.Equal("down123040;up9;data;dir;", seen);
            }
        }

        [Fact]
        public void MethodsWithoutAControlThrowInvalidActiveXState()
        {
            using (var list = new AxExplorerList())
            using (var tree = new AxExplorerTree())
            using (var combo = new AxVFDrvCombo())
            {
                // No control was created, so ocx is null and each call throws before it reaches
                // COM. AxVFDrvCombo is expected to behave the same way.
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => list.RefreshList(true));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => tree.RenameViewItem("a", "b", 1));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => combo.AboutBox());
            }
        }
    }
}
