/*
 * Wraps the Java generic class SamplePost, which pairs a Java Class object with a value whose type
 * parameter T is bounded by Sample. Java erases T to Sample, so the constructor and getValue
 * signatures name Sample, while C# sees the value only as Java.Lang.Object. The constructor packs
 * both arguments into JNI values. The getters read them back through _members, and static n_
 * methods let Java reach managed overrides of Type and Value.
 */
using System;
using Android.Runtime;

using Java.Interop;

namespace SysaTo.Binding.Droid
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SamplePost']"
    [global::Android.Runtime.Register("io/telematics/lib/entity/SamplePost", DoNotGenerateAcw = true)]
    [global::Java.Interop.JavaTypeParameters (new[]{"T extends io.telematics.lib.entity.Sample"})]
    public class SamplePost : global::Java.Lang.Object
    {
        // Cache for the n_GetType delegate, filled only by GetGetTypeHandler.
        static Delegate? cb_getType;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;Lio/telematics/lib/entity/Sample;)V", "")]
		public unsafe SamplePost (global::Java.Lang.Class? type, global::Java.Lang.Object? value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// value gets a new local reference that finally deletes, while type's existing Handle
			// is passed directly, so native_value is the only reference released here.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [1] = new JniArgumentValue (native_value);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Class;Lio/telematics/lib/entity/Sample;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Class;Lio/telematics/lib/entity/Sample;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				// Both wrappers stay reachable until the Java constructor has finished with their
				// handles.
				GC.KeepAlive (type);
				GC.KeepAlive (value);
			}
		}
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			SysaTo.Binding.Droid.SamplePost __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SamplePost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh local reference so Java receives the Class object behind the managed
			// Type.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}

		public virtual unsafe global::Java.Lang.Class Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/Class;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/Class;";
				// Wraps the returned Class as a peer that takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getValue;
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
			return cb_getValue;
		}

		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			SysaTo.Binding.Droid.SamplePost __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SamplePost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value);
		}

		public virtual unsafe global::Java.Lang.Object Value {
			// The signature names Sample as the return type, but the result is wrapped as plain
			// Java.Lang.Object, so callers have no Sample members without converting it first.
			[global::Android.Runtime.Register ("getValue", "()Lio/telematics/lib/entity/Sample;", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()Lio/telematics/lib/entity/Sample;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Member table for the SamplePost Java class, shared by the constructor and both getters.
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/SamplePost", typeof (SamplePost));
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		internal new static IntPtr class_ref {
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
		// Wraps an existing Java SamplePost; transfer decides whether this peer takes over the
		// reference.
		protected SamplePost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
