namespace WelraVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

/// <summary>
/// Turns .NET event add/remove into COM Advise/Unadvise calls, one sink per handler, all held in
/// m_aEventSinkHelpers under a lock on this instance.
/// </summary>
internal sealed class __xnDialogs_EventProvider : __xnDialogs_Event, IDisposable
{
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs lazily on the first subscription; the connection point is found by the IID, the Guid on
    /// the __xnDialogs interface.
    /// </summary>
    private void Init()
    {
        System.Guid iid = typeof(__xnDialogs).GUID;
        m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
        // The sink list is created together with the connection point, and both are set back to
        // null together when the last handler is removed.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Every add creates a new sink and Advise call, so adding the same handler twice gives two
    /// sinks and two callbacks per event.
    /// </summary>
    public void add_WMCommand(__xnDialogs_WMCommandEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            // A null connection point means either no subscription yet or all of them removed;
            // either way Init starts over.
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            // Advise runs before the handler is stored and the sink is listed, so if it throws,
            // nothing is added to the list.
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_WMCommandDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes only the first sink whose handler is equal; a handler added twice needs two removes.
    /// An unknown handler or an empty provider does nothing.
    /// </summary>
    public void remove_WMCommand(__xnDialogs_WMCommandEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        // The null check skips sinks that belong to other event kinds, since all
                        // kinds share the same list.
                        if (sinkHelper.m_WMCommandDelegate != null && sinkHelper.m_WMCommandDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie stored at add time identifies this sink to the connection
                            // point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // cnt is the count before removal, so cnt > 1 means other sinks, of
                            // any event kind, are still advised and the connection point must be
                            // kept.
                            if (cnt > 1)
                            {
                                break;
                            }
                            // Only when the last sink goes is the connection point released, so
                            // the next add calls Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as add_WMCommand, storing the handler in the sink's InitDialog slot.
    /// </summary>
    public void add_InitDialog(__xnDialogs_InitDialogEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_InitDialogDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as remove_WMCommand, matching on the InitDialog slot only.
    /// </summary>
    public void remove_InitDialog(__xnDialogs_InitDialogEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_InitDialogDelegate != null && sinkHelper.m_InitDialogDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as add_WMCommand for FileChange.
    /// </summary>
    public void add_FileChange(__xnDialogs_FileChangeEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_FileChangeDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }
    
    /// <summary>
    /// Same pattern as remove_WMCommand, matching the FileChange slot.
    /// </summary>
    public void remove_FileChange(__xnDialogs_FileChangeEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FileChangeDelegate != null && sinkHelper.m_FileChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as add_WMCommand for FolderChange.
    /// </summary>
    public void add_FolderChange(__xnDialogs_FolderChangeEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_FolderChangeDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as remove_WMCommand, matching the FolderChange slot.
    /// </summary>
    public void remove_FolderChange(__xnDialogs_FolderChangeEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_FolderChangeDelegate != null && sinkHelper.m_FolderChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as add_WMCommand for DialogOK; the handler can set bCancel through its ref
    /// argument.
    /// </summary>
    public void add_DialogOK(__xnDialogs_DialogOKEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_DialogOKDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as remove_WMCommand, matching the DialogOK slot.
    /// </summary>
    public void remove_DialogOK(__xnDialogs_DialogOKEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_DialogOKDelegate != null && sinkHelper.m_DialogOKDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as add_WMCommand for TypeChange.
    /// </summary>
    public void add_TypeChange(__xnDialogs_TypeChangeEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_TypeChangeDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as remove_WMCommand, matching the TypeChange slot.
    /// </summary>
    public void remove_TypeChange(__xnDialogs_TypeChangeEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_TypeChangeDelegate != null && sinkHelper.m_TypeChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as add_WMCommand for DialogClose.
    /// </summary>
    public void add_DialogClose(__xnDialogs_DialogCloseEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnDialogs_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_DialogCloseDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Same pattern as remove_WMCommand, matching the DialogClose slot.
    /// </summary>
    public void remove_DialogClose(__xnDialogs_DialogCloseEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_aEventSinkHelpers != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_DialogCloseDelegate != null && sinkHelper.m_DialogCloseDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < cnt);
                }
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    event __xnDialogs_WMCommandEventHandler __xnDialogs_Event.WMCommand
    {
        add { add_WMCommand(value); }
        remove { remove_WMCommand(value); }
    }

    event __xnDialogs_InitDialogEventHandler __xnDialogs_Event.InitDialog
    {
        add { add_InitDialog(value); }
        remove { remove_InitDialog(value); }
    }

    event __xnDialogs_FileChangeEventHandler __xnDialogs_Event.FileChange
    {
        add { add_FileChange(value); }
        remove { remove_FileChange(value); }
    }

    event __xnDialogs_FolderChangeEventHandler __xnDialogs_Event.FolderChange
    {
        add { add_FolderChange(value); }
        remove { remove_FolderChange(value); }
    }

    event __xnDialogs_DialogOKEventHandler __xnDialogs_Event.DialogOK
    {
        add { add_DialogOK(value); }
        remove { remove_DialogOK(value); }
    }

    event __xnDialogs_TypeChangeEventHandler __xnDialogs_Event.TypeChange
    {
        add { add_TypeChange(value); }
        remove { remove_TypeChange(value); }
    }

    event __xnDialogs_DialogCloseEventHandler __xnDialogs_Event.DialogClose
    {
        add { add_DialogClose(value); }
        remove { remove_DialogClose(value); }
    }

    /// <summary>
    /// The cast throws InvalidCastException at once if the object does not implement
    /// IConnectionPointContainer.
    /// </summary>
    public __xnDialogs_EventProvider(object container)
    {
        m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// SuppressFinalize follows Finalize so the same cleanup is not run again by the garbage
    /// collector.
    /// </summary>
    public void Dispose()
    {
        Finalize();
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Unadvises every sink still listed and releases the connection point, as the remove methods
    /// do when the last sink goes; Dispose calls it.
    /// </summary>
    void Finalize()
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint != null)
            {
                int cnt = m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < cnt)
                {
                    do
                    {
                        var sinkHelper = (__xnDialogs_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        index++;
                    }
                    while (index < cnt);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }
}
}
