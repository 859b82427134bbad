/*
 * Exposes a Java telematics configuration object to C# as a wrapper whose properties and one
 * method forward to the Java getters and setters through JNI. Each member works in two directions.
 * The managed accessor looks up the Java method by its name-and-signature key in the shared static
 * _members table and invokes it on the wrapped instance. A static n_ callback, handed out lazily
 * by its Get...Handler method, lets Java call into a managed subclass that overrides the member.
 * Strings are copied between Java and .NET, Java objects are wrapped or unwrapped as peers, and
 * int, long and bool values pass directly.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']"
	[global::Android.Runtime.Register("io/telematics/lib/configuration/DefaultTelematicsConfiguration", DoNotGenerateAcw=true)]
	public class DefaultTelematicsConfiguration : global::Java.Lang.Object, global::SysaTo.Binding.Droid.ITelematicsConfiguration
	{

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the reference that _members holds; it is
		/// borrowed, not a new reference, so a caller must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this type's member table, so lookups made through
		/// the base resolve against the DefaultTelematicsConfiguration Java class instead of
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the same Java class and managed type as
		/// _members, so base-class logic that compares an instance's runtime type with
		/// ThresholdType treats this binding as the boundary between bound Java code and managed
		/// subclasses.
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
		/// Wraps an existing Java instance. The transfer value says whether this wrapper takes over
		/// the incoming JNI reference or leaves it with the caller. It is the only constructor in
		/// the class, so managed code receives instances from Java rather than creating them.
		/// </summary>
		protected DefaultTelematicsConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate. It stays null until GetGetAWSAccountIdHandler is first asked
		/// for it, which happens when a managed subclass overriding AWSAccountId is registered with
		/// Java.
		/// </summary>
		static Delegate cb_getAWSAccountId;
#pragma warning disable 0169
		/// <summary>
		/// Reached by the name given in the Register attribute on AWSAccountId rather than by a
		/// direct call. It wraps n_GetAWSAccountId with JNINativeWrapper.CreateDelegate, so a
		/// managed exception is handled before control returns to Java. Later requests reuse the
		/// cached delegate.
		/// </summary>
		static Delegate GetGetAWSAccountIdHandler ()
		{
			if (cb_getAWSAccountId == null)
				cb_getAWSAccountId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAWSAccountId);
			return cb_getAWSAccountId;
		}

		/// <summary>
		/// Java calls this when getAWSAccountId reaches a managed override. It finds the managed
		/// peer for native__this with DoNotTransfer, because that reference belongs to the JNI call
		/// frame. It then reads the possibly overridden property and returns a new Java string as a
		/// local reference for Java to own.
		/// </summary>
		static IntPtr n_GetAWSAccountId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AWSAccountId);
		}

#pragma warning restore 0169

		public virtual unsafe string AWSAccountId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getAWSAccountId' and count(parameter)=0]"
			[Register ("getAWSAccountId", "()Ljava/lang/String;", "GetGetAWSAccountIdHandler")]
			get {
				// The key "name.signature" selects the Java method. For an instance of a managed
				// subclass, the call is made non-virtually on this Java class, so an override that
				// calls base does not dispatch back into itself. TransferLocalRef lets GetString
				// release the returned local reference once the text is copied.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAWSAccountId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for AuthenticationCredentials, filled on first request in the same way as
		/// cb_getAWSAccountId.
		/// </summary>
		static Delegate cb_getAuthenticationCredentials;
#pragma warning disable 0169
		static Delegate GetGetAuthenticationCredentialsHandler ()
		{
			if (cb_getAuthenticationCredentials == null)
				cb_getAuthenticationCredentials = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthenticationCredentials);
			return cb_getAuthenticationCredentials;
		}

		static IntPtr n_GetAuthenticationCredentials (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback pattern as n_GetAWSAccountId, but the result is a Java object, so
			// ToLocalJniHandle hands Java a local reference to the object behind the managed
			// wrapper instead of building a new string.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AuthenticationCredentials);
		}

#pragma warning restore 0169

		public virtual unsafe global::IO.Telematics.Lib.Security.AuthenticationCredentials AuthenticationCredentials {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getAuthenticationCredentials' and count(parameter)=0]"
			[Register ("getAuthenticationCredentials", "()Lio/telematics/lib/security/AuthenticationCredentials;", "GetGetAuthenticationCredentialsHandler")]
			get {
				// GetObject with TransferLocalRef finds or creates the managed
				// AuthenticationCredentials wrapper for the returned reference and takes over that
				// local reference, so no separate delete is needed here.
				return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Security.AuthenticationCredentials> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAuthenticationCredentials.()Lio/telematics/lib/security/AuthenticationCredentials;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCloudAPIUrl;
#pragma warning disable 0169
		static Delegate GetGetCloudAPIUrlHandler ()
		{
			if (cb_getCloudAPIUrl == null)
				cb_getCloudAPIUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCloudAPIUrl);
			return cb_getCloudAPIUrl;
		}

		static IntPtr n_GetCloudAPIUrl (IntPtr jnienv, IntPtr native__this)
		{
			// String callback like n_GetAWSAccountId: the managed CloudAPIUrl value is copied into
			// a fresh Java string for the caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CloudAPIUrl);
		}

#pragma warning restore 0169

		public virtual unsafe string CloudAPIUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getCloudAPIUrl' and count(parameter)=0]"
			[Register ("getCloudAPIUrl", "()Ljava/lang/String;", "GetGetCloudAPIUrlHandler")]
			get {
				// Same string getter path as AWSAccountId, keyed by getCloudAPIUrl with a String
				// return signature.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCloudAPIUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCloudURLBase;
#pragma warning disable 0169
		static Delegate GetGetCloudURLBaseHandler ()
		{
			if (cb_getCloudURLBase == null)
				cb_getCloudURLBase = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCloudURLBase);
			return cb_getCloudURLBase;
		}

		static IntPtr n_GetCloudURLBase (IntPtr jnienv, IntPtr native__this)
		{
			// Copies the managed CloudURLBase into a new Java string local reference, as the other
			// string callbacks do.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CloudURLBase);
		}

#pragma warning restore 0169

		public virtual unsafe string CloudURLBase {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getCloudURLBase' and count(parameter)=0]"
			[Register ("getCloudURLBase", "()Ljava/lang/String;", "GetGetCloudURLBaseHandler")]
			get {
				// Invokes getCloudURLBase and copies the result into a .NET string, releasing the
				// Java local reference afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCloudURLBase.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getConfigurationRefreshRateInSeconds;
#pragma warning disable 0169
		static Delegate GetGetConfigurationRefreshRateInSecondsHandler ()
		{
			if (cb_getConfigurationRefreshRateInSeconds == null)
				cb_getConfigurationRefreshRateInSeconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetConfigurationRefreshRateInSeconds);
			return cb_getConfigurationRefreshRateInSeconds;
		}

		static long n_GetConfigurationRefreshRateInSeconds (IntPtr jnienv, IntPtr native__this)
		{
			// No reference is created for the return value; only the peer lookup uses a handle,
			// and that one is not owned here.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConfigurationRefreshRateInSeconds;
		}

#pragma warning restore 0169

		public virtual unsafe long ConfigurationRefreshRateInSeconds {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getConfigurationRefreshRateInSeconds' and count(parameter)=0]"
			[Register ("getConfigurationRefreshRateInSeconds", "()J", "GetGetConfigurationRefreshRateInSecondsHandler")]
			get {
				// InvokeVirtualInt64Method returns the Java long directly, so this getter neither
				// creates nor frees JNI references.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getConfigurationRefreshRateInSeconds.()J", this, null);
			}
		}

		static Delegate cb_getDetectedActivityMinimumConfidence;
#pragma warning disable 0169
		static Delegate GetGetDetectedActivityMinimumConfidenceHandler ()
		{
			if (cb_getDetectedActivityMinimumConfidence == null)
				cb_getDetectedActivityMinimumConfidence = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDetectedActivityMinimumConfidence);
			return cb_getDetectedActivityMinimumConfidence;
		}

		static int n_GetDetectedActivityMinimumConfidence (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DetectedActivityMinimumConfidence;
		}

#pragma warning restore 0169

		public virtual unsafe int DetectedActivityMinimumConfidence {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getDetectedActivityMinimumConfidence' and count(parameter)=0]"
			[Register ("getDetectedActivityMinimumConfidence", "()I", "GetGetDetectedActivityMinimumConfidenceHandler")]
			get {
				// Returns the Java int unchanged; any range check on the confidence value is left
				// to the Java side or the caller.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDetectedActivityMinimumConfidence.()I", this, null);
			}
		}

		static Delegate cb_getDeviceId;
#pragma warning disable 0169
		static Delegate GetGetDeviceIdHandler ()
		{
			if (cb_getDeviceId == null)
				cb_getDeviceId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceId);
			return cb_getDeviceId;
		}

		static IntPtr n_GetDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceId);
		}

#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the setter half of DeviceId, registered separately from the getter
		/// because Java sees setDeviceId as its own method.
		/// </summary>
		static Delegate cb_setDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceId_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceId_Ljava_lang_String_ == null)
				cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceId_Ljava_lang_String_);
			return cb_setDeviceId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when setDeviceId reaches a managed override. The incoming string is
		/// copied with DoNotTransfer because the argument reference stays owned by the Java caller.
		/// The text is then assigned through the managed setter.
		/// </summary>
		static void n_SetDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId)
		{
			global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string deviceId = JNIEnv.GetString (native_deviceId, JniHandleOwnership.DoNotTransfer);
			__this.DeviceId = deviceId;
		}

#pragma warning restore 0169

		public virtual unsafe string DeviceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getDeviceId' and count(parameter)=0]"
			[Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler")]
			get {
				// Reads getDeviceId the same way as the other string getters; the copy is
				// independent of the Java string once the local reference is released.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeviceId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='setDeviceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeviceId", "(Ljava/lang/String;)V", "GetSetDeviceId_Ljava_lang_String_Handler")]
			set {
				// NewString creates a Java string as a local reference owned by this setter, so it
				// has to be deleted after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setDeviceId.(Ljava/lang/String;)V";
				try {
					// One-slot argument buffer on the stack, matching the single String parameter
					// in the signature; it exists only for the duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java method throws, so the local reference is always
					// released and repeated sets do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getDvPRecordingNotificationConfiguration;
#pragma warning disable 0169
		static Delegate GetGetDvPRecordingNotificationConfigurationHandler ()
		{
			if (cb_getDvPRecordingNotificationConfiguration == null)
				cb_getDvPRecordingNotificationConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDvPRecordingNotificationConfiguration);
			return cb_getDvPRecordingNotificationConfiguration;
		}

		static IntPtr n_GetDvPRecordingNotificationConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			// Returns Java a local reference to the NotificationConfiguration behind the managed
			// result, as in n_GetAuthenticationCredentials.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DvPRecordingNotificationConfiguration);
		}

#pragma warning restore 0169

		public virtual unsafe global::SysaTo.Binding.Droid.NotificationConfiguration DvPRecordingNotificationConfiguration {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getDvPRecordingNotificationConfiguration' and count(parameter)=0]"
			[Register ("getDvPRecordingNotificationConfiguration", "()Lio/telematics/lib/configuration/NotificationConfiguration;", "GetGetDvPRecordingNotificationConfigurationHandler")]
			get {
				// Wraps the returned Java object as a NotificationConfiguration peer, taking over
				// the local reference from the call.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.NotificationConfiguration> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDvPRecordingNotificationConfiguration.()Lio/telematics/lib/configuration/NotificationConfiguration;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getEnvironmentType;
#pragma warning disable 0169
		static Delegate GetGetEnvironmentTypeHandler ()
		{
			if (cb_getEnvironmentType == null)
				cb_getEnvironmentType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEnvironmentType);
			return cb_getEnvironmentType;
		}

		static int n_GetEnvironmentType (IntPtr jnienv, IntPtr native__this)
		{
			// Plain int callback. The value from the managed EnvironmentType property goes back to
			// Java as is.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnvironmentType;
		}

#pragma warning restore 0169

		public virtual unsafe int EnvironmentType {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getEnvironmentType' and count(parameter)=0]"
			[Register ("getEnvironmentType", "()I", "GetGetEnvironmentTypeHandler")]
			get {
				// Passes the Java int through unchanged; this wrapper gives it no meaning.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getEnvironmentType.()I", this, null);
			}
		}

		static Delegate cb_getHeartbeatLogRateInSeconds;
#pragma warning disable 0169
		static Delegate GetGetHeartbeatLogRateInSecondsHandler ()
		{
			if (cb_getHeartbeatLogRateInSeconds == null)
				cb_getHeartbeatLogRateInSeconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetHeartbeatLogRateInSeconds);
			return cb_getHeartbeatLogRateInSeconds;
		}

		static long n_GetHeartbeatLogRateInSeconds (IntPtr jnienv, IntPtr native__this)
		{
			// Long callback for HeartbeatLogRateInSeconds, following the same path as
			// ConfigurationRefreshRateInSeconds.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HeartbeatLogRateInSeconds;
		}

#pragma warning restore 0169

		public virtual unsafe long HeartbeatLogRateInSeconds {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getHeartbeatLogRateInSeconds' and count(parameter)=0]"
			[Register ("getHeartbeatLogRateInSeconds", "()J", "GetGetHeartbeatLogRateInSecondsHandler")]
			get {
				// Direct ()J call; the Java long is returned without conversion.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getHeartbeatLogRateInSeconds.()J", this, null);
			}
		}

		static Delegate cb_isDetectedActivityTriggerDeactivatedOnRecordStart;
#pragma warning disable 0169
		static Delegate GetIsDetectedActivityTriggerDeactivatedOnRecordStartHandler ()
		{
			if (cb_isDetectedActivityTriggerDeactivatedOnRecordStart == null)
				cb_isDetectedActivityTriggerDeactivatedOnRecordStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDetectedActivityTriggerDeactivatedOnRecordStart);
			return cb_isDetectedActivityTriggerDeactivatedOnRecordStart;
		}

		static bool n_IsDetectedActivityTriggerDeactivatedOnRecordStart (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDetectedActivityTriggerDeactivatedOnRecordStart;
		}

#pragma warning restore 0169

		public virtual unsafe bool IsDetectedActivityTriggerDeactivatedOnRecordStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='isDetectedActivityTriggerDeactivatedOnRecordStart' and count(parameter)=0]"
			[Register ("isDetectedActivityTriggerDeactivatedOnRecordStart", "()Z", "GetIsDetectedActivityTriggerDeactivatedOnRecordStartHandler")]
			get {
				// InvokeVirtualBooleanMethod returns the Java boolean as a C# bool, with no
				// references to manage.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDetectedActivityTriggerDeactivatedOnRecordStart.()Z", this, null);
			}
		}

		static Delegate cb_isVisibleNotificationsEnabled;
#pragma warning disable 0169
		static Delegate GetIsVisibleNotificationsEnabledHandler ()
		{
			if (cb_isVisibleNotificationsEnabled == null)
				cb_isVisibleNotificationsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsVisibleNotificationsEnabled);
			return cb_isVisibleNotificationsEnabled;
		}

		static bool n_IsVisibleNotificationsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Boolean callback for IsVisibleNotificationsEnabled, the same shape as the one above.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsVisibleNotificationsEnabled;
		}

#pragma warning restore 0169

		public virtual unsafe bool IsVisibleNotificationsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='isVisibleNotificationsEnabled' and count(parameter)=0]"
			[Register ("isVisibleNotificationsEnabled", "()Z", "GetIsVisibleNotificationsEnabledHandler")]
			get {
				// Calls isVisibleNotificationsEnabled and returns its boolean directly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isVisibleNotificationsEnabled.()Z", this, null);
			}
		}

		static Delegate cb_getLogArchiveInterval;
#pragma warning disable 0169
		static Delegate GetGetLogArchiveIntervalHandler ()
		{
			if (cb_getLogArchiveInterval == null)
				cb_getLogArchiveInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLogArchiveInterval);
			return cb_getLogArchiveInterval;
		}

		static long n_GetLogArchiveInterval (IntPtr jnienv, IntPtr native__this)
		{
			// Long callback. LogArchiveInterval is returned to Java in whatever unit the Java side
			// defines; this wrapper applies no conversion.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogArchiveInterval;
		}

#pragma warning restore 0169

		public virtual unsafe long LogArchiveInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getLogArchiveInterval' and count(parameter)=0]"
			[Register ("getLogArchiveInterval", "()J", "GetGetLogArchiveIntervalHandler")]
			get {
				// Direct ()J call for getLogArchiveInterval, with no scaling or validation.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getLogArchiveInterval.()J", this, null);
			}
		}

		static Delegate cb_getLogUploadBucket;
#pragma warning disable 0169
		static Delegate GetGetLogUploadBucketHandler ()
		{
			if (cb_getLogUploadBucket == null)
				cb_getLogUploadBucket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogUploadBucket);
			return cb_getLogUploadBucket;
		}

		static IntPtr n_GetLogUploadBucket (IntPtr jnienv, IntPtr native__this)
		{
			// Copies the managed LogUploadBucket into a new Java string local reference for the
			// caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogUploadBucket);
		}

#pragma warning restore 0169

		public virtual unsafe string LogUploadBucket {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getLogUploadBucket' and count(parameter)=0]"
			[Register ("getLogUploadBucket", "()Ljava/lang/String;", "GetGetLogUploadBucketHandler")]
			get {
				// Same string getter path as the others, keyed by getLogUploadBucket.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLogUploadBucket.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMaximumRecordingSeconds;
#pragma warning disable 0169
		static Delegate GetGetMaximumRecordingSecondsHandler ()
		{
			if (cb_getMaximumRecordingSeconds == null)
				cb_getMaximumRecordingSeconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaximumRecordingSeconds);
			return cb_getMaximumRecordingSeconds;
		}

		static int n_GetMaximumRecordingSeconds (IntPtr jnienv, IntPtr native__this)
		{
			// Int callback for MaximumRecordingSeconds; the value goes back to Java unchanged.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaximumRecordingSeconds;
		}

#pragma warning restore 0169

		public virtual unsafe int MaximumRecordingSeconds {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getMaximumRecordingSeconds' and count(parameter)=0]"
			[Register ("getMaximumRecordingSeconds", "()I", "GetGetMaximumRecordingSecondsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaximumRecordingSeconds.()I", this, null);
			}
		}

		static Delegate cb_getRecordingNotificationConfiguration;
#pragma warning disable 0169
		static Delegate GetGetRecordingNotificationConfigurationHandler ()
		{
			if (cb_getRecordingNotificationConfiguration == null)
				cb_getRecordingNotificationConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecordingNotificationConfiguration);
			return cb_getRecordingNotificationConfiguration;
		}

		static IntPtr n_GetRecordingNotificationConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			// Object callback for RecordingNotificationConfiguration, shaped like the DvP
			// recording one.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecordingNotificationConfiguration);
		}

#pragma warning restore 0169

		public virtual unsafe global::SysaTo.Binding.Droid.NotificationConfiguration RecordingNotificationConfiguration {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getRecordingNotificationConfiguration' and count(parameter)=0]"
			[Register ("getRecordingNotificationConfiguration", "()Lio/telematics/lib/configuration/NotificationConfiguration;", "GetGetRecordingNotificationConfigurationHandler")]
			get {
				// Wraps the returned Java object as a NotificationConfiguration peer. The type is
				// the same as DvPRecordingNotificationConfiguration, but the object comes from a
				// different Java getter.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.NotificationConfiguration> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRecordingNotificationConfiguration.()Lio/telematics/lib/configuration/NotificationConfiguration;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getShowDvPNotifications;
#pragma warning disable 0169
		static Delegate GetGetShowDvPNotificationsHandler ()
		{
			if (cb_getShowDvPNotifications == null)
				cb_getShowDvPNotifications = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetShowDvPNotifications);
			return cb_getShowDvPNotifications;
		}

		static bool n_GetShowDvPNotifications (IntPtr jnienv, IntPtr native__this)
		{
			// Getter callback for ShowDvPNotifications. The setter has its own callback below
			// because Java registers getShowDvPNotifications and setShowDvPNotifications
			// separately.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowDvPNotifications;
		}

#pragma warning restore 0169

		static Delegate cb_setShowDvPNotifications_Z;
#pragma warning disable 0169
		static Delegate GetSetShowDvPNotifications_ZHandler ()
		{
			if (cb_setShowDvPNotifications_Z == null)
				cb_setShowDvPNotifications_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowDvPNotifications_Z);
			return cb_setShowDvPNotifications_Z;
		}

		static void n_SetShowDvPNotifications_Z (IntPtr jnienv, IntPtr native__this, bool showDvPNotifications)
		{
			// The bool parameter already arrives converted through the delegate signature, so only
			// the peer needs to be looked up before the managed setter runs.
			global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowDvPNotifications = showDvPNotifications;
		}

#pragma warning restore 0169

		public virtual unsafe bool ShowDvPNotifications {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='getShowDvPNotifications' and count(parameter)=0]"
			[Register ("getShowDvPNotifications", "()Z", "GetGetShowDvPNotificationsHandler")]
			get {
				// Direct ()Z call for getShowDvPNotifications.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getShowDvPNotifications.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='setShowDvPNotifications' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShowDvPNotifications", "(Z)V", "GetSetShowDvPNotifications_ZHandler")]
			set {
				// Unlike the DeviceId setter, there is no try/finally: the bool is stored by value
				// in the JniArgumentValue and no JNI reference is created that would need
				// deleting.
				const string __id = "setShowDvPNotifications.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_areMetricsToBeCompressed;
#pragma warning disable 0169
		static Delegate GetAreMetricsToBeCompressedHandler ()
		{
			if (cb_areMetricsToBeCompressed == null)
				cb_areMetricsToBeCompressed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreMetricsToBeCompressed);
			return cb_areMetricsToBeCompressed;
		}

		static bool n_AreMetricsToBeCompressed (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the managed method rather than a property getter, since
			// AreMetricsToBeCompressed is bound as a method; the bool passes straight back to
			// Java.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AreMetricsToBeCompressed ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='DefaultTelematicsConfiguration']/method[@name='areMetricsToBeCompressed' and count(parameter)=0]"
		[Register ("areMetricsToBeCompressed", "()Z", "GetAreMetricsToBeCompressedHandler")]
		public virtual unsafe bool AreMetricsToBeCompressed ()
		{
			// Same boolean call path as the Is... properties. Overriding this method in a managed
			// subclass is what makes Java route areMetricsToBeCompressed to
			// n_AreMetricsToBeCompressed.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("areMetricsToBeCompressed.()Z", this, null);
		}

		/// <summary>
		/// Built once at type initialization, pairing the Java class name with this managed type.
		/// Every accessor, callback lookup and class_ref reads through it. The name must match the
		/// Register attribute on the class, or method keys would be resolved against a different
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/DefaultTelematicsConfiguration", typeof (global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration));
	}
}
