/*
 * Lets .NET code call a Java configuration manager and lets Java reach .NET overrides of its
 * methods. Each public virtual member forwards through JNI to the Java method of the same name,
 * looked up by a "name.signature" string in the shared _members table. The reverse path runs
 * through the Get…Handler and n_… pairs. Java asks for a handler named in a Register attribute,
 * then calls the delegate it returns. That delegate finds the managed peer of the Java object and
 * calls the virtual member, so a subclass override runs. The class has no public constructor, so
 * instances only come from wrapping existing Java objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using IO.Telematics.TelematicsClient.Model;

namespace SysaTo.Binding.Droid
{
    /// <summary>
    /// Ties this type to the named Java class; DoNotGenerateAcw means no extra Java class is
    /// produced for it, so the existing Java class is used as it stands.
    /// </summary>
    [Register("io/telematics/lib/configuration/DefaultTelematicsConfigurationManager", DoNotGenerateAcw = true)]
    public class DefaultTelematicsConfigurationManager : Java.Lang.Object, ITelematicsConfigurationManager
    {
        /// <summary>
        /// Shared by every instance: it resolves the Java class and caches method IDs, keyed by the
        /// "name.signature" strings used below, so a wrong string fails only when that call is
        /// made, not at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/telematics/lib/configuration/DefaultTelematicsConfigurationManager", typeof(DefaultTelematicsConfigurationManager));

        /// <summary>
        /// One cached callback delegate per overridable Java method; each stays null until its
        /// Get…Handler is first asked for it, and is then reused.
        /// </summary>
        static Delegate cb_getConfiguration;
        static Delegate cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_;
        static Delegate cb_loadConfiguration;
        static Delegate cb_noteDeregistered;
        static Delegate cb_noteIsRegistered;
        static Delegate cb_toggleVisualNotificationsConfiguration;
        static Delegate cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_;
        static Delegate cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_;

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared member table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base the same member table, so its lookups resolve against
        /// this Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base which Java class and managed type this
        /// wrapper level binds, which it compares with the runtime type of the instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base whether to take over and release
        /// the passed reference or leave it with the caller.
        /// </summary>
        protected DefaultTelematicsConfigurationManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Returns the getConfiguration callback, creating it on first request by wrapping
        /// n_GetConfiguration so it can be registered as a JNI native method.
        /// </summary>
        static Delegate GetGetConfigurationHandler()
        {
            if (cb_getConfiguration == null)
                cb_getConfiguration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetConfiguration));
            return cb_getConfiguration;
        }

        static IntPtr n_GetConfiguration(IntPtr jnienv, IntPtr native__this)
        {
            // The this reference belongs to the Java caller, hence DoNotTransfer; the managed
            // Configuration getter then runs, including any subclass override.
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new local JNI handle.
            return JNIEnv.ToLocalJniHandle((IJavaObject)__this.Configuration);
        }

        static Delegate GetSetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_Handler()
        {
            if (cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ == null)
                cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_));
            return cb_setConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_;
        }

        /// <summary>
        /// Java-side entry for setConfiguration: wraps both references without taking ownership,
        /// then runs the managed setter.
        /// </summary>
        static void n_SetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_(IntPtr jnienv, IntPtr native__this, IntPtr native_proposedConfiguration)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var proposedConfiguration = Java.Lang.Object.GetObject<ITelematicsConfiguration>(native_proposedConfiguration, JniHandleOwnership.DoNotTransfer);
            __this.Configuration = proposedConfiguration;
        }

        /// <summary>
        /// Both accessors call into Java; the getter wraps the returned local reference with
        /// TransferLocalRef, so the wrapper takes it over and the caller frees nothing.
        /// </summary>
        public virtual unsafe ITelematicsConfiguration Configuration
        {
            [Register("getConfiguration", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetGetConfigurationHandler")]
            get
            {
                // Virtual invocation, so an override of getConfiguration in a Java subclass is the
                // one that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getConfiguration.()Lio/telematics/lib/configuration/TelematicsConfiguration;", this, null);
                return Java.Lang.Object.GetObject<ITelematicsConfiguration>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setConfiguration", "(Lio/telematics/lib/configuration/TelematicsConfiguration;)V", "GetSetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_Handler")]
            set
            {
                try
                {
                    // One-slot argument array on the stack, matching the single parameter in the
                    // signature; a null value is passed to Java as a null reference.
                    var __args = stackalloc JniArgumentValue[1];
                    // A non-null value must derive from Java.Lang.Object, or the cast throws
                    // InvalidCastException before Java is called.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setConfiguration.(Lio/telematics/lib/configuration/TelematicsConfiguration;)V", this, __args);
                }
                finally
                {
                    // Keeps value reachable until the Java call returns, so its handle cannot be
                    // released by collection while Java is still using it.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate GetLoadConfigurationHandler()
        {
            if (cb_loadConfiguration == null)
                cb_loadConfiguration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_LoadConfiguration));
            return cb_loadConfiguration;
        }

        /// <summary>
        /// Java-side entry for loadConfiguration: finds the managed peer, calls LoadConfiguration
        /// and hands the result back as a local handle.
        /// </summary>
        static IntPtr n_LoadConfiguration(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle((IJavaObject)__this.LoadConfiguration());
        }

        /// <summary>
        /// A separate Java method from the Configuration getter; the returned local reference is
        /// taken over by the wrapper in the same way.
        /// </summary>
        [Register("loadConfiguration", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetLoadConfigurationHandler")]
        public virtual unsafe ITelematicsConfiguration LoadConfiguration()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("loadConfiguration.()Lio/telematics/lib/configuration/TelematicsConfiguration;", this, null);
            return Java.Lang.Object.GetObject<ITelematicsConfiguration>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetNoteDeregisteredHandler()
        {
            if (cb_noteDeregistered == null)
                cb_noteDeregistered = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_NoteDeregistered));
            return cb_noteDeregistered;
        }

        /// <summary>
        /// Java-side entry for noteDeregistered: finds the managed peer and calls the virtual
        /// method, so an override runs.
        /// </summary>
        static void n_NoteDeregistered(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NoteDeregistered();
        }

        /// <summary>
        /// Takes no arguments and returns nothing; whatever state it records is kept on the Java
        /// side.
        /// </summary>
        [Register("noteDeregistered", "()V", "GetNoteDeregisteredHandler")]
        public virtual unsafe void NoteDeregistered()
        {
            // Null argument pointer because the ()V signature takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod("noteDeregistered.()V", this, null);
        }

        static Delegate GetNoteIsRegisteredHandler()
        {
            if (cb_noteIsRegistered == null)
                cb_noteIsRegistered = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_NoteIsRegistered));
            return cb_noteIsRegistered;
        }

        /// <summary>
        /// Java-side entry for noteIsRegistered, built the same way as the deregistered callback.
        /// </summary>
        static void n_NoteIsRegistered(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NoteIsRegistered();
        }

        [Register("noteIsRegistered", "()V", "GetNoteIsRegisteredHandler")]
        public virtual unsafe void NoteIsRegistered()
        {
            // Same zero-argument void call as NoteDeregistered, under the noteIsRegistered name.
            _members.InstanceMethods.InvokeVirtualVoidMethod("noteIsRegistered.()V", this, null);
        }

        static Delegate GetToggleVisualNotificationsConfigurationHandler()
        {
            if (cb_toggleVisualNotificationsConfiguration == null)
                cb_toggleVisualNotificationsConfiguration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ToggleVisualNotificationsConfiguration));
            return cb_toggleVisualNotificationsConfiguration;
        }

        static void n_ToggleVisualNotificationsConfiguration(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ToggleVisualNotificationsConfiguration();
        }

        /// <summary>
        /// Forwards with no arguments; the state being toggled lives in the Java object.
        /// </summary>
        [Register("toggleVisualNotificationsConfiguration", "()V", "GetToggleVisualNotificationsConfigurationHandler")]
        public virtual unsafe void ToggleVisualNotificationsConfiguration()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("toggleVisualNotificationsConfiguration.()V", this, null);
        }

        static Delegate GetUpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_Handler()
        {
            if (cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ == null)
                cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_UpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_));
            return cb_updateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_;
        }

        /// <summary>
        /// Java-side entry for updateConfigurationWithSettings: the settings reference stays owned
        /// by Java, hence DoNotTransfer.
        /// </summary>
        static void n_UpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_(IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var settings = Java.Lang.Object.GetObject<Settings>(native_settings, JniHandleOwnership.DoNotTransfer);
            __this.UpdateConfigurationWithSettings(settings);
        }

        /// <summary>
        /// Passes a Settings model object to Java; null becomes a Java null, and KeepAlive holds
        /// the argument until the call returns.
        /// </summary>
        [Register("updateConfigurationWithSettings", "(Lio/telematics/telematicsClient/model/Settings;)V", "GetUpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_Handler")]
        public virtual unsafe void UpdateConfigurationWithSettings(Settings settings)
        {
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((settings == null) ? IntPtr.Zero : ((Java.Lang.Object)settings).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateConfigurationWithSettings.(Lio/telematics/telematicsClient/model/Settings;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(settings);
            }
        }

        static Delegate GetUpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_Handler()
        {
            if (cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ == null)
                cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_UpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_));
            return cb_updateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_;
        }

        /// <summary>
        /// Java-side entry for updateRecordingNotificationConfiguration: wraps the argument without
        /// ownership and calls the virtual method.
        /// </summary>
        static void n_UpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_(IntPtr jnienv, IntPtr native__this, IntPtr native_recordingNotificationConfiguration)
        {
            var __this = Java.Lang.Object.GetObject<DefaultTelematicsConfigurationManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var recordingNotificationConfiguration = Java.Lang.Object.GetObject<NotificationConfiguration>(native_recordingNotificationConfiguration, JniHandleOwnership.DoNotTransfer);
            __this.UpdateRecordingNotificationConfiguration(recordingNotificationConfiguration);
        }

        /// <summary>
        /// Same one-argument pattern as UpdateConfigurationWithSettings: the handle goes into a
        /// stack slot, null becomes a Java null, and the argument is kept alive in finally.
        /// </summary>
        [Register("updateRecordingNotificationConfiguration", "(Lio/telematics/lib/configuration/NotificationConfiguration;)V", "GetUpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_Handler")]
        public virtual unsafe void UpdateRecordingNotificationConfiguration(NotificationConfiguration recordingNotificationConfiguration)
        {
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((recordingNotificationConfiguration == null) ? IntPtr.Zero : ((Java.Lang.Object)recordingNotificationConfiguration).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateRecordingNotificationConfiguration.(Lio/telematics/lib/configuration/NotificationConfiguration;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(recordingNotificationConfiguration);
            }
        }
    }
}
