namespace NEWEXLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The list control's coclass interface: its methods and its events, created as ExplorerListClass.
    /// </summary>
    [ComImport]
    [Guid("05B9F8C9-05D2-11D1-A081-444553540000")]
    [CoClass(typeof(ExplorerListClass))]
    public interface ExplorerList : _DExplorerList, _DExplorerListEvents_Event {
    }

    [ComImport]
    [Guid("05B9F8C5-05D2-11D1-A081-444553540000")]
    [CoClass(typeof(ExplorerTreeClass))]
    public interface ExplorerTree : _DExplorerTree, _DExplorerTreeEvents_Event {
    }

    [ComImport]
    [Guid("FAF949C2-1DAF-11D3-A0F9-00409505ECD6")]
    [CoClass(typeof(VFDrvComboClass))]
    public interface VFDrvCombo : _DVFDrvCombo, _DVFDrvComboEvents_Event {
    }

    /// <summary>
    /// The drive combo's outgoing event interface; it fires no events, and its IID is the one its
    /// event provider asks the connection point container for.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("FAF949C3-1DAF-11D3-A0F9-00409505ECD6")]
    public interface _DVFDrvComboEvents {
    }

    /// <summary>
    /// The list's events as .NET events; the runtime hands subscriptions to the provider named here,
    /// which advises a sink helper on the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DExplorerListEvents), typeof(_DExplorerListEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DExplorerListEvents_Event {
        event _DExplorerListEvents_DirRenamedEventHandler DirRenamed;
        event _DExplorerListEvents_OnShellopDoneEventHandler OnShellopDone;
        event _DExplorerListEvents_MouseUpEventHandler MouseUp;
        event _DExplorerListEvents_MouseDownEventHandler MouseDown;
        event _DExplorerListEvents_KeyPressEventHandler KeyPress;
        event _DExplorerListEvents_GetFileNameEventHandler GetFileName;
        event _DExplorerListEvents_FolderClickEventHandler FolderClick;
    }

    [ComEventInterface(typeof(_DExplorerTreeEvents), typeof(_DExplorerTreeEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DExplorerTreeEvents_Event {
        event _DExplorerTreeEvents_KeyPressEventHandler KeyPress;
        event _DExplorerTreeEvents_MouseUpEventHandler MouseUp;
        event _DExplorerTreeEvents_MouseDownEventHandler MouseDown;
        event _DExplorerTreeEvents_TreeDataChangedEventHandler TreeDataChanged;
        event _DExplorerTreeEvents_OnDirChangedEventHandler OnDirChanged;
    }

    [ComEventInterface(typeof(_DVFDrvComboEvents), typeof(_DVFDrvComboEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DVFDrvComboEvents_Event {
    }
}
