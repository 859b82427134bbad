/*
 * Exposes a Java broadcast receiver class to C# as a managed peer, so C# code can create it, call
 * its onReceive, and have Java's calls to onReceive reach a managed override. Calls from C# pack
 * their arguments into JNI values and go through _members, which looks up methods by
 * "name.signature" strings. Calls from Java enter through the delegate returned by the handler
 * method. That delegate wraps the raw handles and dispatches to the virtual OnReceive.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='NotificationIsPassengerButtonReceiver']"
	[global::Android.Runtime.Register ("io/telematics/lib/configuration/NotificationIsPassengerButtonReceiver", DoNotGenerateAcw=true)]
	public class NotificationIsPassengerButtonReceiver : global::Android.Content.BroadcastReceiver {
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NotificationIsPassengerButtonReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer, so creating
			// a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;
			// Start and Finish bracket the Java constructor call; SetHandle must come between them
			// so this peer owns the new local reference before construction completes.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		static Delegate? cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		[global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or intent becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call returns, so their handles in
				// __args stay valid even if the call throws.
				GC.KeepAlive (context);
				GC.KeepAlive (intent);
			}
		}

		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			// Named in the Register attribute on OnReceive; the delegate is built on first request
			// and the cached one is returned afterwards.
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Java-to-managed entry: wraps the receiver and both arguments without taking ownership of
		/// the caller's local references, then calls the virtual OnReceive so a managed override
		/// runs.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
		{
			NotificationIsPassengerButtonReceiver __this = global::Java.Lang.Object.GetObject<NotificationIsPassengerButtonReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (context, intent);
		}

		/// <summary>
		/// Member table for this Java class; its string ids join method name and JNI signature.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/NotificationIsPassengerButtonReceiver", typeof (NotificationIsPassengerButtonReceiver));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps an existing Java object; transfer states whether this peer takes over the given
		/// reference.
		/// </summary>
		protected NotificationIsPassengerButtonReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
