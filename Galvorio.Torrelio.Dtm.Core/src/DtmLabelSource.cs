/*
 * Binds the Java class com/galvorio/torrelio/dtm/core/Ia as a managed peer deriving from
 * JavaBridgeBase, with a default constructor and one string-returning method, Label. Label calls
 * the Java method a through _members. A managed override is reached from Java through n_Label,
 * whose wrapped delegate GetAHandler caches in cb_a.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ia']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Ia", DoNotGenerateAcw=true)]
	public class DtmLabelSource : global::Galvorio.Torrelio.Dtm.Core.JavaBridgeBase {
		/// <summary>
		/// The lookup table for Ia's class and method IDs. Its class name must match the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Ia", typeof (DtmLabelSource));

		/// <summary>
		/// Hides the base class_ref so callers get the handle of Ia.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class dispatches through whatever table this override returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to distinguish this exact type from a managed subclass.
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
		/// Wraps an existing Java object; the transfer value governs who owns the reference.
		/// </summary>
		protected DtmLabelSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ia']/constructor[@name='Ia' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DtmLabelSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java object was already attached, so a second Java instance
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() means a subclass's own Java class is the one created.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaching the handle before the Java constructor runs lets callbacks from inside
			// that constructor resolve to this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ia']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public virtual unsafe string? Label ()
		{
			// The returned local reference is handed to GetString, which releases it after
			// conversion.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("a.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily creates the wrapped delegate to n_Label and keeps it in cb_a.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Label);
			return cb_a;
		}

		/// <summary>
		/// Java enters here when Label is overridden in managed code. The receiver is looked up
		/// without taking its reference, and NewString gives the result to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Label (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmLabelSource __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmLabelSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __result = __this.Label ();
			return JNIEnv.NewString (__result);
		}

	}
}
