/*
 * Wraps a Java object that implements the TelematicsConfiguration interface so that managed code
 * can read its settings through ITelematicsConfiguration, with each property or method call
 * forwarded over JNI. The constructor first checks the handle against the interface, then holds a
 * global reference to the object's runtime class. Each getter or setter looks up its Java method
 * ID against that class on first use and caches it in a per-instance field. The static n_*
 * functions serve the opposite direction: their handler getters wrap them in delegates once per
 * type, and each one turns a Java-side call into a call on the managed ITelematicsConfiguration,
 * then converts the result into a JNI value. Dispose releases the class reference before the base
 * object gives up the instance handle.
 */
using System;
using System.Text;

using Android.Runtime;
using IO.Telematics.Lib.Security;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace SysaTo.Binding.Droid
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfiguration']"
    [global::Android.Runtime.Register("io/telematics/lib/configuration/TelematicsConfiguration", DoNotGenerateAcw = true)]
    internal class ITelematicsConfigurationInvoker : global::Java.Lang.Object, ITelematicsConfiguration
    {
        /// <summary>
        /// Global JNI reference to the concrete Java class of the wrapped object, not the interface
        /// class; all method IDs in this type are resolved against it. It stays non-zero from
        /// construction until Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Handle of the interface class itself, taken from the shared peer-member table; Validate
        /// uses it for the instance-of check. It reads the static _members field, which the runtime
        /// initializes before any static member runs, so its position at the end of the class does
        /// not matter.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the Java.Interop runtime the peer-member table shared by every instance of this
        /// invoker.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the object's concrete class rather than the interface, so that method lookups
        /// made through the base class find the implementing class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Managed type recorded in the peer-member table, which is this invoker type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Converts a raw JNI handle into an ITelematicsConfiguration, returning a managed peer
        /// that already exists or creating one. The transfer value says whether the caller's
        /// reference is handed over or only borrowed.
        /// </summary>
        public static ITelematicsConfiguration GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<ITelematicsConfiguration>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument list, so a handle of the wrong type is
        /// rejected before the base object takes ownership of it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            // The exception message includes the Java class name of the rejected instance, which
            // shows which object was passed in by mistake.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'io.telematics.lib.configuration.TelematicsConfiguration'.");
            return handle;
        }

        /// <summary>
        /// Frees the class reference that the constructor created, then lets the base class release
        /// the instance handle itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The zero check keeps a second Dispose call from deleting the same global reference
            // twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Clearing the field marks the reference as released, so later checks see it as gone.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate has already run by the time this body executes, so Handle is known to implement
        /// the interface.
        /// </summary>
        public ITelematicsConfigurationInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only inside the current JNI
            // frame.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            // Promoting it to a global reference lets class_ref outlive this call and be reused by
            // every later method lookup.
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            // The local reference is no longer needed once the global one exists, and deleting it
            // now keeps the JNI local-reference table from filling up.
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Delegate for the Java-to-managed getAWSAccountId callback, cached for the whole type so
        /// that it is built only once.
        /// </summary>
        static Delegate cb_getAWSAccountId;

        /// <summary>
        /// Creates the delegate on first request and returns the cached one after that. The same
        /// lazy pattern is repeated for every cb_* field below.
        /// </summary>
        static Delegate GetGetAWSAccountIdHandler()
        {
            if (cb_getAWSAccountId == null)
                cb_getAWSAccountId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAWSAccountId);
            return cb_getAWSAccountId;
        }

        /// <summary>
        /// Entry point for a Java call to getAWSAccountId on a managed implementation. jnienv is
        /// unused, and native__this identifies the Java-side object.
        /// </summary>
        static IntPtr n_GetAWSAccountId(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the native__this reference belongs to the Java caller
            // and must not be released here.
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed string into a new Java string reference and returns it to the
            // Java caller.
            return JNIEnv.NewString (__this.AWSAccountId);
        }

        /// <summary>
        /// Cached method ID for getAWSAccountId. Zero means the method has not been looked up yet
        /// on this instance.
        /// </summary>
        IntPtr id_getAWSAccountId;
        public string AWSAccountId
        {
            get {
                // The lookup runs once per instance. Every later read reuses the ID, which saves a
                // JNI method search on each access.
                if (id_getAWSAccountId == IntPtr.Zero)
                    id_getAWSAccountId = JNIEnv.GetMethodID (class_ref, "getAWSAccountId", "()Ljava/lang/String;");
                // CallObjectMethod returns a local reference. TransferLocalRef makes GetString
                // release that reference after copying the characters into a managed string.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAWSAccountId), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same caching pattern as above, here for the callback that returns the credentials
        /// object.
        /// </summary>
        static Delegate cb_getAuthenticationCredentials;

        static Delegate GetGetAuthenticationCredentialsHandler()
        {
            if (cb_getAuthenticationCredentials == null)
                cb_getAuthenticationCredentials = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthenticationCredentials);
            return cb_getAuthenticationCredentials;
        }

        /// <summary>
        /// Object-valued counterpart of the string callbacks. The managed result is handed back to
        /// Java as a local JNI handle.
        /// </summary>
        static IntPtr n_GetAuthenticationCredentials(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java its own reference to the object's peer rather than a
            // borrowed one.
            return JNIEnv.ToLocalJniHandle (__this.AuthenticationCredentials);
        }

        /// <summary>
        /// Method ID for getAuthenticationCredentials, resolved against class_ref on first read.
        /// </summary>
        IntPtr id_getAuthenticationCredentials;
        public global::IO.Telematics.Lib.Security.AuthenticationCredentials AuthenticationCredentials
        {
            get {
                if (id_getAuthenticationCredentials == IntPtr.Zero)
                    id_getAuthenticationCredentials = JNIEnv.GetMethodID (class_ref, "getAuthenticationCredentials", "()Lio/telematics/lib/security/AuthenticationCredentials;");
                // The returned local reference is handed to GetObject with TransferLocalRef, so
                // the managed wrapper takes ownership of it and no separate delete is needed.
                return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Security.AuthenticationCredentials> (JNIEnv.CallObjectMethod (Handle, id_getAuthenticationCredentials), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getCloudAPIUrl. It follows the same shape as the AWSAccountId one:
        /// a string marshalled through NewString.
        /// </summary>
        static Delegate cb_getCloudAPIUrl;

        static Delegate GetGetCloudAPIUrlHandler()
        {
            if (cb_getCloudAPIUrl == null)
                cb_getCloudAPIUrl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCloudAPIUrl);
            return cb_getCloudAPIUrl;
        }

        static IntPtr n_GetCloudAPIUrl(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.CloudAPIUrl);
        }

        IntPtr id_getCloudAPIUrl;
        /// <summary>
        /// Read-only string property. Its value comes from the Java object on every access and is
        /// not cached in managed code.
        /// </summary>
        public string CloudAPIUrl
        {
            get {
                if (id_getCloudAPIUrl == IntPtr.Zero)
                    id_getCloudAPIUrl = JNIEnv.GetMethodID (class_ref, "getCloudAPIUrl", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCloudAPIUrl), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getCloudURLBase, cached per type in the same way as the other cb_*
        /// fields.
        /// </summary>
        static Delegate cb_getCloudURLBase;

        static Delegate GetGetCloudURLBaseHandler()
        {
            if (cb_getCloudURLBase == null)
                cb_getCloudURLBase = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetCloudURLBase);
            return cb_getCloudURLBase;
        }

        static IntPtr n_GetCloudURLBase(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.CloudURLBase);
        }

        IntPtr id_getCloudURLBase;
        /// <summary>
        /// Same lookup-then-call pattern as CloudAPIUrl, against a different Java method name.
        /// </summary>
        public string CloudURLBase
        {
            get {
                if (id_getCloudURLBase == IntPtr.Zero)
                    id_getCloudURLBase = JNIEnv.GetMethodID (class_ref, "getCloudURLBase", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCloudURLBase), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The callback for this property returns a long, so the delegate type is Func&lt;IntPtr,
        /// IntPtr, long&gt; and no reference conversion is needed.
        /// </summary>
        static Delegate cb_getConfigurationRefreshRateInSeconds;

        static Delegate GetGetConfigurationRefreshRateInSecondsHandler()
        {
            if (cb_getConfigurationRefreshRateInSeconds == null)
                cb_getConfigurationRefreshRateInSeconds = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>) n_GetConfigurationRefreshRateInSeconds);
            return cb_getConfigurationRefreshRateInSeconds;
        }

        /// <summary>
        /// Primitive results pass straight back to Java with no new JNI reference created.
        /// </summary>
        static long n_GetConfigurationRefreshRateInSeconds(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ConfigurationRefreshRateInSeconds;
        }

        IntPtr id_getConfigurationRefreshRateInSeconds;
        /// <summary>
        /// The JNI signature "()J" names a method that takes no arguments and returns a Java long,
        /// which CallLongMethod reads as a 64-bit value.
        /// </summary>
        public long ConfigurationRefreshRateInSeconds
        {
            get {
                if (id_getConfigurationRefreshRateInSeconds == IntPtr.Zero)
                    id_getConfigurationRefreshRateInSeconds = JNIEnv.GetMethodID (class_ref, "getConfigurationRefreshRateInSeconds", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getConfigurationRefreshRateInSeconds);
            }
        }

        /// <summary>
        /// Callback delegate for the int-returning getDetectedActivityMinimumConfidence.
        /// </summary>
        static Delegate cb_getDetectedActivityMinimumConfidence;

        static Delegate GetGetDetectedActivityMinimumConfidenceHandler()
        {
            if (cb_getDetectedActivityMinimumConfidence == null)
                cb_getDetectedActivityMinimumConfidence = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetDetectedActivityMinimumConfidence);
            return cb_getDetectedActivityMinimumConfidence;
        }

        static int n_GetDetectedActivityMinimumConfidence(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DetectedActivityMinimumConfidence;
        }

        IntPtr id_getDetectedActivityMinimumConfidence;
        /// <summary>
        /// "()I" is the JNI descriptor for a no-argument method that returns int, which is why
        /// CallIntMethod is used here.
        /// </summary>
        public int DetectedActivityMinimumConfidence
        {
            get {
                if (id_getDetectedActivityMinimumConfidence == IntPtr.Zero)
                    id_getDetectedActivityMinimumConfidence = JNIEnv.GetMethodID (class_ref, "getDetectedActivityMinimumConfidence", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getDetectedActivityMinimumConfidence);
            }
        }

        /// <summary>
        /// DeviceId is the first member with both directions, so it has separate callback delegates
        /// for get and set.
        /// </summary>
        static Delegate cb_getDeviceId;

        static Delegate GetGetDeviceIdHandler()
        {
            if (cb_getDeviceId == null)
                cb_getDeviceId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceId);
            return cb_getDeviceId;
        }

        static IntPtr n_GetDeviceId(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.DeviceId);
        }

        /// <summary>
        /// Delegate for the Java-side setDeviceId(String) callback. The suffix mirrors the JNI
        /// parameter type.
        /// </summary>
        static Delegate cb_setDeviceId_Ljava_lang_String_;

        static Delegate GetSetDeviceId_Ljava_lang_String_Handler()
        {
            if (cb_setDeviceId_Ljava_lang_String_ == null)
                cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceId_Ljava_lang_String_);
            return cb_setDeviceId_Ljava_lang_String_;
        }

        /// <summary>
        /// Setter callback. It receives the new value as a Java string reference in native_p0.
        /// </summary>
        static void n_SetDeviceId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The string argument belongs to the Java caller, so it is read with DoNotTransfer and
            // left for Java to release.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeviceId = p0;
        }

        /// <summary>
        /// The getter and setter each keep their own cached method ID, because they are separate
        /// Java methods.
        /// </summary>
        IntPtr id_getDeviceId;
        IntPtr id_setDeviceId_Ljava_lang_String_;
        /// <summary>
        /// Declared unsafe because the setter builds its JNI argument array with stackalloc.
        /// </summary>
        public unsafe string DeviceId
        {
            get {
                if (id_getDeviceId == IntPtr.Zero)
                    id_getDeviceId = JNIEnv.GetMethodID (class_ref, "getDeviceId", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceId), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (id_setDeviceId_Ljava_lang_String_ == IntPtr.Zero)
                    id_setDeviceId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeviceId", "(Ljava/lang/String;)V");
                // A single-slot argument array on the stack is enough for the one String parameter
                // of setDeviceId.
                JValue* __args = stackalloc JValue [1];
                // NewString creates a local Java string reference that this method owns until it
                // is deleted below.
                __args [0] = new JValue (JNIEnv.NewString (value));
                JNIEnv.CallVoidMethod (Handle, id_setDeviceId_Ljava_lang_String_, __args);
                // The local string reference is deleted only after CallVoidMethod returns, because
                // the Java method needs it during the call. Skipping this step would leave one
                // local reference behind for every assignment.
                JNIEnv.DeleteLocalRef (__args [0].l);
            }
        }

        /// <summary>
        /// Callback delegate for the first of two members that return a NotificationConfiguration.
        /// </summary>
        static Delegate cb_getDvPRecordingNotificationConfiguration;

        static Delegate GetGetDvPRecordingNotificationConfigurationHandler()
        {
            if (cb_getDvPRecordingNotificationConfiguration == null)
                cb_getDvPRecordingNotificationConfiguration = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDvPRecordingNotificationConfiguration);
            return cb_getDvPRecordingNotificationConfiguration;
        }

        static IntPtr n_GetDvPRecordingNotificationConfiguration(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.DvPRecordingNotificationConfiguration);
        }

        IntPtr id_getDvPRecordingNotificationConfiguration;
        /// <summary>
        /// Same object-marshalling path as AuthenticationCredentials; the wrapper takes ownership
        /// of the returned local reference.
        /// </summary>
        public NotificationConfiguration DvPRecordingNotificationConfiguration
        {
            get {
                if (id_getDvPRecordingNotificationConfiguration == IntPtr.Zero)
                    id_getDvPRecordingNotificationConfiguration = JNIEnv.GetMethodID (class_ref, "getDvPRecordingNotificationConfiguration", "()Lio/telematics/lib/configuration/NotificationConfiguration;");
                return global::Java.Lang.Object.GetObject<NotificationConfiguration> (JNIEnv.CallObjectMethod (Handle, id_getDvPRecordingNotificationConfiguration), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getEnvironmentType, which returns an int.
        /// </summary>
        static Delegate cb_getEnvironmentType;

        static Delegate GetGetEnvironmentTypeHandler()
        {
            if (cb_getEnvironmentType == null)
                cb_getEnvironmentType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetEnvironmentType);
            return cb_getEnvironmentType;
        }

        static int n_GetEnvironmentType(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EnvironmentType;
        }

        IntPtr id_getEnvironmentType;
        /// <summary>
        /// The environment type is exposed as the raw int that the Java method returns, with no
        /// mapping to a managed enum.
        /// </summary>
        public int EnvironmentType
        {
            get {
                if (id_getEnvironmentType == IntPtr.Zero)
                    id_getEnvironmentType = JNIEnv.GetMethodID (class_ref, "getEnvironmentType", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getEnvironmentType);
            }
        }

        /// <summary>
        /// Callback delegate for getHeartbeatLogRateInSeconds, a long-returning method marshalled
        /// like ConfigurationRefreshRateInSeconds.
        /// </summary>
        static Delegate cb_getHeartbeatLogRateInSeconds;

        static Delegate GetGetHeartbeatLogRateInSecondsHandler()
        {
            if (cb_getHeartbeatLogRateInSeconds == null)
                cb_getHeartbeatLogRateInSeconds = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>) n_GetHeartbeatLogRateInSeconds);
            return cb_getHeartbeatLogRateInSeconds;
        }

        static long n_GetHeartbeatLogRateInSeconds(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HeartbeatLogRateInSeconds;
        }

        IntPtr id_getHeartbeatLogRateInSeconds;
        public long HeartbeatLogRateInSeconds
        {
            get {
                if (id_getHeartbeatLogRateInSeconds == IntPtr.Zero)
                    id_getHeartbeatLogRateInSeconds = JNIEnv.GetMethodID (class_ref, "getHeartbeatLogRateInSeconds", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getHeartbeatLogRateInSeconds);
            }
        }

        /// <summary>
        /// Callback delegate for a boolean getter. The Java method name starts with "is", and that
        /// name is used unchanged in the lookup below.
        /// </summary>
        static Delegate cb_isDetectedActivityTriggerDeactivatedOnRecordStart;

        static Delegate GetIsDetectedActivityTriggerDeactivatedOnRecordStartHandler()
        {
            if (cb_isDetectedActivityTriggerDeactivatedOnRecordStart == null)
                cb_isDetectedActivityTriggerDeactivatedOnRecordStart = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsDetectedActivityTriggerDeactivatedOnRecordStart);
            return cb_isDetectedActivityTriggerDeactivatedOnRecordStart;
        }

        static bool n_IsDetectedActivityTriggerDeactivatedOnRecordStart(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsDetectedActivityTriggerDeactivatedOnRecordStart;
        }

        IntPtr id_isDetectedActivityTriggerDeactivatedOnRecordStart;
        /// <summary>
        /// "()Z" is the JNI descriptor for a no-argument method that returns boolean.
        /// </summary>
        public bool IsDetectedActivityTriggerDeactivatedOnRecordStart
        {
            get {
                if (id_isDetectedActivityTriggerDeactivatedOnRecordStart == IntPtr.Zero)
                    id_isDetectedActivityTriggerDeactivatedOnRecordStart = JNIEnv.GetMethodID (class_ref, "isDetectedActivityTriggerDeactivatedOnRecordStart", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_isDetectedActivityTriggerDeactivatedOnRecordStart);
            }
        }

        /// <summary>
        /// Callback delegate for isVisibleNotificationsEnabled, another boolean getter.
        /// </summary>
        static Delegate cb_isVisibleNotificationsEnabled;

        static Delegate GetIsVisibleNotificationsEnabledHandler()
        {
            if (cb_isVisibleNotificationsEnabled == null)
                cb_isVisibleNotificationsEnabled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_IsVisibleNotificationsEnabled);
            return cb_isVisibleNotificationsEnabled;
        }

        static bool n_IsVisibleNotificationsEnabled(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsVisibleNotificationsEnabled;
        }

        IntPtr id_isVisibleNotificationsEnabled;
        public bool IsVisibleNotificationsEnabled
        {
            get {
                if (id_isVisibleNotificationsEnabled == IntPtr.Zero)
                    id_isVisibleNotificationsEnabled = JNIEnv.GetMethodID (class_ref, "isVisibleNotificationsEnabled", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_isVisibleNotificationsEnabled);
            }
        }

        /// <summary>
        /// Callback delegate for getLogArchiveInterval. The result is a long and the property name
        /// states no unit.
        /// </summary>
        static Delegate cb_getLogArchiveInterval;

        static Delegate GetGetLogArchiveIntervalHandler()
        {
            if (cb_getLogArchiveInterval == null)
                cb_getLogArchiveInterval = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>) n_GetLogArchiveInterval);
            return cb_getLogArchiveInterval;
        }

        static long n_GetLogArchiveInterval(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LogArchiveInterval;
        }

        IntPtr id_getLogArchiveInterval;
        public long LogArchiveInterval
        {
            get {
                if (id_getLogArchiveInterval == IntPtr.Zero)
                    id_getLogArchiveInterval = JNIEnv.GetMethodID (class_ref, "getLogArchiveInterval", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getLogArchiveInterval);
            }
        }

        /// <summary>
        /// Callback delegate for getLogUploadBucket, marshalled as a string in the same way as the
        /// other string getters.
        /// </summary>
        static Delegate cb_getLogUploadBucket;

        static Delegate GetGetLogUploadBucketHandler()
        {
            if (cb_getLogUploadBucket == null)
                cb_getLogUploadBucket = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetLogUploadBucket);
            return cb_getLogUploadBucket;
        }

        static IntPtr n_GetLogUploadBucket(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.LogUploadBucket);
        }

        IntPtr id_getLogUploadBucket;
        public string LogUploadBucket
        {
            get {
                if (id_getLogUploadBucket == IntPtr.Zero)
                    id_getLogUploadBucket = JNIEnv.GetMethodID (class_ref, "getLogUploadBucket", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogUploadBucket), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getMaximumRecordingSeconds, an int-returning method.
        /// </summary>
        static Delegate cb_getMaximumRecordingSeconds;

        static Delegate GetGetMaximumRecordingSecondsHandler()
        {
            if (cb_getMaximumRecordingSeconds == null)
                cb_getMaximumRecordingSeconds = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetMaximumRecordingSeconds);
            return cb_getMaximumRecordingSeconds;
        }

        static int n_GetMaximumRecordingSeconds(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MaximumRecordingSeconds;
        }

        IntPtr id_getMaximumRecordingSeconds;
        public int MaximumRecordingSeconds
        {
            get {
                if (id_getMaximumRecordingSeconds == IntPtr.Zero)
                    id_getMaximumRecordingSeconds = JNIEnv.GetMethodID (class_ref, "getMaximumRecordingSeconds", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getMaximumRecordingSeconds);
            }
        }

        /// <summary>
        /// Callback delegate for getRecordingNotificationConfiguration, the second
        /// NotificationConfiguration getter.
        /// </summary>
        static Delegate cb_getRecordingNotificationConfiguration;

        static Delegate GetGetRecordingNotificationConfigurationHandler()
        {
            if (cb_getRecordingNotificationConfiguration == null)
                cb_getRecordingNotificationConfiguration = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetRecordingNotificationConfiguration);
            return cb_getRecordingNotificationConfiguration;
        }

        static IntPtr n_GetRecordingNotificationConfiguration(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.RecordingNotificationConfiguration);
        }

        IntPtr id_getRecordingNotificationConfiguration;
        public NotificationConfiguration RecordingNotificationConfiguration
        {
            get {
                if (id_getRecordingNotificationConfiguration == IntPtr.Zero)
                    id_getRecordingNotificationConfiguration = JNIEnv.GetMethodID (class_ref, "getRecordingNotificationConfiguration", "()Lio/telematics/lib/configuration/NotificationConfiguration;");
                return global::Java.Lang.Object.GetObject<NotificationConfiguration> (JNIEnv.CallObjectMethod (Handle, id_getRecordingNotificationConfiguration), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// ShowDvPNotifications is readable and writable, so it has its own pair of callback
        /// delegates for get and set.
        /// </summary>
        static Delegate cb_getShowDvPNotifications;

        static Delegate GetGetShowDvPNotificationsHandler()
        {
            if (cb_getShowDvPNotifications == null)
                cb_getShowDvPNotifications = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_GetShowDvPNotifications);
            return cb_getShowDvPNotifications;
        }

        static bool n_GetShowDvPNotifications(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShowDvPNotifications;
        }

        static Delegate cb_setShowDvPNotifications_Z;

        static Delegate GetSetShowDvPNotifications_ZHandler()
        {
            if (cb_setShowDvPNotifications_Z == null)
                cb_setShowDvPNotifications_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>) n_SetShowDvPNotifications_Z);
            return cb_setShowDvPNotifications_Z;
        }

        /// <summary>
        /// The boolean arrives as a plain value, so unlike the DeviceId setter callback no
        /// reference conversion is needed.
        /// </summary>
        static void n_SetShowDvPNotifications_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowDvPNotifications = p0;
        }

        IntPtr id_getShowDvPNotifications;
        IntPtr id_setShowDvPNotifications_Z;
        /// <summary>
        /// Unsafe only for the stackalloc argument array in the setter.
        /// </summary>
        public unsafe bool ShowDvPNotifications
        {
            get {
                if (id_getShowDvPNotifications == IntPtr.Zero)
                    id_getShowDvPNotifications = JNIEnv.GetMethodID (class_ref, "getShowDvPNotifications", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_getShowDvPNotifications);
            }
            set {
                if (id_setShowDvPNotifications_Z == IntPtr.Zero)
                    id_setShowDvPNotifications_Z = JNIEnv.GetMethodID (class_ref, "setShowDvPNotifications", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                // A boolean JValue carries no JNI reference, so nothing needs to be deleted after
                // the call, unlike in the DeviceId setter.
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod (Handle, id_setShowDvPNotifications_Z, __args);
            }
        }

        /// <summary>
        /// AreMetricsToBeCompressed is bound as a method rather than a property, because the Java
        /// name does not follow the get/is pattern.
        /// </summary>
        static Delegate cb_areMetricsToBeCompressed;

        static Delegate GetAreMetricsToBeCompressedHandler()
        {
            if (cb_areMetricsToBeCompressed == null)
                cb_areMetricsToBeCompressed = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_AreMetricsToBeCompressed);
            return cb_areMetricsToBeCompressed;
        }

        static bool n_AreMetricsToBeCompressed(IntPtr jnienv, IntPtr native__this)
        {
            ITelematicsConfiguration __this = Object.GetObject<ITelematicsConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AreMetricsToBeCompressed ();
        }

        IntPtr id_areMetricsToBeCompressed;
        /// <summary>
        /// Uses the same lookup-and-cache step as the property getters. Each call asks the Java
        /// object again, and nothing is stored on the managed side.
        /// </summary>
        public bool AreMetricsToBeCompressed()
        {
            if (id_areMetricsToBeCompressed == IntPtr.Zero)
                id_areMetricsToBeCompressed = JNIEnv.GetMethodID (class_ref, "areMetricsToBeCompressed", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_areMetricsToBeCompressed);
        }

        /// <summary>
        /// Shared peer-member table, keyed by the JNI class name of the interface and this invoker
        /// type. java_class_ref, JniPeerMembers and ThresholdType all read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/TelematicsConfiguration", typeof (ITelematicsConfigurationInvoker));

    }
}
