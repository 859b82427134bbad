/*
 * Wraps a Java object implementing io.telematics.lib.TestRecordingTrigger so managed code can call
 * its single startRecording(int) method through ITestRecordingTrigger. It also provides the
 * n_StartRecording_I callback for Java calls into a managed implementation. The constructor
 * validates the type and keeps a global reference to the object's class, against which the method
 * ID is resolved on the first call; Dispose releases that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid;

[Android.Runtime.Register("io/telematics/lib/TestRecordingTrigger", DoNotGenerateAcw = true)]
internal class ITestRecordingTriggerInvoker : global::Java.Lang.Object, ITestRecordingTrigger
{
	static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/TestRecordingTrigger", typeof (ITestRecordingTriggerInvoker));

	static IntPtr java_class_ref {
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
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	IntPtr class_ref;

	public static global::SysaTo.Binding.Droid.ITestRecordingTrigger? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITestRecordingTrigger> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'io.telematics.lib.TestRecordingTrigger'.");
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Validate runs first and rejects foreign types; the class's local reference is then made
	/// global, and the local one is freed.
	/// </summary>
	public ITestRecordingTriggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Built on the first call to GetStartRecording_IHandler and reused afterwards.
	/// </summary>
	static Delegate? cb_startRecording_I;
#pragma warning disable 0169
	static Delegate GetStartRecording_IHandler ()
	{
		if (cb_startRecording_I is null)
			cb_startRecording_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_StartRecording_I);
		return cb_startRecording_I;
	}

	/// <summary>
	/// The int arrives as a plain JNI value, so only native__this needs a peer lookup; the number
	/// is forwarded unchanged.
	/// </summary>
	static void n_StartRecording_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITestRecordingTrigger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.StartRecording (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Zero until the first StartRecording call on this instance, then holds the ID resolved
	/// against class_ref.
	/// </summary>
	IntPtr id_startRecording_I;

	public unsafe void StartRecording (int p0)
	{
		if (id_startRecording_I == IntPtr.Zero)
			id_startRecording_I = JNIEnv.GetMethodID (class_ref, "startRecording", "(I)V");
		JValue* __args = stackalloc JValue [1];
		// The int goes straight into the JValue, and the "(I)V" signature has JNI read it as a
		// Java int. Both are 32-bit signed, so a value such as -1 or int.MaxValue arrives
		// unchanged.
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_startRecording_I, __args);
	}
}
