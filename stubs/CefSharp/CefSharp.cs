// Stand-in for CefSharp (Chromium can't run here): the interfaces, enums, event args and data classes the program
// uses, with the handler interfaces in their CefSharp 85-124 shapes so the program's handler classes fit unchanged.
// The control itself is in ChromiumWebBrowser.cs.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using CefSharp.WinForms;

namespace CefSharp
{
    public interface IWebBrowser
    {
        event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;
        event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        event EventHandler<LoadErrorEventArgs> LoadError;
        event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        event EventHandler<AddressChangedEventArgs> AddressChanged;
        IRequestHandler RequestHandler { get; set; }
        ILifeSpanHandler LifeSpanHandler { get; set; }
        IKeyboardHandler KeyboardHandler { get; set; }
        IDownloadHandler DownloadHandler { get; set; }
        IJavascriptObjectRepository JavascriptObjectRepository { get; }
        string Address { get; }
        bool IsLoading { get; }
        bool CanGoBack { get; }
        bool CanGoForward { get; }
        void Load(string url);
        IBrowser GetBrowser();
    }

    public interface IBrowser
    {
        bool IsPopup { get; }
        bool IsDisposed { get; }
        IFrame MainFrame { get; }
        void Reload(bool ignoreCache = false);
        void CloseBrowser(bool forceClose);
        int GetFrameCount();
    }

    public interface IFrame
    {
        string Url { get; }
        bool IsMain { get; }
        Task<string> GetSourceAsync();
        // No JavaScript engine here: the script is ignored.
        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);
    }

    public interface IRequest { string Url { get; } string Method { get; } }
    public interface IResponse { int StatusCode { get; } string StatusText { get; } string MimeType { get; } }
    public interface ICookieManager { bool VisitAllCookies(ICookieVisitor visitor); }
    public interface IBeforeDownloadCallback : IDisposable { bool IsDisposed { get; } void Continue(string downloadPath, bool showDialog); }
    public interface IDownloadItemCallback : IDisposable { bool IsDisposed { get; } void Cancel(); }
    public interface IRequestCallback : IDisposable { bool IsDisposed { get; } void Continue(bool allow); void Cancel(); }
    public interface IPopupFeatures { }
    public interface IWindowInfo { }
    public interface IBrowserSettings { }
    public interface ICookieAccessFilter { }
    public interface IResourceHandler { }
    public interface IResponseFilter { }
    public interface IJavascriptNameConverter { }

    public interface IJavascriptObjectRepository
    {
        JavascriptBindingSettings Settings { get; }
        IJavascriptNameConverter NameConverter { get; set; }
        void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null);
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);
        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
    }

    public interface IDownloadHandler
    {
        bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod);
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
        void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);
        bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
        void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
    }

    public interface ICookieVisitor : IDisposable { bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie); }

    public interface IRequestHandler
    {
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect);
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);
    }

    public interface IResourceRequestHandler : IDisposable
    {
        ICookieAccessFilter GetCookieAccessFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback);
        IResourceHandler GetResourceHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
        void OnResourceRedirect(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl);
        bool OnResourceResponse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response);
        IResponseFilter GetResourceResponseFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response);
        void OnResourceLoadComplete(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength);
        bool OnProtocolExecution(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request);
    }

    public enum KeyType { RawKeyDown, KeyDown, KeyUp, Char }
    [Flags] public enum CefEventFlags : uint { None = 0, CapsLockOn = 1, ShiftDown = 2, ControlDown = 4, AltDown = 8 }
    public enum CefReturnValue { Cancel, Continue, ContinueAsync }
    public enum UrlRequestStatus { Unknown, Success, IoPending, Canceled, Failed }
    public enum WindowOpenDisposition { Unknown, CurrentTab, SingletonTab, NewForegroundTab, NewBackgroundTab, NewPopup, NewWindow }
    public enum CefErrorCode { None = 0, Failed = -2, Aborted = -3, TimedOut = -7, ConnectionRefused = -102, NameNotResolved = -105, UnknownUrlScheme = -302 }

    public class FrameLoadStartEventArgs : EventArgs
    {
        public FrameLoadStartEventArgs(IBrowser browser, IFrame frame) { Browser = browser; Frame = frame; Url = frame.Url; }
        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public string Url { get; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IBrowser browser, IFrame frame, int httpStatusCode) { Browser = browser; Frame = frame; Url = frame.Url; HttpStatusCode = httpStatusCode; }
        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public string Url { get; }
        public int HttpStatusCode { get; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public LoadErrorEventArgs(IBrowser browser, IFrame frame, CefErrorCode errorCode, string errorText, string failedUrl) { Browser = browser; Frame = frame; ErrorCode = errorCode; ErrorText = errorText; FailedUrl = failedUrl; }
        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public CefErrorCode ErrorCode { get; }
        public string ErrorText { get; }
        public string FailedUrl { get; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(IBrowser browser, bool canGoBack, bool canGoForward, bool isLoading) { Browser = browser; CanGoBack = canGoBack; CanGoForward = canGoForward; IsLoading = isLoading; }
        public IBrowser Browser { get; }
        public bool CanGoBack { get; }
        public bool CanGoForward { get; }
        /// <summary>
        /// Always true in this stub, even while IsLoading is true; CefSharp sets CanReload to the
        /// opposite of isLoading.
        /// </summary>
        public bool CanReload => true;
        public bool IsLoading { get; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(IBrowser browser, string address) { Browser = browser; Address = address; }
        public IBrowser Browser { get; }
        public string Address { get; }
    }

    public class DownloadItem
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public string MimeType { get; set; }
        public string SuggestedFileName { get; set; }
        public string FullPath { get; set; }
        public long TotalBytes { get; set; }
        public long ReceivedBytes { get; set; }
        public int PercentComplete { get; set; }
        public bool IsInProgress { get; set; }
        public bool IsComplete { get; set; }
        public bool IsCancelled { get; set; }
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public bool Secure { get; set; }
        public bool HttpOnly { get; set; }
        public DateTime? Expires { get; set; }
    }

    public class JavascriptBindingSettings { public bool LegacyBindingEnabled { get; set; } }
    public class BindingOptions { }

    internal class JavascriptObjectRepository : IJavascriptObjectRepository
    {
        public JavascriptBindingSettings Settings { get; } = new JavascriptBindingSettings();
        public IJavascriptNameConverter NameConverter { get; set; }
        // The registered objects by name: a page link "javascript:name.Method('a', 1)" calls them.
        internal readonly Dictionary<string, object> Objects = new Dictionary<string, object>();
        /// <summary>
        /// isAsync and options are ignored here; in CefSharp, isAsync makes the bound methods
        /// return promises to the page.
        /// </summary>
        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null) => Objects.Add(name, objectToBind);
    }

    public static class Cef
    {
        internal static readonly CookieManager Cookies = new CookieManager();
        public static ICookieManager GetGlobalCookieManager() => Cookies;
    }

    // One cookie store for all browsers: the container sends them back, the list is what VisitAllCookies walks.
    internal class CookieManager : ICookieManager
    {
        internal readonly CookieContainer Container = new CookieContainer();
        readonly List<Cookie> list = new List<Cookie>();

        internal void Received(CookieCollection cookies, Uri from)
        {
            lock (list)
                foreach (System.Net.Cookie c in cookies)
                {
                    string domain = string.IsNullOrEmpty(c.Domain) ? from.Host : c.Domain;
                    list.RemoveAll(x => x.Name == c.Name && x.Domain == domain && x.Path == c.Path);
                    if (!c.Expired)
                        list.Add(new Cookie { Name = c.Name, Value = c.Value, Domain = domain, Path = c.Path, Secure = c.Secure, HttpOnly = c.HttpOnly, Expires = c.Expires == DateTime.MinValue ? (DateTime?)null : c.Expires });
                }
        }

        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            Cookie[] all;
            lock (list) all = list.ToArray();
            bool delete = false;
            // Visits a snapshot on the calling thread before returning, ignores deleteCookie and
            // always returns true. CefSharp visits on the CEF IO thread, deletes each cookie the
            // visitor flags, and returns false when the cookies cannot be accessed.
            for (int i = 0; i < all.Length && visitor.Visit(all[i], i, all.Length, ref delete); i++) { }
            visitor.Dispose();
            return true;
        }
    }

    public static class WebBrowserExtensions
    {
        /// <summary>
        /// SetZoomLevel, ShowDevTools, Back and Forward cast to this stub's ChromiumWebBrowser, so
        /// they throw InvalidCastException for any other IWebBrowser. CefSharp's versions work
        /// through the IWebBrowser or IBrowser interfaces.
        /// </summary>
        static ChromiumWebBrowser C(IWebBrowser b) => (ChromiumWebBrowser)b;
        // Zoom level as in Chromium: the shown font is scaled by 1.2^zoomLevel.
        public static void SetZoomLevel(this IWebBrowser browser, double zoomLevel) => C(browser).Zoom(zoomLevel);
        // A small window with the page's HTML source.
        public static void ShowDevTools(this IWebBrowser browser, IWindowInfo windowInfo = null, int inspectElementAtX = 0, int inspectElementAtY = 0) => C(browser).DevTools();
        public static IFrame GetMainFrame(this IWebBrowser browser) => browser.GetBrowser().MainFrame;
        public static void Reload(this IWebBrowser browser, bool ignoreCache = false) => browser.GetBrowser().Reload(ignoreCache);
        public static void Back(this IWebBrowser browser) => C(browser).Go(-1);
        public static void Forward(this IWebBrowser browser) => C(browser).Go(1);
    }
}

namespace CefSharp.Handler
{
    public class RequestHandler : IRequestHandler
    {
        bool IRequestHandler.OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
            => OnBeforeBrowse(chromiumWebBrowser, browser, frame, request, userGesture, isRedirect);

        IResourceRequestHandler IRequestHandler.GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
            => GetResourceRequestHandler(chromiumWebBrowser, browser, frame, request, isNavigation, isDownload, requestInitiator, ref disableDefaultHandling);

        protected virtual bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect) => false;

        protected virtual IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling) => null;
    }
}
