/*
 * Exposes a Java repository class to managed code through JNI, reading journeys, a driving
 * scorecard, a backlog item, a stored list of journey summaries, an upload timestamp and a SQLite
 * database, and inserting or deleting posts and adding or removing journey listeners. Each managed
 * member builds a name-plus-signature id, packs any arguments into stackalloc'd JniArgumentValue
 * slots and invokes the Java member through the shared _members table, then wraps any returned
 * reference as a managed peer. Each member also has a static n_ callback reached through a lazily
 * cached delegate, which turns Java's raw pointers back into managed objects and forwards to the
 * virtual member, so managed overrides run when Java calls in.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']"
	[global::Android.Runtime.Register ("io/telematics/lib/data/DefaultTelematicsRepository", DoNotGenerateAcw=true)]
	public class DefaultTelematicsRepository : global::Java.Lang.Object, global::IO.Telematics.Lib.Data.ITelematicsRepository {
		/// <summary>
		/// Shared JNI lookup table for the Java class named in the Register attribute; every call
		/// below resolves its method ID through it by the __id string, and it also decides whether
		/// a call is dispatched virtually or non-virtually based on the runtime type of this.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/data/DefaultTelematicsRepository", typeof (DefaultTelematicsRepository));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members peer type as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime the static _members table, so all instances and any managed subclasses
		/// share one method-ID cache for this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the runtime compares against when deciding whether a call on a subclass
		/// instance must go to this Java class's own implementation.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; the runtime uses it to tell whether this is
		/// exactly this binding type or a managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer tells the base whether this wrapper takes over
		/// javaReference (and must release it) or only borrows it.
		/// </summary>
		protected DefaultTelematicsRepository (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='getDrivingScorecard' and count(parameter)=0]"
		public unsafe virtual global::SysaTo.Binding.Droid.DrivingScorecard DrivingScorecard {
			// The three strings are the Java method name, its JNI signature (no arguments, returns
			// an object of the named entity class) and the name of the static method below that
			// supplies the native callback delegate.
			[Register ("getDrivingScorecard", "()Lio/telematics/lib/entity/DrivingScorecard;", "GetGetDrivingScorecardHandler")]
			get {
				// Id is method name, a dot, then the JNI signature; _members uses it as the cache
				// key and parses it to look up the Java method, so it must match the Java
				// declaration exactly.
				const string __id = "getDrivingScorecard.()Lio/telematics/lib/entity/DrivingScorecard;";
				try {
					// Null argument pointer because the signature "()" takes no parameters.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes the new wrapper own the local reference returned by
					// the call and release it; a null Java result comes back as a zero handle and
					// yields null here.
					return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DrivingScorecard> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached callback delegate; created on first request and then reused so the same delegate
		/// instance stays referenced and is not collected while native code holds it.
		/// </summary>
		static Delegate cb_getDrivingScorecard;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback for getDrivingScorecard; JNINativeWrapper wraps
		/// n_GetDrivingScorecard so managed exceptions thrown inside are handled before control
		/// returns to Java. The _JniMarshal_PP_L type matches its parameters: env and this
		/// pointers, returning a reference.
		/// </summary>
		static Delegate GetGetDrivingScorecardHandler ()
		{
			if (cb_getDrivingScorecard == null)
				cb_getDrivingScorecard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDrivingScorecard);
			return cb_getDrivingScorecard;
		}

		/// <summary>
		/// Entry point used when Java calls getDrivingScorecard on an object whose managed type
		/// overrides the property; it dispatches back into managed code.
		/// </summary>
		static IntPtr n_GetDrivingScorecard (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is a reference Java owns only for the duration of
			// this call; the managed peer must not release it.
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a fresh local reference for Java to receive; a null
			// result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.DrivingScorecard);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='getNextPostBacklogItem' and count(parameter)=0]"
		public unsafe virtual global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem NextPostBacklogItem {
			[Register ("getNextPostBacklogItem", "()Lio/telematics/lib/synchronisation/TelematicsPostBacklogItem;", "GetGetNextPostBacklogItemHandler")]
			get {
				// Signature "()L...;" means no parameters and an object result, so the getter
				// below follows the same invoke-then-wrap steps as DrivingScorecard.
				const string __id = "getNextPostBacklogItem.()Lio/telematics/lib/synchronisation/TelematicsPostBacklogItem;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Returns null when the Java call yields a null reference, for example if the
					// backlog has nothing to return.
					return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Holds the delegate for n_GetNextPostBacklogItem after its first creation, as with the
		/// other cb_ fields.
		/// </summary>
		static Delegate cb_getNextPostBacklogItem;
#pragma warning disable 0169
		static Delegate GetGetNextPostBacklogItemHandler ()
		{
			if (cb_getNextPostBacklogItem == null)
				cb_getNextPostBacklogItem = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNextPostBacklogItem);
			return cb_getNextPostBacklogItem;
		}

		/// <summary>
		/// Callback for Java calls into a managed override of NextPostBacklogItem; same
		/// pointer-to-peer conversion as n_GetDrivingScorecard.
		/// </summary>
		static IntPtr n_GetNextPostBacklogItem (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NextPostBacklogItem);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='getStoredJourneys' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::SysaTo.Binding.Droid.JourneySummary> StoredJourneys {
			// The Java signature returns a raw java.util.List, so the element type JourneySummary
			// is supplied only on the managed side.
			[Register ("getStoredJourneys", "()Ljava/util/List;", "GetGetStoredJourneysHandler")]
			get {
				const string __id = "getStoredJourneys.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as a JavaList typed to JourneySummary,
					// taking ownership of the local reference; element reads on the wrapper go
					// through JNI.
					return global::Android.Runtime.JavaList<global::SysaTo.Binding.Droid.JourneySummary>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses the JavaList conversion rather than JNIEnv.ToLocalJniHandle because the
			// override returns a managed IList that must be presented to Java as a java.util.List.
			return global::Android.Runtime.JavaList<global::SysaTo.Binding.Droid.JourneySummary>.ToLocalJniHandle (__this.StoredJourneys);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='getTimestampOfLastPacketUpload' and count(parameter)=0]"
		public unsafe virtual long TimestampOfLastPacketUpload {
			// Signature "()J" means no parameters and a Java long, so no object wrapping is needed
			// for the result.
			[Register ("getTimestampOfLastPacketUpload", "()J", "GetGetTimestampOfLastPacketUploadHandler")]
			get {
				const string __id = "getTimestampOfLastPacketUpload.()J";
				try {
					// Primitive result returns directly; there is no reference to own or release.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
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
		/// Returns the primitive long straight to Java after forwarding to the managed property,
		/// with no handle conversion.
		/// </summary>
		static long n_GetTimestampOfLastPacketUpload (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimestampOfLastPacketUpload;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='deleteTelematicsPost' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("deleteTelematicsPost", "(J)J", "GetDeleteTelematicsPost_JHandler")]
		public unsafe virtual long DeleteTelematicsPost (long databaseId)
		{
			// "(J)J": takes one Java long and returns a long.
			const string __id = "deleteTelematicsPost.(J)J";
			try {
				// One slot per Java parameter, allocated on the stack so nothing must be freed
				// after the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (databaseId);
				// The long returned from Java is passed back unchanged; this binding attaches no
				// meaning to its value.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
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
		/// The extra long parameter arrives from Java already as a primitive, so it is forwarded
		/// without conversion; the delegate type _JniMarshal_PPJ_J reflects that long-in, long-out
		/// shape.
		/// </summary>
		static long n_DeleteTelematicsPost_J (IntPtr jnienv, IntPtr native__this, long databaseId)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeleteTelematicsPost (databaseId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='getJourney' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getJourney", "(J)Lio/telematics/lib/entity/Journey;", "GetGetJourney_JHandler")]
		public unsafe virtual global::SysaTo.Binding.Droid.Journey GetJourney (long journeyId)
		{
			// Signature takes one long (the journey id) and returns an entity object.
			const string __id = "getJourney.(J)Lio/telematics/lib/entity/Journey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (journeyId);
				// Unlike the parameterless getters, the argument array is passed here so the id
				// reaches the Java method.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Null when Java returns no journey for the given id.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.Journey> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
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
		/// Wraps the managed override's journey as a new local reference for Java, or zero if it
		/// returned null.
		/// </summary>
		static IntPtr n_GetJourney_J (IntPtr jnienv, IntPtr native__this, long journeyId)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetJourney (journeyId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='insertTelematicsPost' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.TelematicsPost']]"
		[Register ("insertTelematicsPost", "(Lio/telematics/lib/entity/TelematicsPost;)J", "GetInsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_Handler")]
		public unsafe virtual long InsertTelematicsPost (global::SysaTo.Binding.Droid.TelematicsPost post)
		{
			// Signature takes one object of the Java entity class and returns a long.
			const string __id = "insertTelematicsPost.(Lio/telematics/lib/entity/TelematicsPost;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null post is sent as a zero handle, which Java sees as null; otherwise the
				// handle of its Java peer is passed.
				__args [0] = new JniArgumentValue ((post == null) ? IntPtr.Zero : ((global::Java.Lang.Object) post).Handle);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				// Keeps post reachable until after the JNI call, so its peer cannot be finalized
				// and its handle released while Java is still using it.
				global::System.GC.KeepAlive (post);
			}
		}
		static Delegate cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_;
#pragma warning disable 0169
		static Delegate GetInsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_Handler ()
		{
			if (cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ == null)
				cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_InsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_);
			return cb_insertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_;
		}

		/// <summary>
		/// Both pointers are borrowed from Java for this call only, so both are wrapped with
		/// DoNotTransfer; a zero native_post becomes a null post.
		/// </summary>
		static long n_InsertTelematicsPost_Lio_telematics_lib_entity_TelematicsPost_ (IntPtr jnienv, IntPtr native__this, IntPtr native_post)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SysaTo.Binding.Droid.TelematicsPost post = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.TelematicsPost> (native_post, JniHandleOwnership.DoNotTransfer);
			return __this.InsertTelematicsPost (post);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='openDatabase' and count(parameter)=0]"
		[Register ("openDatabase", "()Landroid/database/sqlite/SQLiteDatabase;", "GetOpenDatabaseHandler")]
		public unsafe virtual global::Android.Database.Sqlite.SQLiteDatabase OpenDatabase ()
		{
			// Returns Android's SQLiteDatabase, a platform type, so the result is wrapped with the
			// standard Android binding rather than a binding type.
			const string __id = "openDatabase.()Landroid/database/sqlite/SQLiteDatabase;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each call wraps whatever database object the Java method returns; closing it, if
				// needed, is left to the caller of the managed result.
				return global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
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
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed override's SQLiteDatabase back into a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.OpenDatabase ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='removeUpdates' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.data.JourneyRepositoryListener']]"
		[Register ("removeUpdates", "(Lio/telematics/lib/data/JourneyRepositoryListener;)V", "GetRemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler")]
		public unsafe virtual void RemoveUpdates (global::IO.Telematics.Lib.Data.IJourneyRepositoryListener journeyRepositoryListener)
		{
			// "(L...;)V": takes a listener object and returns nothing, so InvokeVirtualVoidMethod
			// is used below.
			const string __id = "removeUpdates.(Lio/telematics/lib/data/JourneyRepositoryListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener interface is cast to Java.Lang.Object to reach its handle, so the
				// implementation passed in must be a Java-backed object; null becomes a zero
				// handle.
				__args [0] = new JniArgumentValue ((journeyRepositoryListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) journeyRepositoryListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until Java has received its handle, matching
				// InsertTelematicsPost.
				global::System.GC.KeepAlive (journeyRepositoryListener);
			}
		}
		static Delegate cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
#pragma warning disable 0169
		static Delegate GetRemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler ()
		{
			if (cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ == null)
				cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_);
			return cb_removeUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
		}

		/// <summary>
		/// Wraps the incoming listener pointer as the managed interface before forwarding, so a
		/// managed override receives the same listener type it was registered with.
		/// </summary>
		static void n_RemoveUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_journeyRepositoryListener)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Telematics.Lib.Data.IJourneyRepositoryListener journeyRepositoryListener = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.IJourneyRepositoryListener> (native_journeyRepositoryListener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveUpdates (journeyRepositoryListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='requestUpdates' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.data.JourneyRepositoryListener']]"
		[Register ("requestUpdates", "(Lio/telematics/lib/data/JourneyRepositoryListener;)V", "GetRequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler")]
		public unsafe virtual void RequestUpdates (global::IO.Telematics.Lib.Data.IJourneyRepositoryListener journeyRepositoryListener)
		{
			// Same shape as removeUpdates: one listener object in, no result.
			const string __id = "requestUpdates.(Lio/telematics/lib/data/JourneyRepositoryListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((journeyRepositoryListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) journeyRepositoryListener).Handle);
				// Pairs with RemoveUpdates; the same listener object passed here has to be passed
				// there for the Java side to identify it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (journeyRepositoryListener);
			}
		}
		static Delegate cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
#pragma warning disable 0169
		static Delegate GetRequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_Handler ()
		{
			if (cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ == null)
				cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_);
			return cb_requestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_;
		}

		/// <summary>
		/// Callback for a managed override of RequestUpdates; the listener is borrowed, not owned,
		/// as in n_RemoveUpdates.
		/// </summary>
		static void n_RequestUpdates_Lio_telematics_lib_data_JourneyRepositoryListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_journeyRepositoryListener)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Telematics.Lib.Data.IJourneyRepositoryListener journeyRepositoryListener = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.IJourneyRepositoryListener> (native_journeyRepositoryListener, JniHandleOwnership.DoNotTransfer);
			__this.RequestUpdates (journeyRepositoryListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='DefaultTelematicsRepository']/method[@name='updateTimestampOfLastPacketUpload' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("updateTimestampOfLastPacketUpload", "(J)V", "GetUpdateTimestampOfLastPacketUpload_JHandler")]
		public unsafe virtual void UpdateTimestampOfLastPacketUpload (long lastPacketUploadSuccessTimestamp)
		{
			// "(J)V": takes one long and returns nothing.
			const string __id = "updateTimestampOfLastPacketUpload.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed as a primitive long, so no GC.KeepAlive is needed, unlike the
				// object-argument methods.
				__args [0] = new JniArgumentValue (lastPacketUploadSuccessTimestamp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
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
		/// Forwards a Java call into a managed override of UpdateTimestampOfLastPacketUpload; the
		/// long arrives by value and nothing is returned.
		/// </summary>
		static void n_UpdateTimestampOfLastPacketUpload_J (IntPtr jnienv, IntPtr native__this, long lastPacketUploadSuccessTimestamp)
		{
			global::IO.Telematics.Lib.Data.DefaultTelematicsRepository __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Data.DefaultTelematicsRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateTimestampOfLastPacketUpload (lastPacketUploadSuccessTimestamp);
		}
#pragma warning restore 0169
	}
}
