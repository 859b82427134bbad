/*
 * Exposes the Java class io/telematics/lib/entity/TelematicsPost to .NET, and lets Java reach
 * managed overrides of its members. Calls from .NET go through the static _members table: each
 * member passes its JNI name-and-signature string, and the returned local reference is wrapped or
 * converted, with ownership passing to the wrapper. Calls from Java go the other way. A registered
 * n_ callback looks up the managed peer without taking ownership, calls the virtual member, and
 * turns the result back into a JNI handle. Each Get…Handler method lazily creates and caches one
 * such callback delegate.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='TelematicsPost']"
	[global::Android.Runtime.Register ("io/telematics/lib/entity/TelematicsPost", DoNotGenerateAcw=true)]
	public  class TelematicsPost : global::Java.Lang.Object {
		/// <summary>
		/// Every invocation in this class resolves its Java method through this table, so the class
		/// name here must match the one in the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/TelematicsPost", typeof (TelematicsPost));

		internal static IntPtr class_ref {
			// The raw JNI handle of the Java class object, taken from the same peer table used for
			// method lookup.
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
			// Both threshold members point at this class's own peer type, as the base class
			// requires of every bound type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over
		/// releasing the handle. There is no public constructor, so managed code gets instances
		/// from the static factories or from Java.
		/// </summary>
		protected TelematicsPost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getAgeInMinutes;
		static Delegate GetGetAgeInMinutesHandler ()
		{
			// The Register attribute names this method as the connector, so renaming it would
			// break the Java-to-managed callback for getAgeInMinutes.
			if (cb_getAgeInMinutes == null)
				cb_getAgeInMinutes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetAgeInMinutes));
			return cb_getAgeInMinutes;
		}

		static long n_GetAgeInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the calling Java frame; the
			// wrapper must not release it.
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AgeInMinutes;
		}

		public virtual unsafe long AgeInMinutes {
			[Register ("getAgeInMinutes", "()J", "GetGetAgeInMinutesHandler")]
			get {
				const string __id = "getAgeInMinutes.()J";
				// The "()J" signature means no arguments, which is why null is passed, and a Java
				// long result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getCreationDate;
		static Delegate GetGetCreationDateHandler ()
		{
			if (cb_getCreationDate == null)
				cb_getCreationDate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCreationDate));
			return cb_getCreationDate;
		}

		static IntPtr n_GetCreationDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the managed property's Calendar.
			return JNIEnv.ToLocalJniHandle (__this.CreationDate);
		}

		public virtual unsafe global::Java.Util.Calendar CreationDate {
			[Register ("getCreationDate", "()Ljava/util/Calendar;", "GetGetCreationDateHandler")]
			get {
				const string __id = "getCreationDate.()Ljava/util/Calendar;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper own and release the returned local reference.
				// A Java null comes back as a zero handle and yields a null Calendar.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDatabaseId;
		static Delegate GetGetDatabaseIdHandler ()
		{
			if (cb_getDatabaseId == null)
				cb_getDatabaseId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDatabaseId));
			return cb_getDatabaseId;
		}

		static int n_GetDatabaseId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java int result maps directly to a C# int, so no wrapping is needed.
			return __this.DatabaseId;
		}

		public virtual unsafe int DatabaseId {
			[Register ("getDatabaseId", "()I", "GetGetDatabaseIdHandler")]
			get {
				const string __id = "getDatabaseId.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getHeader;
		static Delegate GetGetHeaderHandler ()
		{
			if (cb_getHeader == null)
				cb_getHeader = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHeader));
			return cb_getHeader;
		}

		static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Header);
		}

		public virtual unsafe TelematicsPostHeading Header {
			[Register ("getHeader", "()Lio/telematics/lib/entity/TelematicsPostHeading;", "GetGetHeaderHandler")]
			get {
				const string __id = "getHeader.()Lio/telematics/lib/entity/TelematicsPostHeading;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same ownership pattern as CreationDate: the returned local reference is owned by
				// the new TelematicsPostHeading wrapper.
				return global::Java.Lang.Object.GetObject<TelematicsPostHeading> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addSample_Lio_telematics_lib_entity_Sample_;
		static Delegate GetAddSample_Lio_telematics_lib_entity_Sample_Handler ()
		{
			if (cb_addSample_Lio_telematics_lib_entity_Sample_ == null)
				cb_addSample_Lio_telematics_lib_entity_Sample_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddSample_Lio_telematics_lib_entity_Sample_));
			return cb_addSample_Lio_telematics_lib_entity_Sample_;
		}

		static void n_AddSample_Lio_telematics_lib_entity_Sample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
		{
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The sample handle is also borrowed from Java's frame, so it is not transferred
			// either.
			var sample = global::Java.Lang.Object.GetObject<Sample> (native_sample, JniHandleOwnership.DoNotTransfer);
			__this.AddSample (sample);
		}

		[Register ("addSample", "(Lio/telematics/lib/entity/Sample;)V", "GetAddSample_Lio_telematics_lib_entity_Sample_Handler")]
		public virtual unsafe void AddSample (Sample sample)
		{
			const string __id = "addSample.(Lio/telematics/lib/entity/Sample;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null sample is passed to Java as a null reference (zero handle) rather than
				// throwing here.
				__args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : sample.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// cannot be finalized while Java is still using it.
				global::System.GC.KeepAlive (sample);
			}
		}

		/// <summary>
		/// The connector string is empty because a static method cannot be overridden, so Java
		/// never calls back into managed code for it.
		/// </summary>
		[Register ("forAccumulationOfSamples", "(Lio/telematics/lib/entity/TelematicsPostHeading;)Lio/telematics/lib/entity/TelematicsPost;", "")]
		public static unsafe TelematicsPost ForAccumulationOfSamples (TelematicsPostHeading header)
		{
			const string __id = "forAccumulationOfSamples.(Lio/telematics/lib/entity/TelematicsPostHeading;)Lio/telematics/lib/entity/TelematicsPost;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((header == null) ? IntPtr.Zero : header.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<TelematicsPost> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (header);
			}
		}

		[Register ("forSampleSetWithHeader", "(Lio/telematics/lib/entity/TelematicsPostHeading;[Lio/telematics/lib/entity/Sample;)Lio/telematics/lib/entity/TelematicsPost;", "")]
		public static unsafe TelematicsPost ForSampleSetWithHeader (TelematicsPostHeading header, Sample[] samples)
		{
			const string __id = "forSampleSetWithHeader.(Lio/telematics/lib/entity/TelematicsPostHeading;[Lio/telematics/lib/entity/Sample;)Lio/telematics/lib/entity/TelematicsPost;";
			// Copies the managed array into a new Java array before the call. Java receives that
			// copy, not the managed array itself.
			IntPtr native_samples = JNIEnv.NewArray<Sample> (samples);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((header == null) ? IntPtr.Zero : header.Handle);
				__args [1] = new JniArgumentValue (native_samples);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<TelematicsPost> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (samples != null) {
					// Copies elements back after the call, so changes Java made to the array show
					// up in samples, then frees the temporary local reference. This runs only for
					// a non-null samples array.
					JNIEnv.CopyArray<Sample> (native_samples, samples);
					JNIEnv.DeleteLocalRef (native_samples);
				}
				global::System.GC.KeepAlive (header);
				global::System.GC.KeepAlive (samples);
			}
		}

		static Delegate cb_getSamples;
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSamples));
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a fresh Java array built from whatever the managed override returns.
			return JNIEnv.NewArray<Sample> (__this.GetSamples ());
		}

		[Register ("getSamples", "()[Lio/telematics/lib/entity/Sample;", "GetGetSamplesHandler")]
		public virtual unsafe Sample[] GetSamples ()
		{
			const string __id = "getSamples.()[Lio/telematics/lib/entity/Sample;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a new managed Sample[] from the Java array and releases the returned
			// local reference. Changing that array does not change the Java object's samples.
			return (Sample[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Sample));
		}

		static Delegate cb_toJSON;
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJSON));
			return cb_toJSON;
		}

		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<TelematicsPost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's string becomes a new Java string handed back to the Java
			// caller.
			return JNIEnv.NewString (__this.ToJSON ());
		}

		[Register ("toJSON", "()Ljava/lang/String;", "GetToJSONHandler")]
		public virtual unsafe string ToJSON ()
		{
			const string __id = "toJSON.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java string to a managed string and releases its local
			// reference; a Java null gives a null string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
