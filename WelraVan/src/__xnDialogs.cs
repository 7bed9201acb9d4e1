namespace WelraVan
{

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

/// <summary>
/// Outgoing dispatch interface of the dialog component; the DispIds must stay as they are, since
/// the component calls each method by number.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("14D255D9-AB93-40F1-A6D1-ADEC0282935C")]
public interface __xnDialogs
{
    /// <summary>
    /// hDlg is a 32-bit int, so the handle is passed as the component sends it, with no IntPtr
    /// widening.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void WMCommand([In] int hDlg, [In] [Out] ref int wParam, [In] [Out] ref int lParam);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void InitDialog([In] int hDlg);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void FileChange([In] int hDlg);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void FolderChange([In] int hDlg);

    /// <summary>
    /// DialogOK passes bCancel by reference so a handler can change its value for the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    void DialogOK([In] [Out] ref bool bCancel);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(6)]
    void TypeChange([In] int hDlg);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(7)]
    void DialogClose();
}

/// <summary>
/// Delegates match the interface methods one for one, including the ref parameters, so the sink can
/// pass arguments straight through.
/// </summary>
[ComVisible(false)]
public delegate void __xnDialogs_DialogCloseEventHandler();

[ComVisible(false)]
public delegate void __xnDialogs_DialogOKEventHandler([In] [Out] ref bool bCancel);

[ComVisible(false)]
public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);

[ComVisible(false)]
public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);

[ComVisible(false)]
public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);

[ComVisible(false)]
public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);

[ComVisible(false)]
public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In] [Out] ref int wParam, [In] [Out] ref int lParam);

/// <summary>
/// Events object of the dialog component: the caller's runtime reads ComEventInterface to create
/// the provider that maps these events onto the __xnDialogs connection point.
/// </summary>
[ComEventInterface(typeof(__xnDialogs), typeof(__xnDialogs_EventProvider))]
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ComVisible(false)]
public interface __xnDialogs_Event
{
    event __xnDialogs_WMCommandEventHandler WMCommand;
    event __xnDialogs_InitDialogEventHandler InitDialog;
    event __xnDialogs_FileChangeEventHandler FileChange;
    event __xnDialogs_FolderChangeEventHandler FolderChange;
    event __xnDialogs_DialogOKEventHandler DialogOK;
    event __xnDialogs_TypeChangeEventHandler TypeChange;
    event __xnDialogs_DialogCloseEventHandler DialogClose;
}
}
