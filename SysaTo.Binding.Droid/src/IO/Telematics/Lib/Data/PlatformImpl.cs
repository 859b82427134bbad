/*
 * Declares the .NET interfaces that stand for Java interfaces in the io.telematics.lib data,
 * security and synchronisation packages, so C# code can call the Java telematics library and can
 * be called back by it. Each interface has a RegisterAttribute that gives its Java type name and
 * an invoker type. Each member has a Register attribute that gives the Java method name, its JNI
 * type signature and a connector string. The connector string names a handler method on that
 * invoker. A JourneyRepositoryListener implementation is passed to
 * TelematicsRepository.RequestUpdates and RemoveUpdates, which take it by its Java interface type.
 */
using System;

namespace IO.Telematics.Lib.Data
{
    /// <summary>
    /// Maps this interface to the Java type io/telematics/lib/data/JourneyRepositoryListener. The
    /// third argument names the invoker type used when a Java instance has to be seen through this
    /// interface.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/telematics/lib/data/JourneyRepositoryListener", "", "IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker")]
    public interface IJourneyRepositoryListener : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// JNI signature (Ljava/lang/Exception;)V means one java.lang.Exception argument and a void
        /// return. The connector has the form handler:type, assembly, so renaming the invoker type
        /// or the SysaTo.Binding.Droid assembly breaks this lookup.
        /// </summary>
        [global::Android.Runtime.Register("onException", "(Ljava/lang/Exception;)V", "GetOnException_Ljava_lang_Exception_Handler:IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker, SysaTo.Binding.Droid")]
        void OnException(Java.Lang.Exception p0);

        /// <summary>
        /// The Java class io.telematics.lib.entity.JourneySummary appears in C# as
        /// SysaTo.Binding.Droid.JourneySummary. The package and the namespace differ, so the
        /// signature, not the C# type name, fixes which Java class is meant.
        /// </summary>
        [global::Android.Runtime.Register("onJourneyUpdate", "(Lio/telematics/lib/entity/JourneySummary;)V", "GetOnJourneyUpdate_Lio_telematics_lib_entity_JourneySummary_Handler:IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker, SysaTo.Binding.Droid")]
        void OnJourneyUpdate(SysaTo.Binding.Droid.JourneySummary p0);

        /// <summary>
        /// (I)V is a Java int passed by value and a void return, and the handler name ends in
        /// _IHandler after that signature letter.
        /// </summary>
        [global::Android.Runtime.Register("onJourneyYetToBePostedDelete", "(I)V", "GetOnJourneyYetToBePostedDelete_IHandler:IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker, SysaTo.Binding.Droid")]
        void OnJourneyYetToBePostedDelete(int p0);

        /// <summary>
        /// Has the same signature as onJourneyUpdate and onNewJourney. Only the Java method name
        /// tells these three apart, so it must match the Java interface exactly.
        /// </summary>
        [global::Android.Runtime.Register("onJourneyYetToBePostedUpdate", "(Lio/telematics/lib/entity/JourneySummary;)V", "GetOnJourneyYetToBePostedUpdate_Lio_telematics_lib_entity_JourneySummary_Handler:IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker, SysaTo.Binding.Droid")]
        void OnJourneyYetToBePostedUpdate(SysaTo.Binding.Droid.JourneySummary p0);

        /// <summary>
        /// Takes one JourneySummary and returns void, like the other summary callbacks in this
        /// interface.
        /// </summary>
        [global::Android.Runtime.Register("onNewJourney", "(Lio/telematics/lib/entity/JourneySummary;)V", "GetOnNewJourney_Lio_telematics_lib_entity_JourneySummary_Handler:IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker, SysaTo.Binding.Droid")]
        void OnNewJourney(SysaTo.Binding.Droid.JourneySummary p0);

        /// <summary>
        /// The last callback of this listener. Together with onJourneyYetToBePostedUpdate and
        /// onJourneyYetToBePostedDelete it covers the yet-to-be-posted records, and the delete
        /// variant identifies its record by an int rather than a summary.
        /// </summary>
        [global::Android.Runtime.Register("onNewJourneyYetToBePostedRecord", "(Lio/telematics/lib/entity/JourneySummary;)V", "GetOnNewJourneyYetToBePostedRecord_Lio_telematics_lib_entity_JourneySummary_Handler:IO.Telematics.Lib.Data.IJourneyRepositoryListenerInvoker, SysaTo.Binding.Droid")]
        void OnNewJourneyYetToBePostedRecord(SysaTo.Binding.Droid.JourneySummary p0);
    }
}
namespace IO.Telematics.Lib.Data
{
    /// <summary>
    /// Maps this interface to io/telematics/lib/data/TelematicsRepository, with
    /// ITelematicsRepositoryInvoker as its wrapper type.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/telematics/lib/data/TelematicsRepository", "", "IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker")]
    public interface ITelematicsRepository : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Register sits on the get accessor, so reading the property calls the Java getter
        /// getDrivingScorecard. The signature ()L...; means no arguments and an object result.
        /// </summary>
        SysaTo.Binding.Droid.DrivingScorecard DrivingScorecard { [global::Android.Runtime.Register("getDrivingScorecard", "()Lio/telematics/lib/entity/DrivingScorecard;", "GetGetDrivingScorecardHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// The result is a TelematicsPostBacklogItem from the synchronisation package, not from the
        /// entity package.
        /// </summary>
        IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem NextPostBacklogItem { [global::Android.Runtime.Register("getNextPostBacklogItem", "()Lio/telematics/lib/synchronisation/TelematicsPostBacklogItem;", "GetGetNextPostBacklogItemHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// The Java signature only says java/util/List, because Java generics are erased. The
        /// JourneySummary element type of the IList comes from the C# declaration alone.
        /// </summary>
        System.Collections.Generic.IList<SysaTo.Binding.Droid.JourneySummary> StoredJourneys { [global::Android.Runtime.Register("getStoredJourneys", "()Ljava/util/List;", "GetGetStoredJourneysHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// ()J returns a Java long, which is 64-bit like a C# long.
        /// </summary>
        long TimestampOfLastPacketUpload { [global::Android.Runtime.Register("getTimestampOfLastPacketUpload", "()J", "GetGetTimestampOfLastPacketUploadHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// (J)J takes one long and returns one long.
        /// </summary>
        [global::Android.Runtime.Register("deleteTelematicsPost", "(J)J", "GetDeleteTelematicsPost_JHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        long DeleteTelematicsPost(long p0);

        /// <summary>
        /// Takes a long and returns an io.telematics.lib.entity.Journey object.
        /// </summary>
        [global::Android.Runtime.Register("getJourney", "(J)Lio/telematics/lib/entity/Journey;", "GetGetJourney_JHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        SysaTo.Binding.Droid.Journey GetJourney(long p0);

        /// <summary>
        /// Takes a TelematicsPost entity and returns a long, per the J after the closing
        /// parenthesis.
        /// </summary>
        [global::Android.Runtime.Register("insertTelematicsPost", "(Lio/telematics/lib/entity/TelematicsPost;)J", "GetInsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_Handler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        long InsertTelematicsPost(SysaTo.Binding.Droid.TelematicsPost p0);

        /// <summary>
        /// Returns android.database.sqlite.SQLiteDatabase, which appears in C# as
        /// Android.Database.Sqlite.SQLiteDatabase.
        /// </summary>
        [global::Android.Runtime.Register("openDatabase", "()Landroid/database/sqlite/SQLiteDatabase;", "GetOpenDatabaseHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        Android.Database.Sqlite.SQLiteDatabase OpenDatabase();

        /// <summary>
        /// The parameter is the listener interface declared above. Because that interface extends
        /// IJavaPeerable, an argument here is a Java peer.
        /// </summary>
        [global::Android.Runtime.Register("removeUpdates", "(Lio/telematics/lib/data/JourneyRepositoryListener;)V", "GetRemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        void RemoveUpdates(IO.Telematics.Lib.Data.IJourneyRepositoryListener p0);

        /// <summary>
        /// Counterpart of RemoveUpdates, with the same parameter type and signature shape.
        /// </summary>
        [global::Android.Runtime.Register("requestUpdates", "(Lio/telematics/lib/data/JourneyRepositoryListener;)V", "GetRequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        void RequestUpdates(IO.Telematics.Lib.Data.IJourneyRepositoryListener p0);

        /// <summary>
        /// (J)V sets the value that TimestampOfLastPacketUpload reads back.
        /// </summary>
        [global::Android.Runtime.Register("updateTimestampOfLastPacketUpload", "(J)V", "GetUpdateTimestampOfLastPacketUpload_JHandler:IO.Telematics.Lib.Data.ITelematicsRepositoryInvoker, SysaTo.Binding.Droid")]
        void UpdateTimestampOfLastPacketUpload(long p0);
    }
}
namespace IO.Telematics.Lib.Security
{
    /// <summary>
    /// Maps this interface to io/telematics/lib/security/TelematicsAWSAuthenticationProvider, with
    /// a single read-only member.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/telematics/lib/security/TelematicsAWSAuthenticationProvider", "", "IO.Telematics.Lib.Security.ITelematicsAWSAuthenticationProviderInvoker")]
    public interface ITelematicsAWSAuthenticationProvider : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Returns java.lang.Throwable, which is wider than the Exception passed to
        /// JourneyRepositoryListener.OnException.
        /// </summary>
        Java.Lang.Throwable LastTokenException { [global::Android.Runtime.Register("getLastTokenException", "()Ljava/lang/Throwable;", "GetGetLastTokenExceptionHandler:IO.Telematics.Lib.Security.ITelematicsAWSAuthenticationProviderInvoker, SysaTo.Binding.Droid")] get; }
    }
}
namespace IO.Telematics.Lib.Synchronisation
{
    /// <summary>
    /// Maps this interface to io/telematics/lib/synchronisation/TelematicsCloudProxy.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/telematics/lib/synchronisation/TelematicsCloudProxy", "", "IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker")]
    public interface ITelematicsCloudProxy : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Same Java getter and signature as on ITelematicsRepository, but the connector names a
        /// different invoker type, so each interface resolves its own handler.
        /// </summary>
        SysaTo.Binding.Droid.DrivingScorecard DrivingScorecard { [global::Android.Runtime.Register("getDrivingScorecard", "()Lio/telematics/lib/entity/DrivingScorecard;", "GetGetDrivingScorecardHandler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// The Java return type is the interface
        /// io.telematics.lib.configuration.TelematicsConfiguration, surfaced in C# as
        /// ITelematicsConfiguration.
        /// </summary>
        SysaTo.Binding.Droid.ITelematicsConfiguration Settings { [global::Android.Runtime.Register("getSettings", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetGetSettingsHandler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// Same Java getter name as on the repository, but this one returns a single
        /// JourneyMetadata from io.telematics.telematicsClient.model rather than a List.
        /// </summary>
        IO.Telematics.TelematicsClient.Model.JourneyMetadata StoredJourneys { [global::Android.Runtime.Register("getStoredJourneys", "()Lio/telematics/telematicsClient/model/JourneyMetadata;", "GetGetStoredJourneysHandler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")] get; }

        /// <summary>
        /// (J) takes a long and returns a Journey entity, matching the shape of
        /// ITelematicsRepository.GetJourney.
        /// </summary>
        [global::Android.Runtime.Register("getJourneyDetails", "(J)Lio/telematics/lib/entity/Journey;", "GetGetJourneyDetails_JHandler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")]
        SysaTo.Binding.Droid.Journey GetJourneyDetails(long p0);

        /// <summary>
        /// A Java String parameter appears in C# as string.
        /// </summary>
        [global::Android.Runtime.Register("post", "(Ljava/lang/String;)V", "GetPost_Ljava_lang_String_Handler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")]
        void Post(string p0);

        /// <summary>
        /// [B is a Java byte array, which maps to a C# byte[]. The handler name spells that array
        /// as arrayB.
        /// </summary>
        [global::Android.Runtime.Register("postCompressedData", "([B)V", "GetPostCompressedData_arrayBHandler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")]
        void PostCompressedData(byte[] p0);

        /// <summary>
        /// Takes a java.io.File, surfaced in C# as Java.IO.File.
        /// </summary>
        [global::Android.Runtime.Register("postLogArchive", "(Ljava/io/File;)V", "GetPostLogArchive_Ljava_io_File_Handler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")]
        void PostLogArchive(Java.IO.File p0);

        /// <summary>
        /// ()V means no arguments and no result.
        /// </summary>
        [global::Android.Runtime.Register("registerInstallation", "()V", "GetRegisterInstallationHandler:IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxyInvoker, SysaTo.Binding.Droid")]
        void RegisterInstallation();
    }

    /// <summary>
    /// Maps this interface to io/telematics/lib/synchronisation/TelematicsPostHandler, which has
    /// one callback.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/telematics/lib/synchronisation/TelematicsPostHandler", "", "IO.Telematics.Lib.Synchronisation.ITelematicsPostHandlerInvoker")]
    public interface ITelematicsPostHandler : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Receives a TelematicsPost entity and returns void.
        /// </summary>
        [global::Android.Runtime.Register("onTelematicsPost", "(Lio/telematics/lib/entity/TelematicsPost;)V", "GetOnTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_Handler:IO.Telematics.Lib.Synchronisation.ITelematicsPostHandlerInvoker, SysaTo.Binding.Droid")]
        void OnTelematicsPost(SysaTo.Binding.Droid.TelematicsPost p0);
    }

    /// <summary>
    /// Maps this interface to io/telematics/lib/synchronisation/TelematicsSettingsSynchroniser.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/telematics/lib/synchronisation/TelematicsSettingsSynchroniser", "", "IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniserInvoker")]
    public interface ITelematicsSettingsSynchroniser : Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Takes no arguments and returns a TelematicsConfiguration, which has the same type as
        /// ITelematicsCloudProxy.Settings.
        /// </summary>
        [global::Android.Runtime.Register("synchronise", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetSynchroniseHandler:IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniserInvoker, SysaTo.Binding.Droid")]
        SysaTo.Binding.Droid.ITelematicsConfiguration Synchronise();
    }
}
