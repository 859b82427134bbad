/*
 * Bridges a Java object that implements the repository interface and managed code, in both
 * directions. Managed callers use the public members. Each member looks up its Java method ID on
 * first use, caches it in an instance field, then makes the JNI call on Handle and wraps any
 * object result. The static n_ methods run the other way: Java calls them on a managed
 * implementation, and each finds the managed object behind native__this and forwards the call.
 * Each Get...Handler builds its delegate on first request and caches it in a static field. The
 * instance keeps a global reference to the wrapped object's class until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Data {
	/// <java-name>io/telematics/lib/data/TelematicsRepository</java-name>
	[global::Android.Runtime.Register ("io/telematics/lib/data/TelematicsRepository", DoNotGenerateAcw=true)]
	internal class ITelematicsRepositoryInvoker : global::Java.Lang.Object, global::IO.Telematics.Lib.Data.ITelematicsRepository {
		/// <summary>
		/// One shared description of the Java interface type, used for JniPeerMembers,
		/// ThresholdType and java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/data/TelematicsRepository", typeof (ITelematicsRepositoryInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object rather than the interface;
		/// every method ID below is looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's class handle, used only by Validate to check that a handle implements
		/// the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's concrete class, not the interface class, because the method IDs are
		/// resolved on that class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Delegates to Java.Lang.Object.GetObject, which returns a peer typed as the interface;
		/// transfer states whether the peer takes ownership of handle.
		/// </summary>
		public static global::IO.Telematics.Lib.Data.ITelematicsRepository GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a wrong handle throws before any peer is bound
		/// to it; the message names the object's actual Java class next to the interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.telematics.lib.data.TelematicsRepository"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference and zeroes it, so a second Dispose skips the delete instead
		/// of freeing the same global reference twice; base.Dispose then releases Handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor has already stored the validated handle by the time the body reads
		/// Handle.
		/// </summary>
		public ITelematicsRepositoryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid for the current JNI frame,
			// so a global copy is kept and the local one deleted at once so it does not occupy the
			// local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static and shared by every instance; it stays null until the handler is first requested.
		/// </summary>
		static Delegate cb_getDrivingScorecard;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate only on the first call and returns the same delegate from then on.
		/// </summary>
		static Delegate GetGetDrivingScorecardHandler ()
		{
			if (cb_getDrivingScorecard == null)
				cb_getDrivingScorecard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDrivingScorecard);
			return cb_getDrivingScorecard;
		}

		/// <summary>
		/// Borrows native__this with DoNotTransfer because the reference belongs to the Java
		/// caller; the result goes back as a local JNI handle that Java takes over.
		/// </summary>
		static IntPtr n_GetDrivingScorecard (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DrivingScorecard);
		}
#pragma warning restore 0169

		/// <summary>
		/// IntPtr.Zero means the method ID has not been looked up yet; it is per instance because
		/// it depends on class_ref.
		/// </summary>
		IntPtr id_getDrivingScorecard;
		public unsafe global::SysaTo.Binding.Droid.DrivingScorecard DrivingScorecard {
			get {
				if (id_getDrivingScorecard == IntPtr.Zero)
					id_getDrivingScorecard = JNIEnv.GetMethodID (class_ref, "getDrivingScorecard", "()Lio/telematics/lib/entity/DrivingScorecard;");
				// TransferLocalRef hands the local reference returned by the call to the wrapper;
				// a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DrivingScorecard> (JNIEnv.CallObjectMethod (Handle, id_getDrivingScorecard), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNextPostBacklogItem;
#pragma warning disable 0169
		static Delegate GetGetNextPostBacklogItemHandler ()
		{
			if (cb_getNextPostBacklogItem == null)
				cb_getNextPostBacklogItem = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNextPostBacklogItem);
			return cb_getNextPostBacklogItem;
		}

		/// <summary>
		/// Same callback pattern as n_GetDrivingScorecard, for the next item of the post backlog.
		/// </summary>
		static IntPtr n_GetNextPostBacklogItem (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NextPostBacklogItem);
		}
#pragma warning restore 0169

		IntPtr id_getNextPostBacklogItem;
		public unsafe global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem NextPostBacklogItem {
			get {
				if (id_getNextPostBacklogItem == IntPtr.Zero)
					id_getNextPostBacklogItem = JNIEnv.GetMethodID (class_ref, "getNextPostBacklogItem", "()Lio/telematics/lib/synchronisation/TelematicsPostBacklogItem;");
				// Descriptor "()L...TelematicsPostBacklogItem;" must match the Java method
				// exactly, or GetMethodID fails on first use.
				return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem> (JNIEnv.CallObjectMethod (Handle, id_getNextPostBacklogItem), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStoredJourneys;
#pragma warning disable 0169
		static Delegate GetGetStoredJourneysHandler ()
		{
			if (cb_getStoredJourneys == null)
				cb_getStoredJourneys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStoredJourneys);
			return cb_getStoredJourneys;
		}

		static IntPtr n_GetStoredJourneys (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a Java list handle before handing it back to Java.
			return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.JourneySummary>.ToLocalJniHandle (__this.StoredJourneys);
		}
#pragma warning restore 0169

		IntPtr id_getStoredJourneys;
		public unsafe global::System.Collections.Generic.IList<SysaTo.Binding.Droid.JourneySummary> StoredJourneys {
			get {
				if (id_getStoredJourneys == IntPtr.Zero)
					id_getStoredJourneys = JNIEnv.GetMethodID (class_ref, "getStoredJourneys", "()Ljava/util/List;");
				// The Java side returns a java.util.List; JavaList wraps it so managed callers get
				// a list typed as JourneySummary.
				return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.JourneySummary>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getStoredJourneys), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTimestampOfLastPacketUpload;
#pragma warning disable 0169
		static Delegate GetGetTimestampOfLastPacketUploadHandler ()
		{
			if (cb_getTimestampOfLastPacketUpload == null)
				cb_getTimestampOfLastPacketUpload = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimestampOfLastPacketUpload);
			return cb_getTimestampOfLastPacketUpload;
		}

		/// <summary>
		/// A long maps straight to a JNI jlong, so no handle conversion is needed in either
		/// direction.
		/// </summary>
		static long n_GetTimestampOfLastPacketUpload (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TimestampOfLastPacketUpload;
		}
#pragma warning restore 0169

		IntPtr id_getTimestampOfLastPacketUpload;
		public unsafe long TimestampOfLastPacketUpload {
			get {
				if (id_getTimestampOfLastPacketUpload == IntPtr.Zero)
					id_getTimestampOfLastPacketUpload = JNIEnv.GetMethodID (class_ref, "getTimestampOfLastPacketUpload", "()J");
				// "()J" is a method with no arguments that returns a Java long, read by
				// CallLongMethod as a C# long.
				return JNIEnv.CallLongMethod (Handle, id_getTimestampOfLastPacketUpload);
			}
		}

		static Delegate cb_deleteTelematicsPost_J;
#pragma warning disable 0169
		static Delegate GetDeleteTelematicsPost_JHandler ()
		{
			if (cb_deleteTelematicsPost_J == null)
				cb_deleteTelematicsPost_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_J) n_DeleteTelematicsPost_J);
			return cb_deleteTelematicsPost_J;
		}

		/// <summary>
		/// p0 arrives as a plain jlong, so only native__this needs a lookup before forwarding.
		/// </summary>
		static long n_DeleteTelematicsPost_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.DeleteTelematicsPost (p0);
		}
#pragma warning restore 0169

		IntPtr id_deleteTelematicsPost_J;
		public unsafe long DeleteTelematicsPost (long p0)
		{
			// "(J)J": one long argument, long result; the result is returned unchanged.
			if (id_deleteTelematicsPost_J == IntPtr.Zero)
				id_deleteTelematicsPost_J = JNIEnv.GetMethodID (class_ref, "deleteTelematicsPost", "(J)J");
			// The argument array lives on the stack, so it is only valid for this call; one slot
			// per Java parameter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod (Handle, id_deleteTelematicsPost_J, __args);
		}

		static Delegate cb_getJourney_J;
#pragma warning disable 0169
		static Delegate GetGetJourney_JHandler ()
		{
			if (cb_getJourney_J == null)
				cb_getJourney_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_GetJourney_J);
			return cb_getJourney_J;
		}

		/// <summary>
		/// Returns the journey as a local handle for Java to take over.
		/// </summary>
		static IntPtr n_GetJourney_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetJourney (p0));
		}
#pragma warning restore 0169

		IntPtr id_getJourney_J;
		public unsafe global::SysaTo.Binding.Droid.Journey GetJourney (long p0)
		{
			if (id_getJourney_J == IntPtr.Zero)
				id_getJourney_J = JNIEnv.GetMethodID (class_ref, "getJourney", "(J)Lio/telematics/lib/entity/Journey;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Follows the DrivingScorecard pattern: the local reference from the call passes to
			// the wrapper, and a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.Journey> (JNIEnv.CallObjectMethod (Handle, id_getJourney_J, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_;
#pragma warning disable 0169
		static Delegate GetInsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_Handler ()
		{
			if (cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ == null)
				cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_InsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_);
			return cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_;
		}

		static long n_InsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The post argument is borrowed with DoNotTransfer, since the reference still belongs
			// to the Java caller.
			global::SysaTo.Binding.Droid.TelematicsPost p0 = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.TelematicsPost> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.InsertTelematicsPost (p0);
		}
#pragma warning restore 0169

		IntPtr id_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_;
		public unsafe long InsertTelematicsPost (global::SysaTo.Binding.Droid.TelematicsPost p0)
		{
			if (id_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ == IntPtr.Zero)
				id_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ = JNIEnv.GetMethodID (class_ref, "insertTelematicsPost", "(Lio/telematics/lib/entity/TelematicsPost;)J");
			JValue* __args = stackalloc JValue [1];
			// A null managed post is sent to Java as a null reference; otherwise the peer's
			// existing handle is passed without making a new reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return JNIEnv.CallLongMethod (Handle, id_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to openDatabase on a managed implementation.
		/// </summary>
		static Delegate cb_openDatabase;
#pragma warning disable 0169
		static Delegate GetOpenDatabaseHandler ()
		{
			if (cb_openDatabase == null)
				cb_openDatabase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OpenDatabase);
			return cb_openDatabase;
		}

		static IntPtr n_OpenDatabase (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OpenDatabase ());
		}
#pragma warning restore 0169

		IntPtr id_openDatabase;
		public unsafe global::Android.Database.Sqlite.SQLiteDatabase OpenDatabase ()
		{
			if (id_openDatabase == IntPtr.Zero)
				id_openDatabase = JNIEnv.GetMethodID (class_ref, "openDatabase", "()Landroid/database/sqlite/SQLiteDatabase;");
			// The database is wrapped in Android's managed SQLiteDatabase type.
			return global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (JNIEnv.CallObjectMethod (Handle, id_openDatabase), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
#pragma warning disable 0169
		static Delegate GetRemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler ()
		{
			if (cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ == null)
				cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_);
			return cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
		}

		static void n_RemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The listener is looked up as its managed interface type so the implementation
			// receives the same kind of object callers pass in.
			global::IO.Telematics.Lib.Data.IJourneyRepositoryListener p0 = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.IJourneyRepositoryListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RemoveUpdates (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
		public unsafe void RemoveUpdates (global::IO.Telematics.Lib.Data.IJourneyRepositoryListener p0)
		{
			if (id_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ == IntPtr.Zero)
				id_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ = JNIEnv.GetMethodID (class_ref, "removeUpdates", "(Lio/telematics/lib/data/JourneyRepositoryListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Null becomes a Java null reference; otherwise the listener's own handle is passed,
			// so Java gets the object behind that peer.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_, __args);
		}

		static Delegate cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
#pragma warning disable 0169
		static Delegate GetRequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler ()
		{
			if (cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ == null)
				cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_);
			return cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
		}

		static void n_RequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Telematics.Lib.Data.IJourneyRepositoryListener p0 = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.IJourneyRepositoryListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Forwards registration of the listener to the managed implementation.
			__this.RequestUpdates (p0);
		}
#pragma warning restore 0169

		IntPtr id_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
		public unsafe void RequestUpdates (global::IO.Telematics.Lib.Data.IJourneyRepositoryListener p0)
		{
			if (id_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ == IntPtr.Zero)
				id_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ = JNIEnv.GetMethodID (class_ref, "requestUpdates", "(Lio/telematics/lib/data/JourneyRepositoryListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void JNI call: any effect of the registration happens on the Java side.
			JNIEnv.CallVoidMethod (Handle, id_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_, __args);
		}

		static Delegate cb_updateTimestampOfLastPacketUpload_J;
#pragma warning disable 0169
		static Delegate GetUpdateTimestampOfLastPacketUpload_JHandler ()
		{
			if (cb_updateTimestampOfLastPacketUpload_J == null)
				cb_updateTimestampOfLastPacketUpload_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_UpdateTimestampOfLastPacketUpload_J);
			return cb_updateTimestampOfLastPacketUpload_J;
		}

		/// <summary>
		/// A void callback that forwards the long timestamp unchanged to the managed
		/// implementation.
		/// </summary>
		static void n_UpdateTimestampOfLastPacketUpload_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::IO.Telematics.Lib.Data.ITelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.ITelematicsRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateTimestampOfLastPacketUpload (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateTimestampOfLastPacketUpload_J;
		public unsafe void UpdateTimestampOfLastPacketUpload (long p0)
		{
			if (id_updateTimestampOfLastPacketUpload_J == IntPtr.Zero)
				id_updateTimestampOfLastPacketUpload_J = JNIEnv.GetMethodID (class_ref, "updateTimestampOfLastPacketUpload", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// The long is packed straight into a JValue to match the "(J)V" descriptor.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_updateTimestampOfLastPacketUpload_J, __args);
		}

	}
}
