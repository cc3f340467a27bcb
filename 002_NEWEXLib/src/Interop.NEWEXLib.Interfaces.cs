#pragma warning disable CS1591, CS0108, CS0162

namespace NEWEXLib
{
    /// <summary>
    /// FCanCreate | FControl: the runtime creates this through COM by the Guid
    /// below, so the Guid must match the registered control or activation fails.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("NEWEXLib._DExplorerTreeEvents\0\0")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("05B9F8C7-05D2-11D1-A081-444553540000")]
    public class ExplorerTreeClass : _DExplorerTree, ExplorerTree, _DExplorerTreeEvents_Event {
        /// <summary>
        /// This carries the same DispId 11 as _DExplorerTree.FolderClick, and the control resolves
        /// the call only by that id, so the class member and the interface member must change
        /// together. The string is marshaled as a BSTR that is allocated for the call and freed
        /// after it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FolderClick([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szFolder);
        /// <summary>
        /// The bool has no MarshalAs, so on this dispatch call it travels as a VARIANT_BOOL, where
        /// true is -1 and false is 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RefreshTree(bool bPaint);
        /// <summary>
        /// Both names go out as BSTRs and Data as a 32-bit int, which is the same parameter shape
        /// as DirRenamed on the list events.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RenameViewItem([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Oldname, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Newname, int Data);
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX, so a container looking for the stock about-box id
        /// finds this method. Every AboutBox in this file uses that id.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// The events of _DExplorerTreeEvents_Event; the runtime routes them to its event provider.
        /// </summary>
        public virtual extern event _DExplorerTreeEvents_KeyPressEventHandler KeyPress;
        /// <summary>
        /// Each event's delegate type fixes what a handler receives, and it has to line up with the
        /// matching method on _DExplorerTreeEvents.
        /// </summary>
        public virtual extern event _DExplorerTreeEvents_MouseUpEventHandler MouseUp;
        /// <summary>
        /// Same shape as MouseUp: button and shift as 16-bit values, then x and y as 32-bit pixel
        /// coordinates.
        /// </summary>
        public virtual extern event _DExplorerTreeEvents_MouseDownEventHandler MouseDown;
        /// <summary>
        /// Carries no data, so a handler learns only that the event fired.
        /// </summary>
        public virtual extern event _DExplorerTreeEvents_TreeDataChangedEventHandler TreeDataChanged;
        /// <summary>
        /// Maps to DispId 1 on _DExplorerTreeEvents and, like TreeDataChanged, passes no arguments.
        /// </summary>
        public virtual extern event _DExplorerTreeEvents_OnDirChangedEventHandler OnDirChanged;
    }

    /// <summary>
    /// Creatable control like ExplorerTreeClass, but under its own Guid and event source.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach it only
    /// through the interfaces it lists. The source string is a null-separated list of interface
    /// names, and the doubled null ends the list.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("NEWEXLib._DVFDrvComboEvents\0\0")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("FAF949C4-1DAF-11D3-A0F9-00409505ECD6")]
    public class VFDrvComboClass : _DVFDrvCombo, VFDrvCombo, _DVFDrvComboEvents_Event {
        /// <summary>
        /// Only one member is declared on this class, and it uses the stock about-box id like every
        /// other AboutBox here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// InterfaceIsIDispatch: calls go through IDispatch::Invoke by DispId, so
    /// reordering members is harmless but changing an id is not.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("05B9F8C9-05D2-11D1-A081-444553540000")]
    public interface _DExplorerList {
        /// <summary>
        /// Reuses id 11, which FolderClick also has on _DExplorerTree. DispIds are scoped per
        /// interface, so the overlap does not clash. bPaint crosses as a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RefreshList(bool bPaint);
        /// <summary>
        /// No arguments and no result cross this call, so id 12 alone selects it inside the
        /// control's Invoke.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateDir();
        /// <summary>
        /// Stock about-box id, as on the other interfaces.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    /// <summary>
    /// ExplorerTreeClass implements this dispatch interface. FHidden keeps it out of type browsers.
    /// Its ids 11, 12, 13 and -552 are repeated on the class members and must stay equal to them.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("05B9F8C5-05D2-11D1-A081-444553540000")]
    public interface _DExplorerTree {
        /// <summary>
        /// The folder string is the only input and is passed as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FolderClick([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szFolder);
        /// <summary>
        /// bPaint is marshaled as a VARIANT_BOOL, -1 for true and 0 for false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RefreshTree(bool bPaint);
        /// <summary>
        /// Id 13. Oldname and Newname are BSTRs and Data is a 32-bit int, in that order, which
        /// Invoke relies on when it maps positional arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RenameViewItem([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Oldname, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Newname, int Data);
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    /// <summary>
    /// VFDrvComboClass implements this dispatch interface. It carries the same FHidden and
    /// FDispatchable flags as _DExplorerTree, under its own Guid.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.GuidAttribute("FAF949C2-1DAF-11D3-A0F9-00409505ECD6")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DVFDrvCombo {
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of any exported type library, so it serves only
    /// managed subscribers. OLE_XPOS_PIXELS and OLE_YPOS_PIXELS are stdole aliases for long, so x
    /// and y arrive as 32-bit pixel counts.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerTreeEvents_MouseUpEventHandler(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Parameterless, matching OnDirChanged on _DExplorerTreeEvents.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerTreeEvents_OnDirChangedEventHandler();

    /// <summary>
    /// ref matches the by-reference KeyAscii on the event method. A value the handler stores in it
    /// is returned through the argument to the code that raised the event.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerTreeEvents_KeyPressEventHandler(ref short KeyAscii);

    /// <summary>
    /// Same parameter list as the tree's MouseUp delegate, tied to stock id -605 on the event
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerTreeEvents_MouseDownEventHandler(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Parameterless, matching TreeDataChanged with DispId 2.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerTreeEvents_TreeDataChangedEventHandler();

    /// <summary>
    /// The list delegates repeat the tree's mouse and key shapes but are separate types. A delegate
    /// instance of a tree type can't be attached to a list event directly, though a method group
    /// converts to either.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_MouseUpEventHandler(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Operation is a 16-bit value. This signature fixes only its width, and its meaning comes from
    /// the control.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_OnShellopDoneEventHandler(short Operation);

    /// <summary>
    /// No arguments and a void return, so a handler can't return data through this event.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_GetFileNameEventHandler();

    /// <summary>
    /// Same by-reference KeyAscii as the tree's KeyPress, so a handler's write is returned the same
    /// way.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_KeyPressEventHandler(ref short KeyAscii);

    /// <summary>
    /// Mirrors the list's MouseDown event method, with stock id -605.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_MouseDownEventHandler(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Unlike the tree's FolderClick method, this event passes no folder string.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_FolderClickEventHandler();

    /// <summary>
    /// Both names arrive as BSTRs that the runtime turns into managed strings before the handler
    /// runs, along with the 32-bit Data.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DExplorerListEvents_DirRenamedEventHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Oldname, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Newname, int Data);

    /// <summary>
    /// FDispatchable: the control raises these events through
    /// IDispatch::Invoke, so each DispId must match what the control fires.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("05B9F8C6-05D2-11D1-A081-444553540000")]
    public interface _DExplorerTreeEvents {
        /// <summary>
        /// Ids 1 and 2 are this control's own events, and the stock ids below cover the mouse and
        /// key events.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDirChanged();
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TreeDataChanged();
        /// <summary>
        /// -605 is the stock DISPID_MOUSEDOWN. Button and Shift are 16-bit, and x and y are pixel
        /// longs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-605)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// -607 is the stock DISPID_MOUSEUP, with the same arguments as MouseDown.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-607)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// -603 is the stock DISPID_KEYPRESS. KeyAscii is passed by reference, so a handler's
        /// change is returned through it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-603)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyPress(ref short KeyAscii);
    }

    /// <summary>
    /// Event dispinterface for the list. Unlike _DExplorerList it has no FHidden flag. Its members
    /// appear in the order 1, 2, -603, -605, -607, 3, 4, and the control finds each one by id, not
    /// by position.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("05B9F8CA-05D2-11D1-A081-444553540000")]
    public interface _DExplorerListEvents {
        /// <summary>
        /// Id 1 here is a parameterless event, while FolderClick on _DExplorerTree is an outgoing
        /// method with id 11 and a string argument. Only the name is shared.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FolderClick();
        /// <summary>
        /// Id 2 carries no arguments, so any file name has to be read from the control by other
        /// calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFileName();
        [global::System.Runtime.InteropServices.DispIdAttribute(-603)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyPress(ref short KeyAscii);
        [global::System.Runtime.InteropServices.DispIdAttribute(-605)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        [global::System.Runtime.InteropServices.DispIdAttribute(-607)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// Custom id 3. Operation crosses as a 16-bit short.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnShellopDone(short Operation);
        /// <summary>
        /// Custom id 4. Its parameter list matches RenameViewItem on _DExplorerTree and the
        /// DirRenamed delegate, and all three must stay in step.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DirRenamed([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Oldname, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Newname, int Data);
    }
}
