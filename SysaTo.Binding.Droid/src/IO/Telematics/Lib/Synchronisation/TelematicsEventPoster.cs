/*
 * Binds a Java class whose static ScheduleEventUpload passes an application context, an event code
 * and a notes string to Java in one call. The event code parameter carries an annotation listing
 * the expected code names. The public constructor creates a new Java instance, while the protected
 * one wraps an existing handle. Both strings become JNI local references before the call and are
 * freed afterwards whether or not it succeeds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Synchronisation {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsEventPoster']"
	[global::Android.Runtime.Register ("io/telematics/lib/synchronisation/TelematicsEventPoster", DoNotGenerateAcw=true)]
	public class TelematicsEventPoster : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/synchronisation/TelematicsEventPoster", typeof (TelematicsEventPoster));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TelematicsEventPoster (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsEventPoster']/constructor[@name='TelematicsEventPoster' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelematicsEventPoster () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object and the runtime is
			// now building its managed peer; returning here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets a managed subclass get an instance of its own Java
			// class rather than this base class. FinishCreateInstance then runs the Java
			// no-argument constructor where that has not happened yet.
			var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes ownership of the new object's local reference.
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsEventPoster']/method[@name='scheduleEventUpload' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("scheduleEventUpload", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ScheduleEventUpload (global::Android.Content.Context? applicationContext, [global::Android.Runtime.StringDef (Type="SysaTo.Binding.Droid.TelematicsEventSample", Fields=new string[]{ "LocationServiceSwitchedOn", "LocationServiceSwitchedOff", "AudioOutput", "LocationServiceSwitchedOff", "PhoneCallIncoming", "PhoneCallIncomingConnected", "PhoneCallOutgoing", "PhoneCallEnded", "RecordingStarted", "RecordingStopped", "ServiceStarted", "ServiceStopped", "ServiceReboot", "TriggerActivated", "TriggerDeactivated", "Updated", "BatteryOptimisationCheck", "BatteryOptimisationInEffect", "BatteryOptimisationIgnored", "DetectedActivity", "DetectedActivityDenied", "LocationServiceDenied", "IsPassenger", "SettingsHeartbeat" }), global::Android.Runtime.StringDef (Type="", Fields=new string[]{ "", "" })] string? eventCode, string? notes)
		{
			const string __id = "scheduleEventUpload.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";

			// Both strings become Java local references before the try, so the finally block can
			// delete them even if the call throws.
			IntPtr native_eventCode = JNIEnv.NewString (eventCode);
			IntPtr native_notes = JNIEnv.NewString (notes);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((applicationContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
				__args [1] = new JniArgumentValue (native_eventCode);
				__args [2] = new JniArgumentValue (native_notes);
				// Static call, so there is no virtual dispatch and no managed override path for
				// this method.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventCode);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_notes);
				// Keeps the context wrapper, and so its handle, valid until the Java call returns.
				GC.KeepAlive (applicationContext);
			}
		}

	}
}
