/*
 * Wraps the Java class io/telematics/lib/synchronisation/TelematicsPostPackager so managed code
 * can build it, add samples and flush them into a post. Both constructors create the Java instance
 * over JNI, passing either handles of managed peers or freshly made Java strings. Add and Flush
 * call the Java methods by their name and signature. The static n_ methods, reached through the
 * Get…Handler methods named in the Register attributes, carry calls from Java back into the
 * managed Add or Flush. Every JNI lookup goes through the shared static _members, which is keyed
 * by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Synchronisation
{
	[global::Android.Runtime.Register ("io/telematics/lib/synchronisation/TelematicsPostPackager", DoNotGenerateAcw=true)]
	public class TelematicsPostPackager : global::Java.Lang.Object {
		/// <summary>
		/// Gives internal callers the JNI class handle held by the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime the shared _members table, so all instances resolve methods
			// against the same Java class.
			get { return _members; }
		}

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
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected TelematicsPostPackager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lio/telematics/lib/synchronisation/TelematicsPostHandler;Lio/telematics/lib/entity/TelematicsPostHeading;)V", "")]
		public unsafe TelematicsPostPackager (global::IO.Telematics.Lib.Synchronisation.ITelematicsPostHandler postHandler, global::SysaTo.Binding.Droid.TelematicsPostHeading postHeading) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this object is already bound to a Java instance, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null handler is passed to Java as a null reference (IntPtr.Zero) rather than
				// failing the cast.
				__args [0] = new global::Java.Interop.JniArgumentValue ((postHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) postHandler).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((postHeading == null) ? IntPtr.Zero : ((global::Java.Lang.Object) postHeading).Handle);
				// Passing the runtime type lets a managed subclass get its matching Java class
				// created instead of the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/telematics/lib/synchronisation/TelematicsPostHandler;Lio/telematics/lib/entity/TelematicsPostHeading;)V", ((object) this).GetType (), __args);
				// The handle must be set before FinishCreateInstance runs the Java constructor, so
				// that callbacks made during construction can find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/telematics/lib/synchronisation/TelematicsPostHandler;Lio/telematics/lib/entity/TelematicsPostHeading;)V", this, __args);
			} finally {
				// Keeps both arguments reachable until the Java call returns, so their raw handles
				// stay valid while Java uses them.
				global::System.GC.KeepAlive (postHandler);
				global::System.GC.KeepAlive (postHeading);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Lio/telematics/lib/synchronisation/TelematicsPostHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TelematicsPostPackager (global::IO.Telematics.Lib.Synchronisation.ITelematicsPostHandler postHandler, string appId, string appBuild, string phoneId, string phoneModel, string phoneOS, string telematicsVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a new Java local reference. All six are released in the finally
			// block, even if construction throws.
			IntPtr native_appId = JNIEnv.NewString (appId);
			IntPtr native_appBuild = JNIEnv.NewString (appBuild);
			IntPtr native_phoneId = JNIEnv.NewString (phoneId);
			IntPtr native_phoneModel = JNIEnv.NewString (phoneModel);
			IntPtr native_phoneOS = JNIEnv.NewString (phoneOS);
			IntPtr native_telematicsVersion = JNIEnv.NewString (telematicsVersion);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [7];
				__args [0] = new global::Java.Interop.JniArgumentValue ((postHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) postHandler).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_appId);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_appBuild);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_phoneId);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_phoneModel);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_phoneOS);
				__args [6] = new global::Java.Interop.JniArgumentValue (native_telematicsVersion);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/telematics/lib/synchronisation/TelematicsPostHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/telematics/lib/synchronisation/TelematicsPostHandler;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Java keeps its own references to whatever it stores, so these local references
				// can be dropped once the constructor has finished or failed.
				JNIEnv.DeleteLocalRef (native_appId);
				JNIEnv.DeleteLocalRef (native_appBuild);
				JNIEnv.DeleteLocalRef (native_phoneId);
				JNIEnv.DeleteLocalRef (native_phoneModel);
				JNIEnv.DeleteLocalRef (native_phoneOS);
				JNIEnv.DeleteLocalRef (native_telematicsVersion);
				// Only postHandler needs this, because the strings were already copied into Java
				// objects above.
				global::System.GC.KeepAlive (postHandler);
			}
		}

		/// <summary>
		/// Caches the delegate so it is built once and reused for every Java-to-managed call of
		/// add.
		/// </summary>
		static Delegate? cb_add_Lio_telematics_lib_entity_Sample_;
#pragma warning disable 0169
		static Delegate GetAdd_Lio_telematics_lib_entity_Sample_Handler ()
		{
			if (cb_add_Lio_telematics_lib_entity_Sample_ == null)
				cb_add_Lio_telematics_lib_entity_Sample_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Add_Lio_telematics_lib_entity_Sample_);
			return cb_add_Lio_telematics_lib_entity_Sample_;
		}

		/// <summary>
		/// Java calls this when it invokes add. DoNotTransfer is used because the caller still owns
		/// both references.
		/// </summary>
		static void n_Add_Lio_telematics_lib_entity_Sample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostPackager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var sample = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.Sample> (native_sample, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed subclass's override of Add receives the call.
			__this.Add (sample);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("add", "(Lio/telematics/lib/entity/Sample;)V", "GetAdd_Lio_telematics_lib_entity_Sample_Handler")]
		public virtual unsafe void Add (global::SysaTo.Binding.Droid.Sample? sample)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sample).Handle);
				// The method is looked up by its "name.signature" key and called virtually on the
				// Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lio/telematics/lib/entity/Sample;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (sample);
			}
		}

		static Delegate? cb_flush;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			// Built lazily on first request and then reused.
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Flush);
			return cb_flush;
		}

		static IntPtr n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostPackager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new local reference that is handed back to the
			// Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Flush ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("flush", "()Lio/telematics/lib/entity/TelematicsPost;", "GetFlushHandler")]
		public virtual unsafe global::SysaTo.Binding.Droid.TelematicsPost? Flush ()
		{
			// TransferLocalRef makes the returned wrapper own the local reference from the call; a
			// null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.TelematicsPost> (_members.InstanceMethods.InvokeVirtualObjectMethod ("flush.()Lio/telematics/lib/entity/TelematicsPost;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds the Java class name to this managed type and caches the method IDs looked up by
		/// the calls above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/synchronisation/TelematicsPostPackager", typeof (TelematicsPostPackager));
	}
}
