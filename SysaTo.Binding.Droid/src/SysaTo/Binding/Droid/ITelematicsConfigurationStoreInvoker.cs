/*
 * Wraps a Java object implementing io.telematics.lib.configuration.TelematicsConfigurationStore so
 * managed code can load and save a configuration through ITelematicsConfigurationStore. It also
 * provides the n_Load and n_Save callbacks through which Java reaches a managed implementation.
 * The constructor checks the object's type and holds a global reference to its class, method IDs
 * are looked up against that class on first use, and Dispose frees the reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid;

[Android.Runtime.Register("io/telematics/lib/configuration/TelematicsConfigurationStore", DoNotGenerateAcw = true)]
internal class ITelematicsConfigurationStoreInvoker : global::Java.Lang.Object, ITelematicsConfigurationStore
{
	static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/TelematicsConfigurationStore", typeof (ITelematicsConfigurationStoreInvoker));

	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	IntPtr class_ref;

	public static global::SysaTo.Binding.Droid.ITelematicsConfigurationStore? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationStore> (handle, transfer);
	}

	/// <summary>
	/// Runs in the base constructor initializer, so a handle of the wrong Java type throws
	/// InvalidCastException before any wrapper exists.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'io.telematics.lib.configuration.TelematicsConfigurationStore'.");
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Clearing the field after the delete makes a repeated Dispose skip the delete instead of
		// freeing the reference twice.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public ITelematicsConfigurationStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The class's local reference is promoted to a global one so later method lookups can use
		// it, and the local one is freed immediately.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_load;
#pragma warning disable 0169
	static Delegate GetLoadHandler ()
	{
		if (cb_load is null)
			cb_load = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Load);
		return cb_load;
	}

	/// <summary>
	/// Entry point for a Java call to load: the peer is resolved without taking ownership, and its
	/// result is handed back as a new local handle.
	/// </summary>
	static IntPtr n_Load (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.Load ());
	}
#pragma warning restore 0169

	IntPtr id_load;

	static Delegate? cb_save_Lio_telematics_lib_configuration_TelematicsConfiguration_;
#pragma warning disable 0169
	static Delegate GetSave_Lio_telematics_lib_configuration_TelematicsConfiguration_Handler ()
	{
		if (cb_save_Lio_telematics_lib_configuration_TelematicsConfiguration_ is null)
			cb_save_Lio_telematics_lib_configuration_TelematicsConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Save_Lio_telematics_lib_configuration_TelematicsConfiguration_);
		return cb_save_Lio_telematics_lib_configuration_TelematicsConfiguration_;
	}

	/// <summary>
	/// The ! does not guard against null, so a null Java configuration is passed on to Save as
	/// null.
	/// </summary>
	static void n_Save_Lio_telematics_lib_configuration_TelematicsConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.Save (p0);
	}
#pragma warning restore 0169

	IntPtr id_save_Lio_telematics_lib_configuration_TelematicsConfiguration_;

	/// <summary>
	/// The local reference returned by CallObjectMethod is handed to GetObject with
	/// TransferLocalRef, so it is released once wrapped.
	/// </summary>
	public global::SysaTo.Binding.Droid.ITelematicsConfiguration? Load ()
	{
		if (id_load == IntPtr.Zero)
			id_load = JNIEnv.GetMethodID (class_ref, "load", "()Lio/telematics/lib/configuration/TelematicsConfiguration;");
		return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfiguration> (JNIEnv.CallObjectMethod (Handle, id_load), JniHandleOwnership.TransferLocalRef);
	}

	public unsafe void Save (global::SysaTo.Binding.Droid.ITelematicsConfiguration? p0)
	{
		if (id_save_Lio_telematics_lib_configuration_TelematicsConfiguration_ == IntPtr.Zero)
			id_save_Lio_telematics_lib_configuration_TelematicsConfiguration_ = JNIEnv.GetMethodID (class_ref, "save", "(Lio/telematics/lib/configuration/TelematicsConfiguration;)V");
		JValue* __args = stackalloc JValue [1];
		// A null p0 is sent as IntPtr.Zero, which Java reads as null; otherwise the object's
		// handle is passed.
		__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		JNIEnv.CallVoidMethod  (Handle, id_save_Lio_telematics_lib_configuration_TelematicsConfiguration_, __args);
	}
}
