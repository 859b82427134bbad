/*
 * Binds the Java TelematicsConfigurationStringReader class. Its static Read passes an
 * authorization code string to Java and wraps the DefaultTelematicsConfiguration that comes back,
 * a result the return type allows to be null. The public constructor creates a new Java instance,
 * and the protected one wraps an existing reference. All JNI lookups go through _members, keyed by
 * the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid {
    //  Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='TelematicsConfigurationStringReader']"
    [global::Android.Runtime.Register("io/telematics/lib/configuration/TelematicsConfigurationStringReader", DoNotGenerateAcw=true)]
    public partial class TelematicsConfigurationStringReader : global::Java.Lang.Object {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='TelematicsConfigurationStringReader']/constructor[@name='TelematicsConfigurationStringReader' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public TelematicsConfigurationStringReader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already bound to a Java object, as when Java created this instance, so no new one is
            // made.
            if (Handle != IntPtr.Zero) {
                return;
            }
            const string __id = "()V";
            // No arguments, matching ()V. GetType lets a managed subclass be created from its own
            // Java class.
            var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The peer takes over the new local reference before FinishCreateInstance completes
            // construction.
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='TelematicsConfigurationStringReader']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("read", "(Ljava/lang/String;)Lio/telematics/lib/configuration/DefaultTelematicsConfiguration;", "")]
        public static unsafe global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration? Read (string? authorizationCode)
        {
            // Java method name and signature: one String argument, a
            // DefaultTelematicsConfiguration result.
            var __id = "read.(Ljava/lang/String;)Lio/telematics/lib/configuration/DefaultTelematicsConfiguration;";
            // The code is converted to a Java string local reference for the call, and the finally
            // block deletes it whether Read returns or throws.
            IntPtr native_authorizationCode = JNIEnv.NewString (authorizationCode);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_authorizationCode);
                // Static call, so no reader instance is needed.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // GetObject takes over the returned local reference and produces the managed
                // wrapper for it.
                return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DefaultTelematicsConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_authorizationCode);
            }
        }

        /// <summary>
        /// Member table binding the Java class name to this type for the constructor and Read.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/TelematicsConfigurationStringReader", typeof (TelematicsConfigurationStringReader));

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
        /// Wraps an existing Java reference, taking it over or not as transfer says.
        /// </summary>
        protected TelematicsConfigurationStringReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
