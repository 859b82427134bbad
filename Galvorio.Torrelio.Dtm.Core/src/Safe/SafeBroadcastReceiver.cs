/*
 * Wraps a Java `BroadcastReceiver` subclass so managed code can derive from it, and routes the
 * Java `onReceiveMsg` callback into managed overrides. The receive entry point `OnReceive` is
 * sealed and calls the Java implementation directly, so subclasses customise behaviour only by
 * implementing the abstract `OnReceiveMsg`. When Java calls `onReceiveMsg` on a managed subclass,
 * the runtime obtains a delegate from the registered connector method, which converts the JNI
 * handles and invokes the override. The internal invoker type gives the runtime a concrete class
 * for Java instances that have no managed subclass, forwarding `OnReceiveMsg` back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core.Safe {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBroadcastReceiver']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/safe/SafeBroadcastReceiver", DoNotGenerateAcw=true)]
	public abstract class SafeBroadcastReceiver : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// JNI handle of the bound Java class, read from this type's `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an already existing Java receiver; `transfer` states who owns
		/// `javaReference`.
		/// </summary>
		protected SafeBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBroadcastReceiver']/constructor[@name='SafeBroadcastReceiver' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SafeBroadcastReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created this peer (for example, when
			// it activated a managed subclass), so the constructor must not create a second Java
			// object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Uses the runtime type of `this`, so a managed subclass gets an instance of its own
			// Java peer class instead of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new Java object to this managed instance and takes over the local
			// reference before construction finishes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public sealed override unsafe void OnReceive (global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A nonvirtual call runs the Java class's own `onReceive` body and is not
				// dispatched back into a managed override, which would otherwise re-enter this
				// method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("onReceive.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the native callback, created on first request and reused for later
		/// registrations.
		/// </summary>
		static Delegate? cb_onReceiveMsg_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the `Register` attribute on `OnReceiveMsg`. The runtime calls it to
		/// get the native entry point for Java's `onReceiveMsg`.
		/// </summary>
		static Delegate GetOnReceiveMsg_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceiveMsg_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceiveMsg_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceiveMsg_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceiveMsg_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Native entry point. It receives raw JNI handles for the receiver and both arguments,
		/// which are still owned by the Java caller.
		/// </summary>
		static void n_OnReceiveMsg_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// `DoNotTransfer` looks up or wraps the peers without taking ownership of the caller's
			// references; a null `Context` or `Intent` handle maps to null.
			global::Galvorio.Torrelio.Dtm.Core.Safe.SafeBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so it reaches the concrete subclass's override, or the invoker's
			// forwarding version for Java-only instances.
			__this.OnReceiveMsg (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBroadcastReceiver']/method[@name='onReceiveMsg' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("onReceiveMsg", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceiveMsg_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public abstract void OnReceiveMsg (global::Android.Content.Context? p0, global::Android.Content.Intent? p1);

		/// <summary>
		/// Static lookup table binding this abstract type to its Java class. All instance calls
		/// above resolve method IDs through it.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members =
			 new XAPeerMembers ("com/galvorio/torrelio/dtm/core/safe/SafeBroadcastReceiver", typeof (SafeBroadcastReceiver));
	}

	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/safe/SafeBroadcastReceiver", DoNotGenerateAcw=true)]
	internal class SafeBroadcastReceiverInvoker : SafeBroadcastReceiver {

		public SafeBroadcastReceiverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBroadcastReceiver']/method[@name='onReceiveMsg' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("onReceiveMsg", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceiveMsg_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceiveMsg (global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Invokes `onReceiveMsg` with normal Java virtual dispatch, so whatever Java
				// subclass the object really is handles the call.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onReceiveMsg.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Its own table is keyed to the invoker type, so `ThresholdType` reports
		/// `SafeBroadcastReceiverInvoker` while the Java class stays the same.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members =
			 new XAPeerMembers ("com/galvorio/torrelio/dtm/core/safe/SafeBroadcastReceiver", typeof (SafeBroadcastReceiverInvoker));
	}
}
