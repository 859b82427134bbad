/*
 * Binds the Java TelematicsDeviceRegistrationException so C# code can create and catch it as a
 * Java.Lang.Exception. One public constructor builds it with no arguments, and the other passes an
 * inner Java exception to the Java constructor. The protected constructor wraps an exception
 * object that already exists on the Java side. JNI lookups use _members, keyed by the Java class
 * name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid {
    //  Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.exceptionHandling']/class[@name='TelematicsDeviceRegistrationException']"
    [global::Android.Runtime.Register("io/telematics/lib/exceptionHandling/TelematicsDeviceRegistrationException", DoNotGenerateAcw=true)]
    public partial class TelematicsDeviceRegistrationException : global::Java.Lang.Exception {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.exceptionHandling']/class[@name='TelematicsDeviceRegistrationException']/constructor[@name='TelematicsDeviceRegistrationException' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public TelematicsDeviceRegistrationException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped if the peer is already bound, as when the Java side created this
            // exception.
            if (Handle != IntPtr.Zero) {
                return;
            }
            const string __id = "()V";
            // GetType lets a managed subclass be created from its own Java class; the handle is
            // set before FinishCreateInstance completes construction.
            var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.exceptionHandling']/class[@name='TelematicsDeviceRegistrationException']/constructor[@name='TelematicsDeviceRegistrationException' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/Exception;)V", "")]
        public unsafe TelematicsDeviceRegistrationException (global::Java.Lang.Exception innerException) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero) {
                return;
            }
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The inner exception is cast to Throwable to read its JNI handle; a null inner
                // exception is passed to Java as null.
                __args [0] = new JniArgumentValue ((innerException == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) innerException).Handle);
                var __id = "(Ljava/lang/Exception;)V";
                // Signature (Ljava/lang/Exception;)V selects the one-argument Java constructor.
                var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps innerException reachable until the Java constructor has used its handle.
                GC.KeepAlive (innerException);
            }
        }

        /// <summary>
        /// Wraps an existing Java exception reference, taking it over or not as transfer says.
        /// </summary>
        protected TelematicsDeviceRegistrationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// JNI class handle for other binding code in this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member table used by both public constructors to find the Java constructors by
        /// signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/exceptionHandling/TelematicsDeviceRegistrationException", typeof (TelematicsDeviceRegistrationException));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// Reported to the base class as the Java class and managed type of this binding,
        /// separating it from managed subclasses.
        /// </summary>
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

    }
}
