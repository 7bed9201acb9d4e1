namespace WelraVan
{
	using System.Runtime.InteropServices;

/// <summary>
/// Sink object handed to the COM connection point; each instance carries at most one non-null
/// handler, so one Advise call serves exactly one .NET subscription.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class __xnDialogs_SinkHelper:__xnDialogs
{
    public __xnDialogs_WMCommandEventHandler m_WMCommandDelegate;
    public __xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
    public __xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
    public __xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
    public __xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
    public __xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
    public __xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
    public int m_dwCookie;

		/// <summary>
		/// Each event method forwards only when its delegate is set; a sink made for another event
		/// receives every callback too and ignores the rest.
		/// </summary>
		public void WMCommand(int hDlg, ref int wParam, ref int lParam)
		{
		if(m_WMCommandDelegate != null)
		{
		// The ref arguments are passed through so a handler's changes to wParam and lParam reach
		// the COM caller.
		m_WMCommandDelegate(hDlg, ref wParam, ref lParam);
		}
		}
		public void InitDialog(int hDlg)
		{
		if(m_InitDialogDelegate != null)
		{
		m_InitDialogDelegate(hDlg);
		}
		}
		public void FileChange(int hDlg)
		{
		if(m_FileChangeDelegate != null)
		{
		m_FileChangeDelegate(hDlg);
		}
		}
		public void FolderChange(int hDlg)
		{
		if(m_FolderChangeDelegate != null)
		{
		m_FolderChangeDelegate(hDlg);
		}
		}
		public void DialogOK(ref bool bCancel)
		{
		if(m_DialogOKDelegate != null)
		{
		m_DialogOKDelegate(ref bCancel);
		}
		}
		public void TypeChange(int hDlg)
		{
		if(m_TypeChangeDelegate != null)
		{
		m_TypeChangeDelegate(hDlg);
		}
		}
		public void DialogClose()
		{
		if(m_DialogCloseDelegate != null)
		{
		m_DialogCloseDelegate();
		}
		}

    /// <summary>
    /// The cookie stays zero until the provider stores the value returned by Advise.
    /// </summary>
    internal __xnDialogs_SinkHelper():base()
    {
        m_dwCookie = 0;
        m_WMCommandDelegate = null;
        m_InitDialogDelegate = null;
        m_FileChangeDelegate = null;
        m_FolderChangeDelegate = null;
        m_DialogOKDelegate = null;
        m_TypeChangeDelegate = null;
        m_DialogCloseDelegate = null;
    }
    }
}
