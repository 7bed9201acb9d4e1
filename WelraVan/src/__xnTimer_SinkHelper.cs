namespace WelraVan
{
	using System.Runtime.InteropServices;

/// <summary>
/// Sink for the timer connection point; each instance carries one OnTimer handler.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class __xnTimer_SinkHelper:__xnTimer
{
    public __xnTimer_OnTimerEventHandler m_OnTimerDelegate;
    public int m_dwCookie;

		/// <summary>
		/// A tick with no handler set is ignored.
		/// </summary>
		public void OnTimer()
		{
		if(m_OnTimerDelegate != null)
		{
		m_OnTimerDelegate();
		}
		}

    /// <summary>
    /// The cookie stays zero until the provider stores the value returned by Advise.
    /// </summary>
    internal __xnTimer_SinkHelper():base()
    {
        m_dwCookie = 0;
        m_OnTimerDelegate = null;
    }
    }
}
