/*
 * Binds the Java class com/galvorio/torrelio/dtm/core/Ib as a managed peer deriving from
 * JavaBridgeBase, so managed code can create one and read a string from it through Caption. Calls
 * out to Java go through the _members table, which finds each Java method by its name and JNI
 * signature string. Calls from Java into a managed override of Caption come back in through
 * n_Caption, reached by the delegate that GetAHandler creates once and caches.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ib']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Ib", DoNotGenerateAcw=true)]
	public class DtmCaptionSource : global::Galvorio.Torrelio.Dtm.Core.JavaBridgeBase {
		/// <summary>
		/// One lookup table per type for the Java class and its method IDs. Every call in this
		/// class resolves through it, so its class name must match the one in the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Ib", typeof (DtmCaptionSource));

		/// <summary>
		/// The new modifier hides the base class's class_ref, so code in this type gets the handle
		/// of Ib rather than that of JavaBridgeBase.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding this makes the base class resolve members against Ib's table instead of its
		/// own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell whether an instance is exactly
		/// this binding type or a managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the passed reference.
		/// </summary>
		protected DtmCaptionSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ib']/constructor[@name='Ib' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DtmCaptionSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object was already created and attached before this
			// body ran, so a second one must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is used rather than a fixed type, so a managed subclass gets its own Java
			// class instantiated.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so any
			// callback made from that constructor can find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ib']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public virtual unsafe string? Caption ()
		{
			// TransferLocalRef lets GetString release the local reference to the returned Java
			// string once it has been read.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("a.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This is the connector named in the Register attribute. It builds the wrapped delegate to
		/// n_Caption on first use and returns the cached one after that.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Caption);
			return cb_a;
		}

		/// <summary>
		/// This is the entry point for Java calling into managed code. DoNotTransfer is used
		/// because the reference belongs to the calling JNI frame. The virtual Caption call reaches
		/// any managed override, and NewString gives Java a fresh local reference for the result.
		/// </summary>
		static IntPtr n_Caption (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmCaptionSource __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmCaptionSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __result = __this.Caption ();
			return JNIEnv.NewString (__result);
		}

	}
}
