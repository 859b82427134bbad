/*
 * Wraps the Java TelematicsConfigurationManagerFactory object that the static Instance property
 * fetches from Java; SetConfigurationManagerInstance then hands a configuration manager to that
 * Java object. The class is sealed and its only constructor is internal, so C# callers outside the
 * assembly reach an instance only through Instance. Every call resolves its JNI method through the
 * _members table keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid {
    //  Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='TelematicsConfigurationManagerFactory']"
    [global::Android.Runtime.Register("io/telematics/lib/configuration/TelematicsConfigurationManagerFactory", DoNotGenerateAcw=true)]
    public sealed partial class TelematicsConfigurationManagerFactory : global::Java.Lang.Object {
        /// <summary>
        /// Member table for this class. The Instance getter uses its static-method side and
        /// SetConfigurationManagerInstance its instance-method side.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/configuration/TelematicsConfigurationManagerFactory", typeof (TelematicsConfigurationManagerFactory));

        /// <summary>
        /// JNI class handle for other binding code in this assembly.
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
        /// Used when an existing Java reference is wrapped, as GetObject does in Instance.
        /// </summary>
        internal TelematicsConfigurationManagerFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='TelematicsConfigurationManagerFactory']/method[@name='getInstance' and count(parameter)=0 and count(parameter)=0]"
        public static unsafe global::SysaTo.Binding.Droid.TelematicsConfigurationManagerFactory Instance {
            [global::Android.Runtime.Register ("getInstance", "()Lio/telematics/lib/configuration/TelematicsConfigurationManagerFactory;", "")]
            get {
                // Static getInstance with no arguments, returning the factory object.
                var __id = "getInstance.()Lio/telematics/lib/configuration/TelematicsConfigurationManagerFactory;";
                try {
                    // Null means no arguments. The returned local reference is taken over by
                    // GetObject below, which yields the managed wrapper, and the ! asserts it is
                    // not null.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.TelematicsConfigurationManagerFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='TelematicsConfigurationManagerFactory']/method[@name='setConfigurationManagerInstance' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.configuration.TelematicsConfigurationManager']]"
        [global::Android.Runtime.Register ("setConfigurationManagerInstance", "(Lio/telematics/lib/configuration/TelematicsConfigurationManager;)V", "")]
        public unsafe void SetConfigurationManagerInstance (global::SysaTo.Binding.Droid.ITelematicsConfigurationManager? configurationManager)
        {
            const string __id = "setConfigurationManagerInstance.(Lio/telematics/lib/configuration/TelematicsConfigurationManager;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The interface is cast to Java.Lang.Object to read its JNI handle, so an
                // implementation that does not derive from Java.Lang.Object fails here with a cast
                // error. A null manager is sent to Java as a null reference.
                __args [0] = new JniArgumentValue ((configurationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configurationManager).Handle);
                // Goes through the abstract-method path, which dispatches virtually on the Java
                // object.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps configurationManager reachable until the JNI call returns, so collection
                // cannot release its handle while the call is in progress.
                GC.KeepAlive (configurationManager);
            }
        }

    }
}
