/*
 * Gives .NET code typed access to a Java object of class
 * io/telematics/telematicsClient/model/JourneyMetadataItem. The journey fields (counts,
 * percentages, times, suburbs, an id and a paired flag) live only in that Java object, and each
 * property access makes a JNI call. Getters and setters find their Java method by a
 * "name.signature" key on the shared static _members and invoke it on this instance's handle. In
 * the other direction, Java reaches managed overrides through the static n_ callbacks, which the
 * runtime obtains from the Get...Handler methods named in each Register attribute. An instance
 * needs its Java handle, set by either constructor, before any property is used.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Math;
using System;
using System.Text;

namespace IO.Telematics.TelematicsClient.Model
{
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw = true means no Java wrapper class
    /// is produced for this type itself, because the Java class already exists. Managed subclasses
    /// still get a wrapper of their own.
    /// </summary>
    [global::Android.Runtime.Register("io/telematics/telematicsClient/model/JourneyMetadataItem", DoNotGenerateAcw = true)]
    public class JourneyMetadataItem : Java.Lang.Object
    {
        /// <summary>
        /// Shared by every instance. It caches the Java class reference and the method IDs looked
        /// up by the __id keys below, so each Java method is resolved once rather than on every
        /// call. The managed type it holds lets invocations tell an exact JourneyMetadataItem from
        /// a managed subclass.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/telematics/telematicsClient/model/JourneyMetadataItem", typeof(JourneyMetadataItem));

        /// <summary>
        /// Raw handle of the Java class, for code that needs a jclass value directly instead of
        /// going through _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            // Reads the handle from the class reference already held by _members, so no new JNI
            // reference is created per read.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the same static _members, so base members and this
        /// class's property calls share one Java class and one method cache.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the runtime which Java class and managed type
        /// this binding stands for. It uses them to decide whether an instance is exactly this type
        /// or a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Returns the same class handle as class_ref.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// A runtime type other than this managed type marks the instance as a subclass. Calls on
        /// such an instance are made non-virtually, so an override that calls base does not loop
        /// back through Java into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // Returns the managed type that _members was built with, typeof(JourneyMetadataItem).
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists, for example one returned
        /// from a Java method. The transfer value tells the base class whether to take over the
        /// incoming JNI reference or only copy it. No Java constructor runs here.
        /// </summary>
        protected JourneyMetadataItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object. The base call with IntPtr.Zero leaves the managed side
        /// without a Java object, and the body then supplies one.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe JourneyMetadataItem() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature "()V" means no parameters and a void return, which selects Java's
            // no-argument constructor.
            const string __id = "()V";

            // A non-zero handle means a Java object already exists for this peer, as when Java
            // constructed a managed subclass and the runtime is building its managed half.
            // Creating a second Java object here would leave that one without its peer, so the
            // constructor stops.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for this runtime type. For a plain JourneyMetadataItem
            // that is the bound Java class; for a managed subclass it is the subclass's wrapper
            // class, so Java calls on it reach the overrides.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            // The handle is attached before the Java constructor runs, so any callback made from
            // that constructor already finds this managed peer. TransferLocalRef lets the base
            // class keep its own reference and release the local one.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object that StartCreateInstance allocated. This
            // must come after SetHandle.
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Callback delegates for getAccelerations and setAccelerations. They are shared by all
        /// instances and stay null until the runtime first asks for them while registering native
        /// methods for a managed subclass.
        /// </summary>
        private static Delegate cb_getAccelerations;
        private static Delegate cb_setAccelerations_Ljava_lang_Integer_;

        /// <summary>
        /// The getAccelerations Register attribute names this method, and the runtime calls it by
        /// that name. JNINativeWrapper.CreateDelegate wraps n_GetAccelerations so a managed
        /// exception is passed on to Java instead of unwinding through the JNI frame.
        /// </summary>
        private static Delegate GetGetAccelerationsHandler()
        {
            // Built on first request and reused afterwards. The delegate type must match
            // n_GetAccelerations: two pointers in, one pointer out.
            if (cb_getAccelerations == null)
                cb_getAccelerations = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAccelerations));
            return cb_getAccelerations;
        }

        /// <summary>
        /// Runs when Java calls getAccelerations on a managed subclass. jnienv is the calling
        /// thread's JNI environment, and native__this is the Java object, borrowed for this call.
        /// </summary>
        private static IntPtr n_GetAccelerations(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer, because the JNI caller still owns native__this. The lookup yields the
            // existing managed peer, so reading Accelerations runs any override.
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands back a new local reference to the Integer. Java takes it over when the native
            // method returns.
            return JNIEnv.ToLocalJniHandle(__this.Accelerations);
        }

        /// <summary>
        /// Named in the setAccelerations Register attribute. It builds the delegate once, the same
        /// way the getter handler does.
        /// </summary>
        private static Delegate GetSetAccelerations_Ljava_lang_Integer_Handler()
        {
            if (cb_setAccelerations_Ljava_lang_Integer_ == null)
                cb_setAccelerations_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAccelerations_Ljava_lang_Integer_));
            return cb_setAccelerations_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Runs when Java calls setAccelerations on a managed subclass. native_accelerations is the
        /// argument's JNI reference.
        /// </summary>
        private static void n_SetAccelerations_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_accelerations)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference belongs to the JNI call frame, so it is only wrapped, not
            // taken over.
            var accelerations = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_accelerations, JniHandleOwnership.DoNotTransfer);
            // Assigning through the virtual property lets an override see the value. The base
            // setter then forwards it to Java's setAccelerations.
            __this.Accelerations = accelerations;
        }

        /// <summary>
        /// Typed as Java.Lang.Integer rather than int, so a Java null can be represented. Call
        /// IntValue() on a non-null result to get the number.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer Accelerations
        {
            // "()Ljava/lang/Integer;" means no arguments and a java.lang.Integer return. The third
            // argument names the handler the runtime uses for overrides.
            [global::Android.Runtime.Register("getAccelerations", "()Ljava/lang/Integer;", "GetGetAccelerationsHandler")]
            get
            {
                // Key used by _members to find and cache the Java method ID: the method name, a
                // dot, then its JNI signature.
                const string __id = "getAccelerations.()Ljava/lang/Integer;";

                // Makes a virtual call for an exact JourneyMetadataItem and a non-virtual call for
                // a managed subclass. TransferLocalRef gives the returned local reference to the
                // wrapper, so reads in a loop do not pile up JNI local references.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            // "(Ljava/lang/Integer;)V" means one java.lang.Integer parameter and a void return.
            [global::Android.Runtime.Register("setAccelerations", "(Ljava/lang/Integer;)V", "GetSetAccelerations_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setAccelerations.(Ljava/lang/Integer;)V";

                try
                {
                    // A one-slot argument array on the stack, matching the single parameter in the
                    // signature. It needs no freeing.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is sent as a zero handle, which Java receives as null.
                    // Otherwise the wrapper's existing handle is passed, without making a new
                    // reference.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Only the raw handle reaches Java. Without KeepAlive, value could be
                    // collected and its reference released while setAccelerations is still
                    // running.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback cache for Java's getBrakes and setBrakes, filled lazily in the same way as the
        /// Accelerations pair.
        /// </summary>
        private static Delegate cb_getBrakes;
        private static Delegate cb_setBrakes_Ljava_lang_Integer_;

        /// <summary>
        /// Gives the runtime the wrapped n_GetBrakes when it registers a managed subclass that
        /// overrides the Brakes getter.
        /// </summary>
        private static Delegate GetGetBrakesHandler()
        {
            if (cb_getBrakes == null)
                cb_getBrakes = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBrakes));
            return cb_getBrakes;
        }

        /// <summary>
        /// Java-to-managed entry for getBrakes. It returns a fresh local reference to whatever
        /// Brakes yields, which may be an override's value.
        /// </summary>
        private static IntPtr n_GetBrakes(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Brakes);
        }

        /// <summary>
        /// Gives the runtime the wrapped n_SetBrakes_Ljava_lang_Integer_ for subclass registration.
        /// </summary>
        private static Delegate GetSetBrakes_Ljava_lang_Integer_Handler()
        {
            if (cb_setBrakes_Ljava_lang_Integer_ == null)
                cb_setBrakes_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetBrakes_Ljava_lang_Integer_));
            return cb_setBrakes_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Called when Java invokes setBrakes on a managed subclass. The borrowed argument is
        /// wrapped and routed through the virtual Brakes setter.
        /// </summary>
        private static void n_SetBrakes_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_brakes)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var brakes = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_brakes, JniHandleOwnership.DoNotTransfer);
            __this.Brakes = brakes;
        }

        /// <summary>
        /// A nullable Java Integer. A managed subclass may override either accessor, and Java
        /// callers then reach that override through the n_ callbacks.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer Brakes
        {
            [global::Android.Runtime.Register("getBrakes", "()Ljava/lang/Integer;", "GetGetBrakesHandler")]
            get
            {
                const string __id = "getBrakes.()Ljava/lang/Integer;";

                // The returned wrapper owns the result's local reference and frees it.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setBrakes", "(Ljava/lang/Integer;)V", "GetSetBrakes_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setBrakes.(Ljava/lang/Integer;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A zero handle stands for Java null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value reachable until setBrakes returns.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Lazily filled delegates for getClassification and setClassification.
        /// </summary>
        private static Delegate cb_getClassification;
        private static Delegate cb_setClassification_Ljava_lang_Integer_;

        /// <summary>
        /// Returns the cached getter callback and builds it on first use.
        /// </summary>
        private static Delegate GetGetClassificationHandler()
        {
            if (cb_getClassification == null)
                cb_getClassification = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetClassification));
            return cb_getClassification;
        }

        /// <summary>
        /// Returns Classification for the Java caller as a new local reference.
        /// </summary>
        private static IntPtr n_GetClassification(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Classification);
        }

        /// <summary>
        /// Returns the cached setter callback and builds it on first use.
        /// </summary>
        private static Delegate GetSetClassification_Ljava_lang_Integer_Handler()
        {
            if (cb_setClassification_Ljava_lang_Integer_ == null)
                cb_setClassification_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetClassification_Ljava_lang_Integer_));
            return cb_setClassification_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Wraps the Integer that Java passed without taking its reference, then assigns it through
        /// the virtual property.
        /// </summary>
        private static void n_SetClassification_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_classification)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var classification = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_classification, JniHandleOwnership.DoNotTransfer);
            __this.Classification = classification;
        }

        /// <summary>
        /// Classification is a Java Integer, not a C# enum. Any meaning of its values is defined on
        /// the Java side.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer Classification
        {
            [global::Android.Runtime.Register("getClassification", "()Ljava/lang/Integer;", "GetGetClassificationHandler")]
            get
            {
                const string __id = "getClassification.()Ljava/lang/Integer;";

                // Calls through the cached method ID for
                // "getClassification.()Ljava/lang/Integer;".
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setClassification", "(Ljava/lang/Integer;)V", "GetSetClassification_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setClassification.(Ljava/lang/Integer;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null Classification becomes a Java null argument.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Prevents collection of value during the JNI call.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback delegates for getCorners and setCorners.
        /// </summary>
        private static Delegate cb_getCorners;
        private static Delegate cb_setCorners_Ljava_lang_Integer_;

        /// <summary>
        /// Lazily wraps n_GetCorners for the runtime.
        /// </summary>
        private static Delegate GetGetCornersHandler()
        {
            if (cb_getCorners == null)
                cb_getCorners = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCorners));
            return cb_getCorners;
        }

        /// <summary>
        /// Java-side call into a managed override of the Corners getter.
        /// </summary>
        private static IntPtr n_GetCorners(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Corners);
        }

        /// <summary>
        /// Lazily wraps n_SetCorners_Ljava_lang_Integer_ for the runtime.
        /// </summary>
        private static Delegate GetSetCorners_Ljava_lang_Integer_Handler()
        {
            if (cb_setCorners_Ljava_lang_Integer_ == null)
                cb_setCorners_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCorners_Ljava_lang_Integer_));
            return cb_setCorners_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Java-side call into a managed override of the Corners setter. The argument stays owned
        /// by the JNI frame.
        /// </summary>
        private static void n_SetCorners_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_corners)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var corners = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_corners, JniHandleOwnership.DoNotTransfer);
            __this.Corners = corners;
        }

        /// <summary>
        /// Boxed Java Integer with the same null handling as Brakes.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer Corners
        {
            [global::Android.Runtime.Register("getCorners", "()Ljava/lang/Integer;", "GetGetCornersHandler")]
            get
            {
                const string __id = "getCorners.()Ljava/lang/Integer;";

                // The wrapper takes over the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setCorners", "(Ljava/lang/Integer;)V", "GetSetCorners_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setCorners.(Ljava/lang/Integer;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Passes the handle of value, or zero for null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive until setCorners finishes.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callbacks for the BigDecimal-typed getDayPerc and setDayPerc. The signature text
        /// Ljava/math/BigDecimal; selects the Java parameter and return type.
        /// </summary>
        private static Delegate cb_getDayPerc;
        private static Delegate cb_setDayPerc_Ljava_math_BigDecimal_;

        /// <summary>
        /// Builds the getter callback once and reuses it.
        /// </summary>
        private static Delegate GetGetDayPercHandler()
        {
            if (cb_getDayPerc == null)
                cb_getDayPerc = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDayPerc));
            return cb_getDayPerc;
        }

        /// <summary>
        /// Returns DayPerc to Java as a new local reference to the BigDecimal.
        /// </summary>
        private static IntPtr n_GetDayPerc(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.DayPerc);
        }

        /// <summary>
        /// Builds the setter callback once and reuses it.
        /// </summary>
        private static Delegate GetSetDayPerc_Ljava_math_BigDecimal_Handler()
        {
            if (cb_setDayPerc_Ljava_math_BigDecimal_ == null)
                cb_setDayPerc_Ljava_math_BigDecimal_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetDayPerc_Ljava_math_BigDecimal_));
            return cb_setDayPerc_Ljava_math_BigDecimal_;
        }

        private static void n_SetDayPerc_Ljava_math_BigDecimal_(IntPtr jnienv, IntPtr native__this, IntPtr native_dayPerc)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped as Java.Math.BigDecimal; it is not converted to a .NET decimal.
            var dayPerc = global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal>(native_dayPerc, JniHandleOwnership.DoNotTransfer);
            __this.DayPerc = dayPerc;
        }

        /// <summary>
        /// Java.Math.BigDecimal keeps Java's exact decimal value, and null is still possible.
        /// Converting with DoubleValue() can lose digits.
        /// </summary>
        public virtual unsafe global::Java.Math.BigDecimal DayPerc
        {
            [global::Android.Runtime.Register("getDayPerc", "()Ljava/math/BigDecimal;", "GetGetDayPercHandler")]
            get
            {
                const string __id = "getDayPerc.()Ljava/math/BigDecimal;";

                // Wraps the returned BigDecimal and takes over its local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setDayPerc", "(Ljava/math/BigDecimal;)V", "GetSetDayPerc_Ljava_math_BigDecimal_Handler")]
            set
            {
                const string __id = "setDayPerc.(Ljava/math/BigDecimal;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null DayPerc is passed to setDayPerc as Java null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // The BigDecimal wrapper must survive until Java has read its handle.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback delegates for getDistanceInMetres and setDistanceInMetres.
        /// </summary>
        private static Delegate cb_getDistanceInMetres;
        private static Delegate cb_setDistanceInMetres_Ljava_lang_Integer_;

        /// <summary>
        /// Supplies the runtime with the wrapped getter callback.
        /// </summary>
        private static Delegate GetGetDistanceInMetresHandler()
        {
            if (cb_getDistanceInMetres == null)
                cb_getDistanceInMetres = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDistanceInMetres));
            return cb_getDistanceInMetres;
        }

        /// <summary>
        /// Java-to-managed getter path for DistanceInMetres.
        /// </summary>
        private static IntPtr n_GetDistanceInMetres(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.DistanceInMetres);
        }

        /// <summary>
        /// Supplies the runtime with the wrapped setter callback.
        /// </summary>
        private static Delegate GetSetDistanceInMetres_Ljava_lang_Integer_Handler()
        {
            if (cb_setDistanceInMetres_Ljava_lang_Integer_ == null)
                cb_setDistanceInMetres_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetDistanceInMetres_Ljava_lang_Integer_));
            return cb_setDistanceInMetres_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Java-to-managed setter path. The Integer argument is wrapped without taking ownership.
        /// </summary>
        private static void n_SetDistanceInMetres_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_distanceInMetres)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var distanceInMetres = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_distanceInMetres, JniHandleOwnership.DoNotTransfer);
            __this.DistanceInMetres = distanceInMetres;
        }

        /// <summary>
        /// Boxed Java Integer. This binding applies no unit conversion; values pass through
        /// unchanged.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer DistanceInMetres
        {
            [global::Android.Runtime.Register("getDistanceInMetres", "()Ljava/lang/Integer;", "GetGetDistanceInMetresHandler")]
            get
            {
                const string __id = "getDistanceInMetres.()Ljava/lang/Integer;";

                // Reads through the cached getDistanceInMetres method ID.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setDistanceInMetres", "(Ljava/lang/Integer;)V", "GetSetDistanceInMetres_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setDistanceInMetres.(Ljava/lang/Integer;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A zero handle is sent for a null value.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive for the duration of the call.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// The String-typed callbacks convert between Java strings and .NET strings instead of
        /// wrapping Java objects.
        /// </summary>
        private static Delegate cb_getEndTime;
        private static Delegate cb_setEndTime_Ljava_lang_String_;

        /// <summary>
        /// Builds and caches the getEndTime callback.
        /// </summary>
        private static Delegate GetGetEndTimeHandler()
        {
            if (cb_getEndTime == null)
                cb_getEndTime = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEndTime));
            return cb_getEndTime;
        }

        /// <summary>
        /// Runs when Java calls getEndTime on a managed subclass.
        /// </summary>
        private static IntPtr n_GetEndTime(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString copies the .NET string into a new Java string. Its local reference is
            // handed to Java.
            return JNIEnv.NewString(__this.EndTime);
        }

        /// <summary>
        /// Builds and caches the setEndTime callback.
        /// </summary>
        private static Delegate GetSetEndTime_Ljava_lang_String_Handler()
        {
            if (cb_setEndTime_Ljava_lang_String_ == null)
                cb_setEndTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetEndTime_Ljava_lang_String_));
            return cb_setEndTime_Ljava_lang_String_;
        }

        private static void n_SetEndTime_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_endTime)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a .NET string. DoNotTransfer leaves the
            // caller's argument reference alone.
            var endTime = JNIEnv.GetString(native_endTime, JniHandleOwnership.DoNotTransfer);
            __this.EndTime = endTime;
        }

        /// <summary>
        /// A plain .NET string. No date or time parsing happens here, so any format handling is up
        /// to the caller.
        /// </summary>
        public virtual unsafe string EndTime
        {
            [global::Android.Runtime.Register("getEndTime", "()Ljava/lang/String;", "GetGetEndTimeHandler")]
            get
            {
                const string __id = "getEndTime.()Ljava/lang/String;";

                // TransferLocalRef lets GetString free the Java string's local reference once it
                // has copied the text.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setEndTime", "(Ljava/lang/String;)V", "GetSetEndTime_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setEndTime.(Ljava/lang/String;)V";
                // The Java string is created before the try, so the finally block only frees a
                // reference that exists.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Passes the temporary Java string as the single argument.
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the temporary Java string even if setEndTime throws, so repeated sets
                    // do not use up local references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Callback delegates for getEndingSuburb and setEndingSuburb, using String conversion.
        /// </summary>
        private static Delegate cb_getEndingSuburb;
        private static Delegate cb_setEndingSuburb_Ljava_lang_String_;

        /// <summary>
        /// Builds the getter callback on first request.
        /// </summary>
        private static Delegate GetGetEndingSuburbHandler()
        {
            if (cb_getEndingSuburb == null)
                cb_getEndingSuburb = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEndingSuburb));
            return cb_getEndingSuburb;
        }

        /// <summary>
        /// Copies EndingSuburb into a new Java string for the caller.
        /// </summary>
        private static IntPtr n_GetEndingSuburb(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.EndingSuburb);
        }

        /// <summary>
        /// Builds the setter callback on first request.
        /// </summary>
        private static Delegate GetSetEndingSuburb_Ljava_lang_String_Handler()
        {
            if (cb_setEndingSuburb_Ljava_lang_String_ == null)
                cb_setEndingSuburb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetEndingSuburb_Ljava_lang_String_));
            return cb_setEndingSuburb_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument into a .NET string, then assigns it through the virtual
        /// property.
        /// </summary>
        private static void n_SetEndingSuburb_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_endingSuburb)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var endingSuburb = JNIEnv.GetString(native_endingSuburb, JniHandleOwnership.DoNotTransfer);
            __this.EndingSuburb = endingSuburb;
        }

        /// <summary>
        /// Each read copies the current Java text into a new .NET string.
        /// </summary>
        public virtual unsafe string EndingSuburb
        {
            [global::Android.Runtime.Register("getEndingSuburb", "()Ljava/lang/String;", "GetGetEndingSuburbHandler")]
            get
            {
                const string __id = "getEndingSuburb.()Ljava/lang/String;";

                // Converts the returned Java string and releases its local reference.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setEndingSuburb", "(Ljava/lang/String;)V", "GetSetEndingSuburb_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setEndingSuburb.(Ljava/lang/String;)V";
                // Creates the Java copy of value that setEndingSuburb receives.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases that copy after the call, even if the call throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Id is a primitive long, written "J" in JNI signatures, so its callbacks pass the value
        /// directly and have no references to wrap or free.
        /// </summary>
        private static Delegate cb_getId;
        private static Delegate cb_setId_J;

        /// <summary>
        /// Builds the getter callback once. Its delegate type returns a long rather than a handle.
        /// </summary>
        private static Delegate GetGetIdHandler()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetId));
            return cb_getId;
        }

        /// <summary>
        /// Returns the number itself, so no local reference is created.
        /// </summary>
        private static long n_GetId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Id;
        }

        /// <summary>
        /// Builds the setter callback once. Its delegate type takes a long argument.
        /// </summary>
        private static Delegate GetSetId_JHandler()
        {
            if (cb_setId_J == null)
                cb_setId_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetId_J));
            return cb_setId_J;
        }

        /// <summary>
        /// The long arrives by value and goes through the virtual Id setter.
        /// </summary>
        private static void n_SetId_J(IntPtr jnienv, IntPtr native__this, long id)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Id = id;
        }

        /// <summary>
        /// A Java long maps to a C# long and has no null case, unlike the boxed Integer properties.
        /// </summary>
        public virtual unsafe long Id
        {
            [global::Android.Runtime.Register("getId", "()J", "GetGetIdHandler")]
            get
            {
                const string __id = "getId.()J";

                // InvokeVirtualInt64Method returns the Java long with no conversion.
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setId", "(J)V", "GetSetId_JHandler")]
            set
            {
                const string __id = "setId.(J)V";

                // No try/finally is needed, because a long holds no handle to keep alive or
                // release.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Callbacks for getNightPerc and setNightPerc, both BigDecimal-typed like the DayPerc
        /// pair.
        /// </summary>
        private static Delegate cb_getNightPerc;
        private static Delegate cb_setNightPerc_Ljava_math_BigDecimal_;

        /// <summary>
        /// Creates the getter callback on first use.
        /// </summary>
        private static Delegate GetGetNightPercHandler()
        {
            if (cb_getNightPerc == null)
                cb_getNightPerc = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetNightPerc));
            return cb_getNightPerc;
        }

        /// <summary>
        /// Returns NightPerc to Java as a new local reference.
        /// </summary>
        private static IntPtr n_GetNightPerc(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.NightPerc);
        }

        /// <summary>
        /// Creates the setter callback on first use.
        /// </summary>
        private static Delegate GetSetNightPerc_Ljava_math_BigDecimal_Handler()
        {
            if (cb_setNightPerc_Ljava_math_BigDecimal_ == null)
                cb_setNightPerc_Ljava_math_BigDecimal_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetNightPerc_Ljava_math_BigDecimal_));
            return cb_setNightPerc_Ljava_math_BigDecimal_;
        }

        /// <summary>
        /// Wraps the BigDecimal argument without owning it and assigns it through the virtual
        /// property.
        /// </summary>
        private static void n_SetNightPerc_Ljava_math_BigDecimal_(IntPtr jnienv, IntPtr native__this, IntPtr native_nightPerc)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nightPerc = global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal>(native_nightPerc, JniHandleOwnership.DoNotTransfer);
            __this.NightPerc = nightPerc;
        }

        /// <summary>
        /// An exact Java decimal that may be null. It is read and written independently of DayPerc,
        /// with no check here linking the two.
        /// </summary>
        public virtual unsafe global::Java.Math.BigDecimal NightPerc
        {
            [global::Android.Runtime.Register("getNightPerc", "()Ljava/math/BigDecimal;", "GetGetNightPercHandler")]
            get
            {
                const string __id = "getNightPerc.()Ljava/math/BigDecimal;";

                // Takes over the local reference of the returned BigDecimal.
                return global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setNightPerc", "(Ljava/math/BigDecimal;)V", "GetSetNightPerc_Ljava_math_BigDecimal_Handler")]
            set
            {
                const string __id = "setNightPerc.(Ljava/math/BigDecimal;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null NightPerc is sent as a zero handle.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the BigDecimal wrapper reachable until setNightPerc returns.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Callback delegates for getNumEvents and setNumEvents.
        /// </summary>
        private static Delegate cb_getNumEvents;
        private static Delegate cb_setNumEvents_Ljava_lang_Integer_;

        /// <summary>
        /// Wraps n_GetNumEvents once for the runtime.
        /// </summary>
        private static Delegate GetGetNumEventsHandler()
        {
            if (cb_getNumEvents == null)
                cb_getNumEvents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetNumEvents));
            return cb_getNumEvents;
        }

        /// <summary>
        /// Java-to-managed getter path for NumEvents.
        /// </summary>
        private static IntPtr n_GetNumEvents(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.NumEvents);
        }

        /// <summary>
        /// Wraps the NumEvents setter callback once for the runtime.
        /// </summary>
        private static Delegate GetSetNumEvents_Ljava_lang_Integer_Handler()
        {
            if (cb_setNumEvents_Ljava_lang_Integer_ == null)
                cb_setNumEvents_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetNumEvents_Ljava_lang_Integer_));
            return cb_setNumEvents_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Java-to-managed setter path. The argument reference stays with the JNI frame.
        /// </summary>
        private static void n_SetNumEvents_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_numEvents)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var numEvents = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_numEvents, JniHandleOwnership.DoNotTransfer);
            __this.NumEvents = numEvents;
        }

        /// <summary>
        /// Boxed Java Integer, so a missing count can come back as null rather than 0.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer NumEvents
        {
            [global::Android.Runtime.Register("getNumEvents", "()Ljava/lang/Integer;", "GetGetNumEventsHandler")]
            get
            {
                const string __id = "getNumEvents.()Ljava/lang/Integer;";

                // Wraps the Integer that getNumEvents returned.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setNumEvents", "(Ljava/lang/Integer;)V", "GetSetNumEvents_Ljava_lang_Integer_Handler")]
            set
            {
                const string __id = "setNumEvents.(Ljava/lang/Integer;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Sends Java null when value is null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive across setNumEvents.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Paired uses java.lang.Boolean, so its callbacks wrap a Boolean object rather than
        /// passing a primitive jboolean.
        /// </summary>
        private static Delegate cb_getPaired;
        private static Delegate cb_setPaired_Ljava_lang_Boolean_;

        /// <summary>
        /// Builds the getPaired callback once.
        /// </summary>
        private static Delegate GetGetPairedHandler()
        {
            if (cb_getPaired == null)
                cb_getPaired = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPaired));
            return cb_getPaired;
        }

        /// <summary>
        /// Returns Paired to Java as a new local reference to a Boolean.
        /// </summary>
        private static IntPtr n_GetPaired(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Paired);
        }

        /// <summary>
        /// Builds the setPaired callback once.
        /// </summary>
        private static Delegate GetSetPaired_Ljava_lang_Boolean_Handler()
        {
            if (cb_setPaired_Ljava_lang_Boolean_ == null)
                cb_setPaired_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetPaired_Ljava_lang_Boolean_));
            return cb_setPaired_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Wraps the Boolean argument as Java.Lang.Boolean without owning it.
        /// </summary>
        private static void n_SetPaired_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_paired)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var paired = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_paired, JniHandleOwnership.DoNotTransfer);
            __this.Paired = paired;
        }

        /// <summary>
        /// Three states are possible: true, false and null. Call BooleanValue() only on a non-null
        /// result.
        /// </summary>
        public virtual unsafe global::Java.Lang.Boolean Paired
        {
            [global::Android.Runtime.Register("getPaired", "()Ljava/lang/Boolean;", "GetGetPairedHandler")]
            get
            {
                const string __id = "getPaired.()Ljava/lang/Boolean;";

                // The returned Boolean wrapper owns its local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setPaired", "(Ljava/lang/Boolean;)V", "GetSetPaired_Ljava_lang_Boolean_Handler")]
            set
            {
                const string __id = "setPaired.(Ljava/lang/Boolean;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null Paired reaches Java as null, not as false.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive until setPaired returns.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// String callbacks for getStartTime and setStartTime.
        /// </summary>
        private static Delegate cb_getStartTime;
        private static Delegate cb_setStartTime_Ljava_lang_String_;

        /// <summary>
        /// Builds the getter callback on first request.
        /// </summary>
        private static Delegate GetGetStartTimeHandler()
        {
            if (cb_getStartTime == null)
                cb_getStartTime = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetStartTime));
            return cb_getStartTime;
        }

        /// <summary>
        /// Gives Java a new Java string copied from StartTime.
        /// </summary>
        private static IntPtr n_GetStartTime(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.StartTime);
        }

        /// <summary>
        /// Builds the setter callback on first request.
        /// </summary>
        private static Delegate GetSetStartTime_Ljava_lang_String_Handler()
        {
            if (cb_setStartTime_Ljava_lang_String_ == null)
                cb_setStartTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetStartTime_Ljava_lang_String_));
            return cb_setStartTime_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java argument into a .NET string and passes it to the virtual setter.
        /// </summary>
        private static void n_SetStartTime_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_startTime)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var startTime = JNIEnv.GetString(native_startTime, JniHandleOwnership.DoNotTransfer);
            __this.StartTime = startTime;
        }

        /// <summary>
        /// Plain .NET string, with no format checks here. Compare it with EndTime only after
        /// parsing both.
        /// </summary>
        public virtual unsafe string StartTime
        {
            [global::Android.Runtime.Register("getStartTime", "()Ljava/lang/String;", "GetGetStartTimeHandler")]
            get
            {
                const string __id = "getStartTime.()Ljava/lang/String;";

                // Copies the Java result and frees its local reference.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setStartTime", "(Ljava/lang/String;)V", "GetSetStartTime_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setStartTime.(Ljava/lang/String;)V";
                // Temporary Java string for the call; it is freed in the finally block.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Frees the temporary string whether or not setStartTime throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// String callbacks for getStartingSuburb and setStartingSuburb.
        /// </summary>
        private static Delegate cb_getStartingSuburb;
        private static Delegate cb_setStartingSuburb_Ljava_lang_String_;

        /// <summary>
        /// Builds the getter callback once.
        /// </summary>
        private static Delegate GetGetStartingSuburbHandler()
        {
            if (cb_getStartingSuburb == null)
                cb_getStartingSuburb = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetStartingSuburb));
            return cb_getStartingSuburb;
        }

        /// <summary>
        /// Copies StartingSuburb into a new Java string for the caller.
        /// </summary>
        private static IntPtr n_GetStartingSuburb(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.StartingSuburb);
        }

        /// <summary>
        /// Builds the setter callback once.
        /// </summary>
        private static Delegate GetSetStartingSuburb_Ljava_lang_String_Handler()
        {
            if (cb_setStartingSuburb_Ljava_lang_String_ == null)
                cb_setStartingSuburb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetStartingSuburb_Ljava_lang_String_));
            return cb_setStartingSuburb_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java argument and assigns it through the virtual property, so an override
        /// sees it.
        /// </summary>
        private static void n_SetStartingSuburb_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_startingSuburb)
        {
            var __this = global::Java.Lang.Object.GetObject<JourneyMetadataItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var startingSuburb = JNIEnv.GetString(native_startingSuburb, JniHandleOwnership.DoNotTransfer);
            __this.StartingSuburb = startingSuburb;
        }

        /// <summary>
        /// Each read makes a JNI call and copies the text again; cache the result if it is read
        /// often.
        /// </summary>
        public virtual unsafe string StartingSuburb
        {
            [global::Android.Runtime.Register("getStartingSuburb", "()Ljava/lang/String;", "GetGetStartingSuburbHandler")]
            get
            {
                const string __id = "getStartingSuburb.()Ljava/lang/String;";

                // Converts the returned Java string and releases its local reference.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register("setStartingSuburb", "(Ljava/lang/String;)V", "GetSetStartingSuburb_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setStartingSuburb.(Ljava/lang/String;)V";
                // Creates the Java string that setStartingSuburb receives.
                var native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deletes that local reference after the call, even when it throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
    }
}
