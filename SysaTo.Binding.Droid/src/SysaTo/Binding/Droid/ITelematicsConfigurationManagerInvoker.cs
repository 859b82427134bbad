/*
 * Wraps a Java object that implements
 * io.telematics.lib.configuration.TelematicsConfigurationManager so managed code can call it
 * through the ITelematicsConfigurationManager interface. It also supplies the static n_ callbacks
 * through which Java calls into a managed implementation of that same interface. Outbound calls
 * look up each Java method ID lazily against the instance's own class reference, cache it in an
 * id_ field, and pass any argument in a stack-allocated JValue array. Inbound calls go through
 * delegates built once by the Get...Handler methods; these resolve the managed peer from the JNI
 * handle and forward to the interface member. The class reference is acquired in the constructor
 * and released in Dispose, so the wrapper must not be used after disposal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid;

[Android.Runtime.Register("io/telematics/lib/configuration/TelematicsConfigurationManager", DoNotGenerateAcw = true)]
internal class ITelematicsConfigurationManagerInvoker : global::Java.Lang.Object, ITelematicsConfigurationManager
{
	/// <summary>
	/// Peer members keyed by the Java interface name; java_class_ref reads the interface class from
	/// them, and Validate uses that class for its type check.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/TelematicsConfigurationManager", typeof (ITelematicsConfigurationManagerInvoker));

	/// <summary>
	/// Handle of the interface class itself, as opposed to class_ref, which holds the concrete
	/// runtime class of the wrapped object.
	/// </summary>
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

	/// <summary>
	/// Global reference to the wrapped object's runtime class, against which every GetMethodID call
	/// in this class is resolved; this instance owns it and frees it in Dispose.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Returns the managed peer for a JNI handle; transfer decides whether the caller's reference
	/// is taken over or left with the caller.
	/// </summary>
	public static global::SysaTo.Binding.Droid.ITelematicsConfigurationManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (handle, transfer);
	}

	/// <summary>
	/// Runs in the constructor initializer, before the base constructor stores the handle. A handle
	/// whose object does not implement the Java interface therefore throws InvalidCastException
	/// naming both types instead of producing a wrapper.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'io.telematics.lib.configuration.TelematicsConfigurationManager'.");
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Zeroing after the delete keeps a second Dispose from deleting the same global reference
		// twice; the base call then releases the object handle itself.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public ITelematicsConfigurationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		// is promoted to a global one that survives later calls, and the local one is deleted at
		// once to free its slot.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Cached for the process: the handler method builds the delegate on first request and returns
	/// that same instance on every later request.
	/// </summary>
	static Delegate? cb_getConfiguration;
#pragma warning disable 0169
	static Delegate GetGetConfigurationHandler ()
	{
		if (cb_getConfiguration is null)
			cb_getConfiguration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfiguration);
		return cb_getConfiguration;
	}

	/// <summary>
	/// Entry point for a Java call to getConfiguration on a managed implementation. DoNotTransfer
	/// leaves ownership of native__this with the caller, and the result goes back as a new local
	/// JNI handle that Java takes over.
	/// </summary>
	static IntPtr n_GetConfiguration (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.Configuration);
	}
#pragma warning restore 0169
	static Delegate? cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_;
#pragma warning disable 0169
	static Delegate GetSetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_Handler ()
	{
		if (cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ is null)
			cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_);
		return cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_;
	}

	/// <summary>
	/// The argument is wrapped without taking ownership. The ! only silences the nullable warning,
	/// so a null Java argument reaches the setter as null.
	/// </summary>
	static void n_SetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.Configuration = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// Method IDs are cached per instance: each starts at zero and is filled on first use, so every
	/// new wrapper looks them up once again.
	/// </summary>
	IntPtr id_getConfiguration;
	IntPtr id_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_;

	static Delegate? cb_loadConfiguration;
#pragma warning disable 0169
	static Delegate GetLoadConfigurationHandler ()
	{
		if (cb_loadConfiguration is null)
			cb_loadConfiguration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LoadConfiguration);
		return cb_loadConfiguration;
	}

	/// <summary>
	/// Same shape as n_GetConfiguration, but it hands the result of LoadConfiguration back to Java
	/// as a local handle.
	/// </summary>
	static IntPtr n_LoadConfiguration (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.LoadConfiguration ());
	}
#pragma warning restore 0169

	IntPtr id_loadConfiguration;

	/// <summary>
	/// The parameterless void callbacks for noteDeregistered, noteIsRegistered and
	/// toggleVisualNotificationsConfiguration share one shape: resolve the peer from native__this,
	/// call the matching method, and pass nothing back to Java.
	/// </summary>
	static Delegate? cb_noteDeregistered;
#pragma warning disable 0169
	static Delegate GetNoteDeregisteredHandler ()
	{
		if (cb_noteDeregistered is null)
			cb_noteDeregistered = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NoteDeregistered);
		return cb_noteDeregistered;
	}

	static void n_NoteDeregistered (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.NoteDeregistered ();
	}
#pragma warning restore 0169

	IntPtr id_noteDeregistered;

	static Delegate? cb_noteIsRegistered;
#pragma warning disable 0169
	static Delegate GetNoteIsRegisteredHandler ()
	{
		if (cb_noteIsRegistered is null)
			cb_noteIsRegistered = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NoteIsRegistered);
		return cb_noteIsRegistered;
	}

	static void n_NoteIsRegistered (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.NoteIsRegistered ();
	}
#pragma warning restore 0169

	IntPtr id_noteIsRegistered;

	static Delegate? cb_toggleVisualNotificationsConfiguration;
#pragma warning disable 0169
	static Delegate GetToggleVisualNotificationsConfigurationHandler ()
	{
		if (cb_toggleVisualNotificationsConfiguration is null)
			cb_toggleVisualNotificationsConfiguration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ToggleVisualNotificationsConfiguration);
		return cb_toggleVisualNotificationsConfiguration;
	}

	static void n_ToggleVisualNotificationsConfiguration (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ToggleVisualNotificationsConfiguration ();
	}
#pragma warning restore 0169

	IntPtr id_toggleVisualNotificationsConfiguration;

	static Delegate? cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_;
#pragma warning disable 0169
	static Delegate GetUpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_Handler ()
	{
		if (cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ is null)
			cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_);
		return cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_;
	}

	/// <summary>
	/// The Java argument is wrapped as the IO.Telematics.TelematicsClient.Model.Settings binding
	/// type, without taking ownership, before being forwarded.
	/// </summary>
	static void n_UpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::IO.Telematics.TelematicsClient.Model.Settings> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.UpdateConfigurationWithSettings (p0);
	}
#pragma warning restore 0169

	IntPtr id_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_;

	static Delegate? cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_;
#pragma warning disable 0169
	static Delegate GetUpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_Handler ()
	{
		if (cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ is null)
			cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_);
		return cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_;
	}

	static void n_UpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var p0 = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.NotificationConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.UpdateRecordingNotificationConfiguration (p0);
	}
#pragma warning restore 0169

	IntPtr id_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_;

	/// <summary>
	/// CallObjectMethod returns a local reference, and TransferLocalRef hands it to GetObject so
	/// that reference is released once the managed wrapper is obtained.
	/// </summary>
	public unsafe global::SysaTo.Binding.Droid.ITelematicsConfiguration? Configuration {
		get {
			if (id_getConfiguration == IntPtr.Zero)
				id_getConfiguration = JNIEnv.GetMethodID (class_ref, "getConfiguration", "()Lio/telematics/lib/configuration/TelematicsConfiguration;");
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfiguration> (JNIEnv.CallObjectMethod (Handle, id_getConfiguration), JniHandleOwnership.TransferLocalRef);
		}
		set {
			// The setter passes its single argument in a one-element stack array; a null value
			// becomes IntPtr.Zero, which Java receives as null.
			if (id_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ == IntPtr.Zero)
				id_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ = JNIEnv.GetMethodID (class_ref, "setConfiguration", "(Lio/telematics/lib/configuration/TelematicsConfiguration;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_, __args);
		}
	}

	/// <summary>
	/// Calls the separate Java method loadConfiguration and wraps its local-reference result the
	/// same way the Configuration getter does.
	/// </summary>
	public global::SysaTo.Binding.Droid.ITelematicsConfiguration? LoadConfiguration ()
	{
		if (id_loadConfiguration == IntPtr.Zero)
			id_loadConfiguration = JNIEnv.GetMethodID (class_ref, "loadConfiguration", "()Lio/telematics/lib/configuration/TelematicsConfiguration;");
		return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfiguration> (JNIEnv.CallObjectMethod (Handle, id_loadConfiguration), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// No argument array is built for parameterless void calls; only the cached method ID and the
	/// object handle are passed.
	/// </summary>
	public void NoteDeregistered ()
	{
		if (id_noteDeregistered == IntPtr.Zero)
			id_noteDeregistered = JNIEnv.GetMethodID (class_ref, "noteDeregistered", "()V");
		JNIEnv.CallVoidMethod (Handle, id_noteDeregistered);
	}

	public void NoteIsRegistered ()
	{
		if (id_noteIsRegistered == IntPtr.Zero)
			id_noteIsRegistered = JNIEnv.GetMethodID (class_ref, "noteIsRegistered", "()V");
		JNIEnv.CallVoidMethod (Handle, id_noteIsRegistered);
	}

	public void ToggleVisualNotificationsConfiguration ()
	{
		if (id_toggleVisualNotificationsConfiguration == IntPtr.Zero)
			id_toggleVisualNotificationsConfiguration = JNIEnv.GetMethodID (class_ref, "toggleVisualNotificationsConfiguration", "()V");
		JNIEnv.CallVoidMethod (Handle, id_toggleVisualNotificationsConfiguration);
	}

	public unsafe void UpdateConfigurationWithSettings (global::IO.Telematics.TelematicsClient.Model.Settings? p0)
	{
		if (id_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ == IntPtr.Zero)
			id_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ = JNIEnv.GetMethodID (class_ref, "updateConfigurationWithSettings", "(Lio/telematics/telematicsClient/model/Settings;)V");
		JValue* __args = stackalloc JValue [1];
		// The (object?) cast makes the null test a plain reference comparison, so a null Settings
		// is sent to Java as null rather than dereferenced.
		__args [0] = new JValue ((object?) p0 == null ? IntPtr.Zero : p0.Handle);
		JNIEnv.CallVoidMethod  (Handle, id_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_, __args);
	}

	public unsafe void UpdateRecordingNotificationConfiguration (global::SysaTo.Binding.Droid.NotificationConfiguration p0)
	{
		if (id_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ == IntPtr.Zero)
			id_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ = JNIEnv.GetMethodID (class_ref, "updateRecordingNotificationConfiguration", "(Lio/telematics/lib/configuration/NotificationConfiguration;)V");
		JValue* __args = stackalloc JValue [1];
		// Although p0 is not declared nullable, it is still tested by reference, and a null value
		// is sent to Java as null.
		__args [0] = new JValue ((object) p0 == null ? IntPtr.Zero : p0.Handle);
		JNIEnv.CallVoidMethod  (Handle, id_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_, __args);
	}
}
