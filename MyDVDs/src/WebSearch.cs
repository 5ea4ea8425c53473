namespace MyDVDs
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using MsHtmHstInterop;

	/// <summary>
	/// <para type='description'>A browser.</para>
	/// </summary>
	public class WebSearch : Form, IDocHostUIHandler, IDocHostShowUI
    {
		/// <summary>
		/// <para type='description'>The dvdid.</para>
		/// </summary>
		string m_dvdid;

        private AxSHDocVw.AxWebBrowser WebBrowser;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// <para type='description'>Initializes a new instance of the <see cref='MyDVDs.WebSearch'/> class.</para>
		/// </summary>
		/// <param name='dvdid'>
		/// <para type='description'>The Dvd id.</para>
		/// </param>
		public WebSearch(string dvdid)
        {
            InitializeComponent();
            m_dvdid = dvdid;
		}

		/// <summary>
		/// <para type='description'>Cleans up any open resources.</para>
		/// </summary>
		/// <param name='disposing'>
		/// <para type='description'>Dispose?</para>
		/// </param>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// <para type='description'>Initializes the control.</para>
		/// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WebSearch));
            this.WebBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.WebBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // WebBrowser
            // 
                        this.WebBrowser.Enabled = true;
            this.WebBrowser.Location = new System.Drawing.Point(1, 1);
                        this.WebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WebBrowser.OcxState")));
            this.WebBrowser.Size = new System.Drawing.Size(300, 150);
            this.WebBrowser.TabIndex = 0;
            this.WebBrowser.DownloadBegin += new System.EventHandler(this.WebBrowser_DownloadBegin);
            // 
            // WebSearch
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 266);
            this.Controls.Add(this.WebBrowser);
            this.Name = "WebSearch";
            this.Text = "DVD Metadata Selection";
            this.Resize += new System.EventHandler(this.WebSearch_Resize);
            this.Load += new System.EventHandler(this.WebSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WebBrowser)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// <para type='description'>Handles window load events.</para>
		/// </summary>
		/// <param name='sender'>
		/// <para type='description'>The object that sent the event.</para>
		/// </param>
		/// <param name='e'>
		/// <para type='description'>The event arguments.</para>
		/// </param>
		private void WebSearch_Load(object sender, System.EventArgs e)
        {
            this.Width = 780;
            this.Height = 630;
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2);
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2);

            string url = string.Format("http://movie.metaservices.microsoft.com/dvdwizard/DVDWizard.asp?WMPFriendly=true&searchstring=&mode=SEARCH&dvdid={0}&locale=409&version=11.0.6000.6324&vc=1&vn=1&ds=1&tc=9&tr=&strgethistory=31&showall", m_dvdid);
            this.Cursor = Cursors.Arrow;
            WebBrowser.Navigate(url);
        }

		/// <summary>
		/// <para type='description'>Handles window resize events.</para>
		/// </summary>
		/// <param name='sender'>
		/// <para type='description'>The object that sent the event.</para>
		/// </param>
		/// <param name='e'>
		/// <para type='description'>The event arguments.</para>
		/// </param>
		private void WebSearch_Resize(object sender, System.EventArgs e)
        {
            WebBrowser.Width = this.Width - 9;
            WebBrowser.Height = this.Height - 35;
        }

        #region IDocHostUIHandler Members

        /// <summary>
        /// <para type='description'>Enable or disable this browser window.</para>
        /// </summary>
        /// <param name='fEnable'>
        /// <para type='description'>Non-zero to enable this browser window, zero to disable.</para>
        /// </param>
        public void EnableModeless(int fEnable)
        {
        }

        /// <summary>
        /// <para type='description'>Retrieve the path where the host configuration can be found.</para>
        /// </summary>
        /// <param name='pchKey'>
        /// <para type='description'>Pointer to text string that specifies the subkey to the host configuration path.</para>
        /// </param>
        /// <param name='dw'>
        /// <para type='description'>Reserved.</para>
        /// </param>
        public void GetOptionKeyPath(out string pchKey, uint dw)
        {
            pchKey = null;
        }

        /// <summary>
        /// <para type='description'>Translate accelerator commands.</para>
        /// </summary>
        /// <param name='lpmsg'>
        /// <para type='description'>Pointer to the current message.</para>
        /// </param>
        /// <param name='pguidCmdGroup'>
        /// <para type='description'>Pointer to the GUID of the command group.</para>
        /// </param>
        /// <param name='nCmdID'>
        /// <para type='description'>The command identifier.</para>
        /// </param>
        public void TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            throw new COMException("", 1);
        }

        /// <summary>
        /// <para type='description'>Enables the host to replace the source IDataObject.</para>
        /// </summary>
        /// <param name='pDO'>
        /// <para type='description'>IDataObject pointer to the original data object.</para>
        /// </param>
        /// <param name='ppDORet'>
        /// <para type='description'>Host can provide a new IDataObject pointer or pass back a null pointer if no data object replacement is to be supplied. If a pointer is returned in ppDORet, it must have an outstanding reference count that is released when the Trident object is destroyed or when a subsequent call supplies a replacement value.</para>
        /// </param>
        public void FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet)
        {
            ppDORet = null;
        }

        /// <summary>
        /// <para type='description'>Indicates a status change in the top-level frame window.</para>
        /// </summary>
        /// <param name='fActivate'>
        /// <para type='description'>Non-zero while the window is active, and the value is zero when the window changes to an inactive state. In MSHTHML 4.0 and later, this is an Int, not a Win32 BOOL type.</para>
        /// </param>
        public void OnFrameWindowActivate(int fActivate)
        {
        }

        /// <summary>
        /// <para type='description'>Update the UI.</para>
        /// </summary>
        public void UpdateUI()
        {
        }

        /// <summary>
        /// <para type='description'>Retrieve IDispatch object for the host that can be returned from Trident object's external property.</para>
        /// </summary>
		/// <param name='ppDispatch'>
		/// <para type='description'>Pointer to an IDispatch pointer for the host's object model. This interface must both be implemented and the pointer must be valid (not NULL). If either is missing, Trident will fail to instantiate with the GetExternal call.</para>
		/// </param>
        public void GetExternal(out Object ppDispatch)
        {
            ppDispatch = new External(this, m_dvdid);
        }

        /// <summary>
        /// <para type='description'>Enables the host to provide an alternate argument for the ShowContextMenu event and for the event object's 'srcElement' property.</para>
        /// </summary>
        /// <param name='dwID'>
        /// <para type='description'>A DWORD value indicating the menu and toolbar context as defined in the enumeration DOCHOSTUITYPE.</para>
        /// </param>
        /// <param name='ppt'>
        /// <para type='description'>POINT structure containing the x- and y-coordinates of the pointer position.</para>
        /// </param>
        /// <param name='pcmdtReserved'>
        /// <para type='description'>Pointer to the document's IOleCommandTarget interface.</para>
        /// </param>
        /// <param name='pdispReserved'>
        /// <para type='description'>Pointer to the document's IDispatch interface for the HTMLDocument object.</para>
        /// </param>
        public void ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
            throw new COMException("", 1);
        }

        /// <summary>
        /// <para type='description'>Enables the host to substitute an alternate URL for the one the navigation is about to navigate to.</para>
        /// </summary>
        /// <param name='dwTranslate'>
        /// <para type='description'>Flags constant that tells which URL was about to be navigated to. Values are taken from the enumeration DOCHOSTUITYPE.</para>
        /// </param>
        /// <param name='pchURLIn'>
        /// <para type='description'>A pointer to a OLECHAR value that is the URL that was about to be navigated to.</para>
        /// </param>
        /// <param name='ppchURLOut'>
        /// <para type='description'>A pointer to a pointer to a OLECHAR value that is the URI that will be navigated to instead; this is the value the host must supply to identify the URL. CoTaskMemAlloc should be used to allocate memory for the OLECHAR by the host, and CoTaskMemFree will be used to free the OLECHAR by Trident. If no translation is done, the return must be set to NULL.</para>
        /// </param>
        public void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, System.IntPtr ppchURLOut)
        {
        }

        /// <summary>
        /// <para type='description'>Notifies of an IME mode change within the control.</para>
        /// </summary>
        /// <param name='lImeMode'>
        /// <para type='description'>Current input mode constant. For a list of values, see the enumeration IME_MODE.</para>
        /// </param>
        public void FireNotification(int lImeMode)
        {
        }

        #endregion

        #region IDocHostShowUI Members

        /// <summary>
        /// <para type='description'>Restrict modification of the host's menu, docking frame, or toolbars, and allows the host to measure any UI elements prior to the restriction.</para>
        /// </summary>
        /// <param name='dwID'>
        /// <para type='description'>DWORD value that contains the identifier (from the enumeration DOCHOSTUITYPE) that specifies the type of DocHost UIObject that is being shown.</para>
        /// </param>
        /// <param name='pActiveObject'>
        /// <para type='description'>Pointer to the host's IOleInPlaceActiveObject interface. May be NULL.</para>
        /// </param>
        /// <param name='pCommandTarget'>
        /// <para type='description'>Pointer to the host's IOleCommandTarget interface. May be NULL.</para>
        /// </param>
        /// <param name='pFrame'>
        /// <para type='description'>Pointer to the host's IOleInPlaceFrame interface. May be NULL.</para>
        /// </param>
        /// <param name='pDoc'>
        /// <para type='description'>Pointer to the host's IOleInPlaceUIWindow interface. May be NULL.</para>
        /// </param>
        public void ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc)
        {
        }

        /// <summary>
        /// <para type='description'>Re-enables modification of the host's menu, docking frame, and toolbars after [Collection]ShowUI().</para>
        /// </summary>
        public void HideUI()
        {
        }

        /// <summary>
        /// <para type='description'>Indicates change in the document window's activation status.</para>
        /// </summary>
        /// <param name='fActivate'>
        /// <para type='description'>Non-zero when the document window is activated, zero when it is deactivated.</para>
        /// </param>
        public void OnDocWindowActivate(int fActivate)
        {
        }

        /// <summary>
        /// <para type='description'>Bring up the specified Help file.</para>
        /// </summary>
        /// <param name='hwnd'>
        /// <para type='description'>Toolbar handle as defined by a RemotableHandle structure.</para>
        /// </param>
        /// <param name='pszHelpFile'>
        /// <para type='description'>Path of the help file to be displayed.</para>
        /// </param>
        /// <param name='uCommand'>
        /// <para type='description'>UINT value indicating the type of help file to display, as defined by the HH_ enum in htmlhelp.h.</para>
        /// </param>
        /// <param name='dwData'>
        /// <para type='description'>DWORD value indicating data value or mapping handle, depending on the command.</para>
        /// </param>
        /// <param name='ptMouse'>
        /// <para type='description'>POINT structure containing the x- and y-coordinates of the mouse where the user pressed F1.</para>
        /// </param>
        /// <param name='pDispatchObjectHit'>
        /// <para type='description'>IDispatch value referencing the object that the user pressed F1 on, per the event object 'srcElement' member.</para>
        /// </param>
        public void ShowHelp(ref _RemotableHandle hwnd, String pszHelpFile, uint uCommand, uint dwData, tagPOINT ptMouse, object pDispatchObjectHit)
        {
        }

        /// <summary>
        /// <para type='description'>Enables the host to display a message or to display UI instead of what Trident would.</para>
        /// </summary>
        /// <param name='hwnd'>
        /// <para type='description'>Handle of the owning window as defined by a RemotableHandle structure.</para>
        /// </param>
        /// <param name='lpstrText'>
        /// <para type='description'>A pointer to a string containing the message text.</para>
        /// </param>
        /// <param name='lpstrCaption'>
        /// <para type='description'>A pointer to a string containing the message caption.</para>
        /// </param>
        /// <param name='dwType'>
        /// <para type='description'>DWORD specifying the Win32 UI elements to display as defined in WINUSER.H.</para>
        /// </param>
        /// <param name='lpstrHelpFile'>
        /// <para type='description'>A pointer to the path to the Win32 Help file.</para>
        /// </param>
        /// <param name='dwHelpContext'>
        /// <para type='description'>DWORD value that specifies the Help context ID.</para>
        /// </param>
        /// <param name='plResult'>
        /// <para type='description'>Pointer to an LRESULT value that specifies the return value for this function if no UI was displayed.</para>
        /// </param>
        public void ShowMessage(ref _RemotableHandle hwnd, String lpstrText, String lpstrCaption, uint dwType, String lpstrHelpFile, uint dwHelpContext, out int plResult)
        {
            plResult = 0;
        }

        /// <summary>
        /// <para type='description'>Enables the host to set the size and position of the frame window for the Trident object that supports in-place activation.</para>
        /// </summary>
        /// <param name='prcBorder'>
        /// <para type='description'>RECT structure containing the new border coordinates.</para>
        /// </param>
        /// <param name='pUIWindow'>
        /// <para type='description'>IOleInPlaceFrame interface pointer for the window that is being resized.</para>
        /// </param>
        /// <param name='fRameWindow'>
        /// <para type='description'>Whether the window is a frame window. '0' for document window, non-zero for frame window. In MSHTHML 4.0 and later, this is an Int, not a Win32 BOOL type.</para>
        /// </param>
        public void ResizeBorder(ref tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fRameWindow)
        {
        }
        #endregion

        #region IDocHostUIHandler2 Members

        /// <summary>
        /// <para type='description'>Supplies Trident with the IDropTarget interface pointer it must call in order to implement OLE drag and drop.</para>
        /// </summary>
        /// <param name='pDropTarget'>
        /// <para type='description'>IDropTarget interface pointer for the default object used by the host.</para>
        /// </param>
        /// <param name='ppDropTarget'>
        /// <para type='description'>Returns the IDropTarget interface pointer to use, which is either the original IDropTarget interface pointer or a new pointer supplied by the host.</para>
        /// </param>
        public void GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget)
        {
            ppDropTarget = null;
        }

        /// <summary>
        /// <para type='description'>Returns information about the UI configuration of the host.</para>
        /// </summary>
        /// <param name='pInfo'>
        /// <para type='description'>A DOCHOSTUIINFO structure indicating the true state of the host UI. On initial entry, cbSize is filled in by the caller and does not need to be updated by the host.</para>
        /// </param>
		public void GetHostInfo(ref _DOCHOSTUIINFO pInfo)
        {
        }

        #endregion

        /// <summary>
        /// <para type='description'>Handles Web Browser DownloadBegin events.</para>
        /// </summary>
        /// <param name='sender'>
        /// <para type='description'>The object that sent the event.</para>
        /// </param>
        /// <param name='e'>
        /// <para type='description'>The event arguments.</para>
        /// </param>
        private void WebBrowser_DownloadBegin(object sender, System.EventArgs e)
        {
            // Obtain a reference to the CustomDoc object.
            ICustomDoc dochost = (ICustomDoc) WebBrowser.Document;

            // Set the IDocHostUIHandler object into the CustomDoc.
            dochost.SetUIHandler(this);
        }
    }
}
