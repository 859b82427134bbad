/*
 * Binds a Java class that derives from JavaBridgeBase and exposes one no-argument Java method
 * returning a string. The method is reachable both ways: ReadId calls it from managed code, and
 * n_A lets Java reach a managed override. The public constructor creates a new Java object unless
 * the runtime has already attached one.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Ka']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Ka", DoNotGenerateAcw=true)]
	public partial class IdProvider : global::Galvorio.Torrelio.Dtm.Core.JavaBridgeBase {
		/// <summary>
		/// new hides the base class's class_ref, so this type reports its own Java class handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Ka", typeof (IdProvider));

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

		protected IdProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// When Java creates the object first and activates this managed peer, Handle is already
		/// set and the constructor stops. Otherwise StartCreateInstance creates the Java object for
		/// the runtime type and SetHandle takes over its local reference. FinishCreateInstance then
		/// completes construction with the handle already attached.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe IdProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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
		/// Converts the managed result into a new Java string local reference, which Java receives
		/// as the return value; a null result becomes a Java null.
		/// </summary>
		static IntPtr n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.IdProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.IdProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ReadId ());
		}
#pragma warning restore 0169

		/// <summary>
		/// GetString with TransferLocalRef turns the returned local reference into a managed string
		/// and releases the reference; a null Java result gives null.
		/// </summary>
		[Register ("a", "()Ljava/lang/String;", "GetAHandler")]
		public unsafe virtual string? ReadId ()
		{
			const string __id = "a.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
