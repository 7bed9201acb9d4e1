namespace WelraVan
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

/// <summary>
/// Same per-handler sink scheme as the dialog provider, for the single OnTimer event.
/// </summary>
internal sealed class __xnTimer_EventProvider : __xnTimer_Event, IDisposable
{
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// The connection point is found by the IID, the Guid on the __xnTimer interface.
    /// </summary>
    private void Init()
    {
        System.Guid iid = typeof(__xnTimer).GUID;
        m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Each add makes its own sink and Advise call; adding the same handler twice gives two ticks
    /// per timer event.
    /// </summary>
    public void add_OnTimer(__xnTimer_OnTimerEventHandler handler)
    {
        System.Threading.Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            var sinkHelper = new __xnTimer_SinkHelper();
            m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
            sinkHelper.m_OnTimerDelegate = handler;
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            System.Threading.Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Removes the first matching sink only; the connection point is released and the list set to
    /// null only when that sink was the last one.
    /// </summary>
    public void remove_OnTimer(__xnTimer_OnTimerEventHandler handler)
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
                        var sinkHelper = (__xnTimer_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnTimerDelegate != null && sinkHelper.m_OnTimerDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie from Advise identifies this sink to the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt > 1)
                            {
                                break;
                            }
                            // Release happens only when cnt was 1, so the next add runs Init
                            // again.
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

    event __xnTimer_OnTimerEventHandler __xnTimer_Event.OnTimer
    {
        add { add_OnTimer(value); }
        remove { remove_OnTimer(value); }
    }

    public __xnTimer_EventProvider(object container)
    {
        m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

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
                        var sinkHelper = (__xnTimer_SinkHelper)m_aEventSinkHelpers[index];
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
