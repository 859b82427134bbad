/*
 * Exposes one method, invokeAction, to page JavaScript and passes its string to the HybridWebView
 * element of the renderer that created the bridge.
 */
using System;
using Android.Webkit;
using Java.Interop;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// Held weakly so the JavaScript interface does not keep the renderer alive; once the
        /// renderer is collected, calls are ignored.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }


        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            HybridWebViewRenderer hybridRenderer;

            if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget(out hybridRenderer))
            {
                ((Controls.HybridWebView)hybridRenderer.Element).InvokeAction(data);
            }
        }
    }
}
