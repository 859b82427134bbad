/*
 * Describes to Xamarin.Android a Java configuration interface so that managed code can read its
 * settings. Each property getter, setter or method carries a Register attribute with the Java
 * member name, its JNI signature and a connector string. The connector names a handler method on
 * the invoker type given at the interface level. Reads go straight to the Java object, and only
 * DeviceId and ShowDvPNotifications can also be written.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid {
    /// <summary>
    /// The first argument is the Java type in slash-separated form. The third names the invoker
    /// class, which wraps a Java object that implements this interface when no managed class for it
    /// exists.
    /// </summary>
    [Register ("io/telematics/lib/configuration/TelematicsConfiguration", "", "SysaTo.Binding.Droid.ITelematicsConfigurationInvoker")]
    public interface ITelematicsConfiguration : IJavaObject, IDisposable, IJavaPeerable {

        string AWSAccountId {
            // The signature ()Ljava/lang/String; means the getter takes no arguments and returns
            // java.lang.String, which is marshalled as a C# string.
            [Register ("getAWSAccountId", "()Ljava/lang/String;", "GetGetAWSAccountIdHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        IO.Telematics.Lib.Security.AuthenticationCredentials AuthenticationCredentials {
            [Register ("getAuthenticationCredentials", "()Lio/telematics/lib/security/AuthenticationCredentials;", "GetGetAuthenticationCredentialsHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        /// <summary>
        /// Bound as a method rather than a property. The JNI name and the signature ()Z (no
        /// arguments, Java boolean) must match the Java member exactly, or the runtime lookup
        /// throws NoSuchMethodError.
        /// </summary>
        [Register ("areMetricsToBeCompressed", "()Z", "GetAreMetricsToBeCompressedHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")]
        bool AreMetricsToBeCompressed ();

        string CloudAPIUrl {
            [Register ("getCloudAPIUrl", "()Ljava/lang/String;", "GetGetCloudAPIUrlHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        string CloudURLBase {
            [Register ("getCloudURLBase", "()Ljava/lang/String;", "GetGetCloudURLBaseHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        long ConfigurationRefreshRateInSeconds {
            // In JNI, J is a 64-bit Java long, so the C# type must stay long. Changing it to int
            // would no longer agree with the declared signature.
            [Register ("getConfigurationRefreshRateInSeconds", "()J", "GetGetConfigurationRefreshRateInSecondsHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        int DetectedActivityMinimumConfidence {
            [Register ("getDetectedActivityMinimumConfidence", "()I", "GetGetDetectedActivityMinimumConfidenceHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        string DeviceId {
            [Register ("getDeviceId", "()Ljava/lang/String;", "GetGetDeviceIdHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
            // A setter needs its own Register entry. Its signature (Ljava/lang/String;)V takes one
            // string and returns void.
            [Register ("setDeviceId", "(Ljava/lang/String;)V", "GetSetDeviceId_Ljava_lang_String_Handler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] set;
        }

        NotificationConfiguration DvPRecordingNotificationConfiguration {
            // The L…; return type names a bound Java class, so the value comes back wrapped as the
            // managed NotificationConfiguration type.
            [Register ("getDvPRecordingNotificationConfiguration", "()Lio/telematics/lib/configuration/NotificationConfiguration;", "GetGetDvPRecordingNotificationConfigurationHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        int EnvironmentType {
            // The value is a raw Java int with no enum mapping, so callers get the number exactly
            // as the Java side returns it.
            [Register ("getEnvironmentType", "()I", "GetGetEnvironmentTypeHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        long HeartbeatLogRateInSeconds {
            [Register ("getHeartbeatLogRateInSeconds", "()J", "GetGetHeartbeatLogRateInSecondsHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        bool IsDetectedActivityTriggerDeactivatedOnRecordStart {
            // Java getters that start with is keep that prefix in both the JNI name and the
            // managed property name.
            [Register ("isDetectedActivityTriggerDeactivatedOnRecordStart", "()Z", "GetIsDetectedActivityTriggerDeactivatedOnRecordStartHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        bool IsVisibleNotificationsEnabled {
            [Register ("isVisibleNotificationsEnabled", "()Z", "GetIsVisibleNotificationsEnabledHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        long LogArchiveInterval {
            [Register ("getLogArchiveInterval", "()J", "GetGetLogArchiveIntervalHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        string LogUploadBucket {
            [Register ("getLogUploadBucket", "()Ljava/lang/String;", "GetGetLogUploadBucketHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        int MaximumRecordingSeconds {
            [Register ("getMaximumRecordingSeconds", "()I", "GetGetMaximumRecordingSecondsHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        NotificationConfiguration RecordingNotificationConfiguration {
            [Register ("getRecordingNotificationConfiguration", "()Lio/telematics/lib/configuration/NotificationConfiguration;", "GetGetRecordingNotificationConfigurationHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
        }

        bool ShowDvPNotifications {
            [Register ("getShowDvPNotifications", "()Z", "GetGetShowDvPNotificationsHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] get;
            // The writable boolean pair uses ()Z for the getter and (Z)V for the setter, each with
            // its own handler name.
            [Register ("setShowDvPNotifications", "(Z)V", "GetSetShowDvPNotifications_ZHandler:SysaTo.Binding.Droid.ITelematicsConfigurationInvoker, SysaTo.Binding.Droid")] set;
        }
    }
}
