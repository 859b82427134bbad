/*
 * Wraps a Java object that implements the synchronisation interface so managed code can call its
 * synchronise method, and lets Java call back into a managed implementation of it. Construction
 * first checks the handle against the interface's Java class. It then pins the object's own
 * runtime class as a global reference, which serves both for method-ID lookup and as the threshold
 * class, and which Dispose releases. Synchronise relies on that reference being live, so calls
 * belong before Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Synchronisation {
	[global::Android.Runtime.Register ("io/telematics/lib/synchronisation/TelematicsSettingsSynchroniser", DoNotGenerateAcw=true)]
	internal class ITelematicsSettingsSynchroniserInvoker : global::Java.Lang.Object, global::IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniser {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/synchronisation/TelematicsSettingsSynchroniser", typeof (ITelematicsSettingsSynchroniserInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniser GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniser> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose Java object is not an instance of the interface class, naming
			// its actual Java class, before the base constructor takes ownership of it.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.telematics.lib.synchronisation.TelematicsSettingsSynchroniser"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the per-instance global class reference; zeroing it afterwards makes a
			// second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITelematicsSettingsSynchroniserInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current native frame, so
			// it is promoted to a global reference kept in class_ref and the local one is freed.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_synchronise;
#pragma warning disable 0169
		static Delegate GetSynchroniseHandler ()
		{
			// The callback delegate is built on first request and cached, so every later
			// registration reuses the same instance.
			if (cb_synchronise == null)
				cb_synchronise = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Synchronise);
			return cb_synchronise;
		}

		static IntPtr n_Synchronise (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java: finds the managed peer without taking ownership of the incoming
			// reference, runs its Synchronise, and returns a fresh local reference to the result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniser> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).Synchronise ());
		}
#pragma warning restore 0169

		IntPtr id_synchronise;
		public unsafe global::SysaTo.Binding.Droid.ITelematicsConfiguration Synchronise ()
		{
			// The method ID is looked up lazily against this instance's runtime class and cached
			// per instance.
			if (id_synchronise == IntPtr.Zero)
				id_synchronise = JNIEnv.GetMethodID (class_ref, "synchronise", "()Lio/telematics/lib/configuration/TelematicsConfiguration;");
			// TransferLocalRef hands the returned local reference to the wrapper, which releases
			// it.
			return global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.ITelematicsConfiguration> (JNIEnv.CallObjectMethod (Handle, id_synchronise), JniHandleOwnership.TransferLocalRef);
		}

	}
}
