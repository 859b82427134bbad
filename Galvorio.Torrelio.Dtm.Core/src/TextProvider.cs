/*
 * Binds a Java class deriving from JavaBridgeBase that has one no-argument method returning a
 * string. Managed code calls it through ReadText, and Java calls into a managed override through
 * n_A. The _members table resolves that method and the constructor against the registered Java
 * class.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ja']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Ja", DoNotGenerateAcw=true)]
	public partial class TextProvider : global::Galvorio.Torrelio.Dtm.Core.JavaBridgeBase {
		/// <summary>
		/// Hides the inherited class_ref with this type's own Java class handle, so code reaching
		/// it through TextProvider gets this class, not the base.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Ja", typeof (TextProvider));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer decides who
		/// owns the given reference.
		/// </summary>
		protected TextProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Skips creation when activation from Java has already set Handle. Otherwise
		/// StartCreateInstance creates the Java object and SetHandle takes over its local
		/// reference. Only then does FinishCreateInstance complete construction, so the peer is
		/// attached throughout.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe TextProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate? cb_a;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate around n_A on the first call and returns that same
		/// delegate afterwards.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.TextProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.TextProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ReadText ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java a() and converts the returned local reference to a managed string,
		/// releasing the reference; a Java null gives null.
		/// </summary>
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public unsafe virtual string? ReadText ()
		{
			const string __id = "a.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
