/*
 * Wraps a Java location-sample object so managed code can read its position, altitude, bearing,
 * accuracy, speed and provider, and can build new samples through three static Java factories.
 * Each readable value comes in three parts that work together. The public virtual property calls
 * the Java getter through the shared _members table. A cached delegate, returned by a Get…Handler
 * method named in the property's Register attribute, lets Java calls reach a managed override. The
 * n_ callback resolves the managed peer and reads the property back. The factories pack their
 * arguments into a stack array whose slot order and types must match the JNI signature string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Nio;
using Android.Graphics;
using Java.Nio.Channels;
using Java.IO;
using Android.Database;
using Java.Sql;
using Android.Util;
using Android.Content;
using Android.Animation;
using Android.Locations;
using Java.Util;
namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']"
	[global::Android.Runtime.Register ("io/telematics/lib/entity/LocationSample", DoNotGenerateAcw=true)]
	public class LocationSample : global::SysaTo.Binding.Droid.Sample, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared by every property and factory below. The JNI class name must match the Java
		/// class, or each method lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/LocationSample", typeof (LocationSample));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object. The transfer value says whether this peer
		/// takes over the given reference.
		/// </summary>
		protected LocationSample (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached once per process, so the delegate is built at most once no matter how often the
		/// runtime asks for the handler.
		/// </summary>
		static global::System.Delegate? cb_getAltitude;
#pragma warning disable 0169
		static Delegate GetGetAltitudeHandler ()
		{
			// The null check makes creation lazy. If two threads race here, each may build a
			// delegate and the last assignment wins, which is harmless because they are
			// equivalent.
			if (cb_getAltitude is null)
				cb_getAltitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetAltitude);
			return cb_getAltitude;
		}

		/// <summary>
		/// Called from Java when getAltitude runs on an instance whose class overrides Altitude in
		/// managed code. It finds the managed peer and returns its property value.
		/// </summary>
		static double n_GetAltitude (nint jnienv, nint native__this)
		{
			// DoNotTransfer because the this reference belongs to the Java caller and must not be
			// released here.
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Altitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getAltitude' and count(parameter)=0]"
		public virtual unsafe double Altitude {
			[Register ("getAltitude", "()D", "GetGetAltitudeHandler")]
			get {
				// The virtual call lets a Java subclass override supply the value. The D in the
				// signature string must match the double return type.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getAltitude.()D", this, null);
			}
		}

		static global::System.Delegate? cb_getBearingToTrueNorth;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as for altitude, but this handler uses a float-returning (F)
		/// marshaller to match getBearingToTrueNorth.
		/// </summary>
		static Delegate GetGetBearingToTrueNorthHandler ()
		{
			if (cb_getBearingToTrueNorth is null)
				cb_getBearingToTrueNorth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetBearingToTrueNorth);
			return cb_getBearingToTrueNorth;
		}

		static float n_GetBearingToTrueNorth (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BearingToTrueNorth;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getBearingToTrueNorth' and count(parameter)=0]"
		public virtual unsafe float BearingToTrueNorth {
			[Register ("getBearingToTrueNorth", "()F", "GetGetBearingToTrueNorthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getBearingToTrueNorth.()F", this, null);
			}
		}

		static global::System.Delegate? cb_getHorizontalAccuracy;
#pragma warning disable 0169
		static Delegate GetGetHorizontalAccuracyHandler ()
		{
			if (cb_getHorizontalAccuracy is null)
				cb_getHorizontalAccuracy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetHorizontalAccuracy);
			return cb_getHorizontalAccuracy;
		}

		static float n_GetHorizontalAccuracy (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HorizontalAccuracy;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getHorizontalAccuracy' and count(parameter)=0]"
		public virtual unsafe float HorizontalAccuracy {
			// The Register entry ties the Java getter name and its ()F signature to the handler
			// factory below it. All three must agree, or a managed override is not reached from
			// Java.
			[Register ("getHorizontalAccuracy", "()F", "GetGetHorizontalAccuracyHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getHorizontalAccuracy.()F", this, null);
			}
		}

		static global::System.Delegate? cb_getLatitude;
#pragma warning disable 0169
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude is null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLatitude);
			return cb_getLatitude;
		}

		static double n_GetLatitude (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Latitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getLatitude' and count(parameter)=0]"
		public virtual unsafe double Latitude {
			[Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLatitude.()D", this, null);
			}
		}

		static global::System.Delegate? cb_getLongitude;
#pragma warning disable 0169
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude is null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLongitude);
			return cb_getLongitude;
		}

		static double n_GetLongitude (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Longitude;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getLongitude' and count(parameter)=0]"
		public virtual unsafe double Longitude {
			[Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLongitude.()D", this, null);
			}
		}

		static global::System.Delegate? cb_getProvider;
#pragma warning disable 0169
		static Delegate GetGetProviderHandler ()
		{
			if (cb_getProvider is null)
				cb_getProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProvider);
			return cb_getProvider;
		}

		/// <summary>
		/// Unlike the numeric callbacks, this one returns a reference rather than a value, so the
		/// managed string must be turned into a new Java string.
		/// </summary>
		static IntPtr n_GetProvider (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString produces a fresh Java string reference that becomes the return value of
			// the Java call.
			return JNIEnv.NewString (__this.Provider);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getProvider' and count(parameter)=0]"
		public virtual unsafe string? Provider {
			[Register ("getProvider", "()Ljava/lang/String;", "GetGetProviderHandler")]
			get {
				// TransferLocalRef makes GetString take over and release the local reference
				// returned by the Java getter after copying its text into a managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProvider.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_getSpeed;
#pragma warning disable 0169
		static Delegate GetGetSpeedHandler ()
		{
			if (cb_getSpeed is null)
				cb_getSpeed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetSpeed);
			return cb_getSpeed;
		}

		static float n_GetSpeed (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Speed;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='getSpeed' and count(parameter)=0]"
		public virtual unsafe float Speed {
			[Register ("getSpeed", "()F", "GetGetSpeedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getSpeed.()F", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='fromDatabaseRecord' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.util.Calendar'] and parameter[3][@type='android.location.Location'] and parameter[4][@type='boolean']]"
		[Register ("fromDatabaseRecord", "(ILjava/util/Calendar;Landroid/location/Location;Z)Lio/telematics/lib/entity/LocationSample;", "")]
		public static unsafe global::SysaTo.Binding.Droid.LocationSample? FromDatabaseRecord (int databaseId, global::Java.Util.Calendar? sampleDate, global::Android.Locations.Location? location, bool isSynchronised)
		{
			// Builds a sample from a stored record. The four slots follow the signature order: int
			// id, Calendar, Location, boolean.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (databaseId);
				// A null Calendar or Location is sent as a zero handle, which Java receives as
				// null. Otherwise the existing Java object's handle is passed.
				__args [1] = new JniArgumentValue ((sampleDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sampleDate).Handle);
				__args [2] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [3] = new JniArgumentValue (isSynchronised);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromDatabaseRecord.(ILjava/util/Calendar;Landroid/location/Location;Z)Lio/telematics/lib/entity/LocationSample;", __args);
				// The returned local reference is handed to the managed wrapper, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrappers, and so their Java handles, alive until the static
				// call has returned.
				global::System.GC.KeepAlive (sampleDate);
				global::System.GC.KeepAlive (location);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='fromLocationReceivedAtPointInTime' and count(parameter)=9 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='float'] and parameter[7][@type='float'] and parameter[8][@type='double'] and parameter[9][@type='double']]"
		[Register ("fromLocationReceivedAtPointInTime", "(JJLjava/lang/String;FFFFDD)Lio/telematics/lib/entity/LocationSample;", "")]
		public static unsafe global::SysaTo.Binding.Droid.LocationSample? FromLocationReceivedAtPointInTime (long timestamp, long sampleTimestamp, string? providerName, float accuracy, float speed, float altitude, float bearing, double latitude, double longitude)
		{
			// The provider name has no Java object yet, so a new Java string is created first. It
			// is freed in finally.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				// Nine slots matching (JJLjava/lang/String;FFFFDD): two longs for the timestamps,
				// the provider string, four floats in the order accuracy, speed, altitude,
				// bearing, then latitude and longitude as doubles. Swapping any two same-typed
				// parameters still compiles but feeds the wrong values to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (timestamp);
				__args [1] = new JniArgumentValue (sampleTimestamp);
				__args [2] = new JniArgumentValue (native_providerName);
				__args [3] = new JniArgumentValue (accuracy);
				__args [4] = new JniArgumentValue (speed);
				__args [5] = new JniArgumentValue (altitude);
				__args [6] = new JniArgumentValue (bearing);
				__args [7] = new JniArgumentValue (latitude);
				__args [8] = new JniArgumentValue (longitude);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromLocationReceivedAtPointInTime.(JJLjava/lang/String;FFFFDD)Lio/telematics/lib/entity/LocationSample;", __args);
				// As in FromDatabaseRecord, the wrapper takes ownership of the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the provider string's local reference even if the Java call throws, so
				// repeated calls do not fill the local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='LocationSample']/method[@name='fromLocationReceivedNow' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("fromLocationReceivedNow", "(Landroid/location/Location;)Lio/telematics/lib/entity/LocationSample;", "")]
		public static unsafe global::SysaTo.Binding.Droid.LocationSample? FromLocationReceivedNow (global::Android.Locations.Location? location)
		{
			// Builds a sample from a single Android Location. Java receives null when location is
			// null, as in FromDatabaseRecord.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromLocationReceivedNow.(Landroid/location/Location;)Lio/telematics/lib/entity/LocationSample;", __args);
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.LocationSample> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps location reachable so its handle stays valid until Java has finished using
				// it.
				global::System.GC.KeepAlive (location);
			}
		}

	}
}
