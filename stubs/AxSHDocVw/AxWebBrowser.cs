// Stand-in for AxSHDocVw and MsHtmHstInterop, the interop assemblies of Internet Explorer's
// browser control: a renderer that this machine lacks. It holds only the members that MyDVDs'
// WebSearch uses and loads nothing from the network. Navigate keeps the URL and raises
// DownloadBegin; the document keeps the UI handler it is given, so that its caller can do what a
// page would do through window.external.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MsHtmHstInterop;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly HTMLDocument document = new HTMLDocument();

        public event EventHandler DownloadBegin;

        public AxHost.State OcxState { get; set; }

        public string LocationURL { get; private set; }

        public object Document
        {
            get { return document; }
        }

        public void Navigate(string URL)
        {
            LocationURL = URL;
            if (DownloadBegin != null)
                DownloadBegin(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace MsHtmHstInterop
{
    public interface IDocHostUIHandler
    {
        void GetExternal(out object ppDispatch);
    }

    public interface IDocHostShowUI
    {
    }

    public interface ICustomDoc
    {
        void SetUIHandler(IDocHostUIHandler pUIHandler);
    }

    public class HTMLDocument : ICustomDoc
    {
        public IDocHostUIHandler UIHandler { get; private set; }

        public void SetUIHandler(IDocHostUIHandler pUIHandler)
        {
            UIHandler = pUIHandler;
        }
    }

    public struct tagMSG { }
    public struct tagPOINT { }
    public struct tagRECT { }
    public struct _RemotableHandle { }
    public struct _DOCHOSTUIINFO { }
    public interface IDataObject { }
    public interface IDropTarget { }
    public interface IOleInPlaceActiveObject { }
    public interface IOleCommandTarget { }
    public interface IOleInPlaceFrame { }
    public interface IOleInPlaceUIWindow { }
}
