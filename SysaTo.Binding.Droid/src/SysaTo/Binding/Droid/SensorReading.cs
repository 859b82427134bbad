/*
 * Exposes a Java SensorReading object to C#. The public constructor builds the Java object from a
 * sensor name, a type id, an accuracy and three float readings, and the six read-only properties
 * call the matching Java getters through JNI. Every member lookup goes through the shared _members
 * table, which is keyed by the Java class name and takes name-plus-signature strings. Each
 * property also has a cached delegate, a handler and an n_ callback, so a managed subclass that
 * overrides the property can answer calls made from Java. The protected handle constructor wraps a
 * Java object that already exists instead of creating one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid {
    //  Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']"
    [global::Android.Runtime.Register("io/telematics/lib/entity/SensorReading", DoNotGenerateAcw=true)]
    public partial class SensorReading : global::Java.Lang.Object {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/constructor[@name='SensorReading' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='float']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;IIFFF)V", "")]
        public unsafe SensorReading (string sensorName, int sensorTypeId, int accuracy, float xReading, float yReading, float zReading) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this peer is already bound to a Java object, as happens when
            // the Java side creates the instance, so no second Java object is created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The name is copied into a JNI local reference to a Java string, and the finally
            // block deletes it once construction is over, whether or not it threw.
            IntPtr native_sensorName = JNIEnv.NewString (sensorName);
            try {
                // Argument order must match the JNI signature (Ljava/lang/String;IIFFF)V: the
                // string, the two ints, then x, y and z as floats. Any other order puts values
                // into the wrong slots.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_sensorName);
                __args [1] = new global::Java.Interop.JniArgumentValue (sensorTypeId);
                __args [2] = new global::Java.Interop.JniArgumentValue (accuracy);
                __args [3] = new global::Java.Interop.JniArgumentValue (xReading);
                __args [4] = new global::Java.Interop.JniArgumentValue (yReading);
                __args [5] = new global::Java.Interop.JniArgumentValue (zReading);
                // GetType is passed rather than the bound type, so a managed subclass gets its
                // Java object created from its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIFFF)V", this.GetType (), __args);
                // TransferLocalRef hands the returned local reference over to this peer. The
                // handle is set before FinishCreateInstance so the peer is already bound when
                // construction completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIFFF)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_sensorName);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getAccuracy callback; it stays null until
        /// GetGetAccuracyHandler first runs and is then reused.
        /// </summary>
        static Delegate cb_getAccuracy;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/method[@name='getAccuracy' and count(parameter)=0 and count(parameter)=0]"
        public virtual unsafe int Accuracy {
            // The third argument names the handler used to register getAccuracy as a native method
            // when a managed subclass overrides Accuracy.
            [global::Android.Runtime.Register ("getAccuracy", "()I", "GetGetAccuracyHandler")]
            get {
                const string __id = "getAccuracy.()I";
                try {
                    // Invokes getAccuracy on the Java object with no arguments, which is why null
                    // is passed, and returns its int unchanged.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Builds the callback delegate on first use and caches it. The cast to _JniMarshal_PP_I
        /// fixes its shape as (JNIEnv, this) returning int.
        /// </summary>
        static Delegate GetGetAccuracyHandler ()
        {
            if (cb_getAccuracy == null)
                cb_getAccuracy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAccuracy);
            return cb_getAccuracy;
        }

        /// <summary>
        /// Runs when Java calls getAccuracy on an object backed by a managed subclass. It finds the
        /// managed peer for the Java this and reads Accuracy, which dispatches to the override.
        /// </summary>
        static int n_GetAccuracy (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the JNI reference belongs to the native caller and must not be
            // released here.
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SensorReading> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Accuracy;
        }

        /// <summary>
        /// Same lazy cache as cb_getAccuracy, for getSensorName.
        /// </summary>
        static Delegate cb_getSensorName;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/method[@name='getSensorName' and count(parameter)=0 and count(parameter)=0]"
        public virtual unsafe string? SensorName {
            [global::Android.Runtime.Register ("getSensorName", "()Ljava/lang/String;", "GetGetSensorNameHandler")]
            get {
                const string __id = "getSensorName.()Ljava/lang/String;";
                try {
                    // Object results come back as a local reference rather than a value.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetString copies the Java string into a managed string and, because of
                    // TransferLocalRef, releases the local reference.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetSensorNameHandler ()
        {
            if (cb_getSensorName == null)
                cb_getSensorName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSensorName);
            return cb_getSensorName;
        }

        static IntPtr n_GetSensorName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SensorReading> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed string is turned into a new Java string reference to hand back to the
            // Java caller.
            return JNIEnv.NewString (__this.SensorName);
        }

        static Delegate cb_getSensorTypeId;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/method[@name='getSensorTypeId' and count(parameter)=0 and count(parameter)=0]"
        public virtual unsafe int SensorTypeId {
            [global::Android.Runtime.Register ("getSensorTypeId", "()I", "GetGetSensorTypeIdHandler")]
            get {
                const string __id = "getSensorTypeId.()I";
                try {
                    // Same pattern as Accuracy: an int getter taking no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetSensorTypeIdHandler ()
        {
            if (cb_getSensorTypeId == null)
                cb_getSensorTypeId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSensorTypeId);
            return cb_getSensorTypeId;
        }

        static int n_GetSensorTypeId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SensorReading> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.SensorTypeId;
        }

        static Delegate cb_getXReading;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/method[@name='getXReading' and count(parameter)=0 and count(parameter)=0]"
        public virtual unsafe float XReading {
            [global::Android.Runtime.Register ("getXReading", "()F", "GetGetXReadingHandler")]
            get {
                const string __id = "getXReading.()F";
                try {
                    // Float results use the Single variant to match the F in the signature ()F.
                    var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetXReadingHandler ()
        {
            if (cb_getXReading == null)
                cb_getXReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetXReading);
            return cb_getXReading;
        }

        /// <summary>
        /// Float counterpart of n_GetAccuracy; the YReading and ZReading callbacks below follow the
        /// same steps.
        /// </summary>
        static float n_GetXReading (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SensorReading> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.XReading;
        }

        static Delegate cb_getYReading;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/method[@name='getYReading' and count(parameter)=0 and count(parameter)=0]"
        public virtual unsafe float YReading {
            [global::Android.Runtime.Register ("getYReading", "()F", "GetGetYReadingHandler")]
            get {
                const string __id = "getYReading.()F";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetYReadingHandler ()
        {
            if (cb_getYReading == null)
                cb_getYReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetYReading);
            return cb_getYReading;
        }

        static float n_GetYReading (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SensorReading> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.YReading;
        }

        static Delegate cb_getZReading;
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SensorReading']/method[@name='getZReading' and count(parameter)=0 and count(parameter)=0]"
        public virtual unsafe float ZReading {
            [global::Android.Runtime.Register ("getZReading", "()F", "GetGetZReadingHandler")]
            get {
                const string __id = "getZReading.()F";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetZReadingHandler ()
        {
            if (cb_getZReading == null)
                cb_getZReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetZReading);
            return cb_getZReading;
        }

        static float n_GetZReading (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.SensorReading> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ZReading;
        }

        /// <summary>
        /// Binds the Java class name to this managed type; every constructor and property call
        /// above resolves its JNI method through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/SensorReading", typeof (SensorReading));

        /// <summary>
        /// Raw JNI class handle for other binding code in the assembly; new hides the inherited
        /// member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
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
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this peer takes over that
        /// reference or leaves it with the caller.
        /// </summary>
        protected SensorReading (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
