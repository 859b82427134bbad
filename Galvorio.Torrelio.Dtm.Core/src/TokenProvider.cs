/*
 * Binds a Java class deriving from JavaBridgeBase whose single no-argument Java method returns a
 * string. Managed callers reach it through ReadToken, and Java reaches a managed override through
 * n_A. The public constructor creates a matching Java object when none is attached yet.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Kb']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Kb", DoNotGenerateAcw=true)]
	public partial class TokenProvider : global::Galvorio.Torrelio.Dtm.Core.JavaBridgeBase {
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type table, shared by every instance, that resolves the constructor id "()V" and the
		/// method id "a.()Ljava/lang/String;" against the registered Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Kb", typeof (TokenProvider));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell this exact type from a managed
		/// subclass when it chooses between virtual and nonvirtual Java calls.
		/// </summary>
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

		protected TokenProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A nonzero Handle here means the runtime has already bound a Java object, so nothing more
		/// is created. Otherwise StartCreateInstance makes the object and SetHandle takes over its
		/// local reference. FinishCreateInstance then completes construction.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe TokenProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_A);
			return cb_a;
		}

		/// <summary>
		/// Wraps the Java object as its managed peer without taking over the caller's reference,
		/// then calls the virtual ReadToken. It returns the result as a new Java string, or as Java
		/// null when the result is null.
		/// </summary>
		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.TokenProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.TokenProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ReadToken ());
		}
#pragma warning restore 0169

		/// <summary>
		/// GetString with TransferLocalRef converts the returned reference and releases it, so no
		/// reference is left behind on each call.
		/// </summary>
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public unsafe virtual string? ReadToken ()
		{
			const string __id = "a.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
