/*
 * Bridges events raised by COM controls to .NET delegates, and declares one control as an imported
 * COM class. Each sink helper implements an event interface and forwards each incoming call to the
 * matching delegate field, doing nothing when that field is null, so handlers are attached by
 * assigning the fields. The imported class maps its methods to dispatch IDs and leaves their
 * bodies and its events to the runtime, which supplies them through the COM object.
 */
namespace NEWEXLib
{
   /// <summary>
   /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM reaches
   /// the helper only through the event interface it implements. Each delegate field holds the
   /// handler for one event, and m_dwCookie is a plain int that starts at zero.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(
      System.Runtime.InteropServices.ClassInterfaceType.None)]
   public sealed class _DExplorerTreeEvents_SinkHelper : _DExplorerTreeEvents
   {
      public _DExplorerTreeEvents_KeyPressEventHandler m_KeyPressDelegate;
      public _DExplorerTreeEvents_MouseUpEventHandler m_MouseUpDelegate;
      public _DExplorerTreeEvents_MouseDownEventHandler m_MouseDownDelegate;
      public _DExplorerTreeEvents_TreeDataChangedEventHandler m_TreeDataChangedDelegate;
      public _DExplorerTreeEvents_OnDirChangedEventHandler m_OnDirChangedDelegate;
        public int m_dwCookie;

      /// <summary>
      /// KeyAscii is passed by ref, so a handler may rewrite the key code and the caller sees the
      /// new value; with no handler the value comes back unchanged.
      /// </summary>
      public void KeyPress (ref System.Int16 KeyAscii)
      {
         // The null check is needed because invoking an unassigned delegate throws
         // NullReferenceException; an event with no handler is simply dropped.
         if (m_KeyPressDelegate != null)
            m_KeyPressDelegate (ref KeyAscii);
      }

      /// <summary>
      /// Button and Shift arrive as 16-bit values and the coordinates as 32-bit values, all passed
      /// to the handler unchanged.
      /// </summary>
      public void MouseUp (System.Int16 Button, System.Int16 Shift, System.Int32 x, System.Int32 y)
      {
         if (m_MouseUpDelegate != null)
            m_MouseUpDelegate (Button, Shift, x, y);
      }

      public void MouseDown (System.Int16 Button, System.Int16 Shift, System.Int32 x, System.Int32 y)
      {
         if (m_MouseDownDelegate != null)
            m_MouseDownDelegate (Button, Shift, x, y);
      }

      public void TreeDataChanged ()
      {
         if (m_TreeDataChangedDelegate != null)
            m_TreeDataChangedDelegate ();
      }

      public void OnDirChanged ()
      {
         if (m_OnDirChangedDelegate != null)
            m_OnDirChangedDelegate ();
      }

      /// <summary>
      /// The constructor is internal, so only code in this assembly creates helpers; it sets the
      /// cookie to zero and every delegate to null, the same values the runtime would give the
      /// fields by default.
      /// </summary>
      internal _DExplorerTreeEvents_SinkHelper ()
      {
         m_dwCookie = 0;
         m_KeyPressDelegate = null;
         m_MouseUpDelegate = null;
         m_MouseDownDelegate = null;
         m_TreeDataChangedDelegate = null;
         m_OnDirChangedDelegate = null;
      }
   }

   /// <summary>
   /// This helper implements no event methods, so it carries only the cookie field, which its
   /// internal constructor sets to zero.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(
      System.Runtime.InteropServices.ClassInterfaceType.None)]
   public sealed class _DVFDrvComboEvents_SinkHelper : _DVFDrvComboEvents
   {
        public int m_dwCookie;

      internal _DVFDrvComboEvents_SinkHelper ()
      {
         m_dwCookie = 0;
      }
   }

   /// <summary>
   /// Follows the same forwarding pattern as the tree sink for the list control's seven events;
   /// DirRenamed also passes the old and new names and an Int32 Data value straight through.
   /// </summary>
   [System.Runtime.InteropServices.ClassInterface(
      System.Runtime.InteropServices.ClassInterfaceType.None)]
   public sealed class _DExplorerListEvents_SinkHelper : _DExplorerListEvents
   {
      public _DExplorerListEvents_DirRenamedEventHandler m_DirRenamedDelegate;
      public _DExplorerListEvents_OnShellopDoneEventHandler m_OnShellopDoneDelegate;
      public _DExplorerListEvents_MouseUpEventHandler m_MouseUpDelegate;
      public _DExplorerListEvents_MouseDownEventHandler m_MouseDownDelegate;
      public _DExplorerListEvents_KeyPressEventHandler m_KeyPressDelegate;
      public _DExplorerListEvents_GetFileNameEventHandler m_GetFileNameDelegate;
      public _DExplorerListEvents_FolderClickEventHandler m_FolderClickDelegate;
        public int m_dwCookie;

      public void DirRenamed (System.String Oldname, System.String Newname, System.Int32 Data)
      {
         if (m_DirRenamedDelegate != null)
            m_DirRenamedDelegate (Oldname, Newname, Data);
      }

      public void OnShellopDone (System.Int16 Operation)
      {
         if (m_OnShellopDoneDelegate != null)
            m_OnShellopDoneDelegate (Operation);
      }

      public void MouseUp (System.Int16 Button, System.Int16 Shift, System.Int32 x, System.Int32 y)
      {
         if (m_MouseUpDelegate != null)
            m_MouseUpDelegate (Button, Shift, x, y);
      }

      public void MouseDown (System.Int16 Button, System.Int16 Shift, System.Int32 x, System.Int32 y)
      {
         if (m_MouseDownDelegate != null)
            m_MouseDownDelegate (Button, Shift, x, y);
      }

      /// <summary>
      /// As in the tree sink, a handler may change KeyAscii and the caller sees the change.
      /// </summary>
      public void KeyPress (ref System.Int16 KeyAscii)
      {
         if (m_KeyPressDelegate != null)
            m_KeyPressDelegate (ref KeyAscii);
      }

      public void GetFileName ()
      {
         if (m_GetFileNameDelegate != null)
            m_GetFileNameDelegate ();
      }

      public void FolderClick ()
      {
         if (m_FolderClickDelegate != null)
            m_FolderClickDelegate ();
      }

      internal _DExplorerListEvents_SinkHelper ()
      {
         m_dwCookie = 0;
         m_DirRenamedDelegate = null;
         m_OnShellopDoneDelegate = null;
         m_MouseUpDelegate = null;
         m_MouseDownDelegate = null;
         m_KeyPressDelegate = null;
         m_GetFileNameDelegate = null;
         m_FolderClickDelegate = null;
      }
   }

   /// <summary>
   /// ComImport with the Guid makes the runtime create the COM object registered under that class
   /// ID when this class is constructed. ComSourceInterfaces names _DExplorerListEvents as the
   /// outgoing interface, written in the double-null-terminated list form the attribute expects.
   /// </summary>
   [System.Runtime.InteropServices.ComImport()]
   [System.Runtime.InteropServices.Guid("05B9F8CB-05D2-11D1-A081-444553540000")]
   [System.Runtime.InteropServices.TypeLibType (
      System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate |
      System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
   [System.Runtime.InteropServices.ComSourceInterfaces("NEWEXLib._DExplorerListEvents\0\0")]
   [System.Runtime.InteropServices.ClassInterface(
      System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class ExplorerListClass : _DExplorerList, ExplorerList, _DExplorerListEvents_Event
   {
      /// <summary>
      /// InternalCall means the runtime supplies the body and dispatches to the COM method with ID
      /// 11, while PreserveSig keeps the signature exactly as declared.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
         System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.InteropServices.DispId(11)]
      public virtual extern void RefreshList (bool bPaint);

      [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
         System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.InteropServices.DispId(12)]
      public virtual extern void CreateDir ();

      /// <summary>
      /// Dispatch ID -552 is the standard DISPID_ABOUTBOX, which ActiveX controls use to show their
      /// about dialog.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(
         System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
         System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [System.Runtime.InteropServices.DispId(-552)]
      public virtual extern void AboutBox ();

      /// <summary>
      /// The events of _DExplorerListEvents_Event; the runtime routes them to its event provider.
      /// </summary>
      public virtual extern event _DExplorerListEvents_DirRenamedEventHandler DirRenamed;
      /// <summary>
      /// Each event here has the same delegate type as one field of
      /// _DExplorerListEvents_SinkHelper.
      /// </summary>
      public virtual extern event _DExplorerListEvents_OnShellopDoneEventHandler OnShellopDone;
      public virtual extern event _DExplorerListEvents_MouseUpEventHandler MouseUp;
      public virtual extern event _DExplorerListEvents_MouseDownEventHandler MouseDown;
      public virtual extern event _DExplorerListEvents_KeyPressEventHandler KeyPress;
      public virtual extern event _DExplorerListEvents_GetFileNameEventHandler GetFileName;
      public virtual extern event _DExplorerListEvents_FolderClickEventHandler FolderClick;
   }
}
