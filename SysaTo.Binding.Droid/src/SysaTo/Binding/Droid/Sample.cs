/*
 * Wraps the abstract Java Sample class, which implements Serializable and exposes a sample type,
 * timestamps, a database id and a server-sync flag, so C# code can build subclasses and read these
 * values. Each value is exposed through three members. A property calls the Java getter through
 * _members. A static n_ method lets Java reach that managed property. A handler builds the
 * delegate for that n_ method once and caches it. Strings cross as new Java strings or converted
 * .NET strings, the Calendar as a wrapped peer, and numbers and booleans as they are.
 */
using System;
using Android.Runtime;

using Java.Interop;

namespace SysaTo.Binding.Droid
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Sample']"
    [global::Android.Runtime.Register("io/telematics/lib/entity/Sample", DoNotGenerateAcw = true)]
    public abstract class Sample : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        
        /// <summary>
        /// The signature (Ljava/lang/String;JJIZ)V lists String, long, long, int, boolean and a
        /// void return, so __args must hold the parameters in exactly that order and with those
        /// types.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;JJIZ)V", "")]
        protected unsafe Sample(string sampleType, long timestampMilliseconds, long sampleTimestampMilliseconds, int databaseId, bool isSynchronised) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already attached to this peer.
            if (Handle != IntPtr.Zero)
                return;
            // This Java string local reference is needed only during the constructor call; finally
            // deletes it even when construction throws.
            IntPtr native_sampleType = JNIEnv.NewString(sampleType);
            try 
            {
		// Five stack slots, one per constructor parameter, valid only for this call.
		JniArgumentValue* __args = stackalloc JniArgumentValue [5];
		__args[0] = new JniArgumentValue (native_sampleType);
		__args[1] = new JniArgumentValue (timestampMilliseconds);
		__args[2] = new JniArgumentValue (sampleTimestampMilliseconds);
		__args[3] = new JniArgumentValue (databaseId);
		__args[4] = new JniArgumentValue (isSynchronised);
            // Start, SetHandle, then Finish: the peer must own the new reference before
            // construction completes.
            var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;JJIZ)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;JJIZ)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_sampleType);
		}
	}

	/// <summary>
	/// Cache for the n_GetDatabaseId delegate; every getter below repeats this cache, handler and
	/// n_ method trio.
	/// </summary>
	static Delegate? cb_getDatabaseId;
	static Delegate GetGetDatabaseIdHandler ()
	{
		if (cb_getDatabaseId == null)
			cb_getDatabaseId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDatabaseId);
		return cb_getDatabaseId;
	}

	/// <summary>
	/// Called from Java: finds the managed peer without owning its reference and returns the
	/// managed DatabaseId, so a managed override answers Java's getDatabaseId.
	/// </summary>
	static int n_GetDatabaseId (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DatabaseId;
	}

	public virtual unsafe int DatabaseId {
		[global::Android.Runtime.Register ("getDatabaseId", "()I", "GetGetDatabaseIdHandler")]
		get {
			const string __id = "getDatabaseId.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}
	}

	static Delegate? cb_isSynchronisedWithServer;
	static Delegate GetIsSynchronisedWithServerHandler ()
	{
		if (cb_isSynchronisedWithServer == null)
			cb_isSynchronisedWithServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSynchronisedWithServer);
		return cb_isSynchronisedWithServer;
	}

	static bool n_IsSynchronisedWithServer (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsSynchronisedWithServer;
	}

	/// <summary>
	/// Same pattern as DatabaseId, with Z for a Java boolean return.
	/// </summary>
	public virtual unsafe bool IsSynchronisedWithServer {
		[global::Android.Runtime.Register ("isSynchronisedWithServer", "()Z", "GetIsSynchronisedWithServerHandler")]
		get {
			const string __id = "isSynchronisedWithServer.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}
	}

	static Delegate? cb_getSampleTimeStamp;
	static Delegate GetGetSampleTimeStampHandler ()
	{
		if (cb_getSampleTimeStamp == null)
			cb_getSampleTimeStamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleTimeStamp);
		return cb_getSampleTimeStamp;
	}

	/// <summary>
	/// Hands Java a new string local reference built from the managed value.
	/// </summary>
	static IntPtr n_GetSampleTimeStamp (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.SampleTimeStamp);
	}

	/// <summary>
	/// Converts the Java string from getSampleTimeStamp into a .NET string; TransferLocalRef lets
	/// the conversion release that local reference.
	/// </summary>
	public virtual unsafe string SampleTimeStamp {
		[global::Android.Runtime.Register ("getSampleTimeStamp", "()Ljava/lang/String;", "GetGetSampleTimeStampHandler")]
		get {
			const string __id = "getSampleTimeStamp.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getSampleTimestampInEpochMilliseconds;
	static Delegate GetGetSampleTimestampInEpochMillisecondsHandler ()
	{
		if (cb_getSampleTimestampInEpochMilliseconds == null)
			cb_getSampleTimestampInEpochMilliseconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleTimestampInEpochMilliseconds);
		return cb_getSampleTimestampInEpochMilliseconds;
	}

	static long n_GetSampleTimestampInEpochMilliseconds (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.SampleTimestampInEpochMilliseconds;
	}

	/// <summary>
	/// J is a Java long, returned as a 64-bit value without conversion.
	/// </summary>
	public virtual unsafe long SampleTimestampInEpochMilliseconds {
		[global::Android.Runtime.Register ("getSampleTimestampInEpochMilliseconds", "()J", "GetGetSampleTimestampInEpochMillisecondsHandler")]
		get {
			const string __id = "getSampleTimestampInEpochMilliseconds.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}
	}

	static Delegate? cb_getSampleType;
	static Delegate GetGetSampleTypeHandler ()
	{
		if (cb_getSampleType == null)
			cb_getSampleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleType);
		return cb_getSampleType;
	}

	static IntPtr n_GetSampleType (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.SampleType);
	}

	/// <summary>
	/// Same string conversion as SampleTimeStamp, through getSampleType.
	/// </summary>
	public virtual unsafe string SampleType {
		[global::Android.Runtime.Register ("getSampleType", "()Ljava/lang/String;", "GetGetSampleTypeHandler")]
		get {
			const string __id = "getSampleType.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getTimeStamp;
	static Delegate GetGetTimeStampHandler ()
	{
		if (cb_getTimeStamp == null)
			cb_getTimeStamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeStamp);
		return cb_getTimeStamp;
	}

	static IntPtr n_GetTimeStamp (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.TimeStamp);
	}

	/// <summary>
	/// Same string conversion, through getTimeStamp.
	/// </summary>
	public virtual unsafe string TimeStamp {
		[global::Android.Runtime.Register ("getTimeStamp", "()Ljava/lang/String;", "GetGetTimeStampHandler")]
		get {
			const string __id = "getTimeStamp.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getTimestampAsCalendar;
	static Delegate GetGetTimestampAsCalendarHandler ()
	{
		if (cb_getTimestampAsCalendar == null)
			cb_getTimestampAsCalendar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimestampAsCalendar);
		return cb_getTimestampAsCalendar;
	}

	static IntPtr n_GetTimestampAsCalendar (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Gives Java a local reference to the Java object behind the managed Calendar.
		return JNIEnv.ToLocalJniHandle (__this.TimestampAsCalendar);
	}

	/// <summary>
	/// Wraps the returned Calendar as a peer that takes over the local reference; the
	/// null-forgiving operator only silences the compiler and does not rule out a null result.
	/// </summary>
	public virtual unsafe global::Java.Util.Calendar TimestampAsCalendar {
		[global::Android.Runtime.Register ("getTimestampAsCalendar", "()Ljava/util/Calendar;", "GetGetTimestampAsCalendarHandler")]
		get {
			const string __id = "getTimestampAsCalendar.()Ljava/util/Calendar;";
			return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	static Delegate? cb_getTimestampInEpochMilliseconds;
	static Delegate GetGetTimestampInEpochMillisecondsHandler ()
	{
		if (cb_getTimestampInEpochMilliseconds == null)
			cb_getTimestampInEpochMilliseconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimestampInEpochMilliseconds);
		return cb_getTimestampInEpochMilliseconds;
	}

	static long n_GetTimestampInEpochMilliseconds (IntPtr jnienv, IntPtr native__this)
	{
		SysaTo.Binding.Droid.Sample __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Sample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TimestampInEpochMilliseconds;
	}

	/// <summary>
	/// Same long read as SampleTimestampInEpochMilliseconds, but through
	/// getTimestampInEpochMilliseconds.
	/// </summary>
	public virtual unsafe long TimestampInEpochMilliseconds {
		[global::Android.Runtime.Register ("getTimestampInEpochMilliseconds", "()J", "GetGetTimestampInEpochMillisecondsHandler")]
		get {
			const string __id = "getTimestampInEpochMilliseconds.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}
	}

	/// <summary>
	/// Member table shared by the constructor and all getters; it is bound to typeof(Sample), which
	/// ThresholdType reports.
	/// </summary>
	private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/Sample", typeof (Sample));
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}
	/// <summary>
	/// new hides the class_ref inherited from Java.Lang.Object, so this returns the Sample class
	/// handle.
	/// </summary>
	internal static new IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wrapping constructor; because Sample is abstract, existing Java objects are wrapped through
	/// a concrete subclass that calls this, such as SampleInvoker.
	/// </summary>
	protected Sample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
}
