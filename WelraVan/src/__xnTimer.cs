namespace WelraVan
{

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

/// <summary>
/// Outgoing dispatch interface of the timer; its Guid is the IID by which the timer provider's
/// Init finds the connection point.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("A6BBAFBC-E808-409A-A716-EDFEA52DE28C")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
public interface __xnTimer
{
    /// <summary>
    /// OnTimer carries no arguments; DispId 1 is how the component calls it.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnTimer();
}

[ComVisible(false)]
public delegate void __xnTimer_OnTimerEventHandler();

/// <summary>
/// Events object of the timer: the caller's runtime reads ComEventInterface to create the provider
/// that maps OnTimer onto the __xnTimer connection point.
/// </summary>
[ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider))]
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ComVisible(false)]
public interface __xnTimer_Event
{
    event __xnTimer_OnTimerEventHandler OnTimer;
}
}
