/*
 * Exposes the Java class io/telematics/lib/synchronisation/TelematicsSettingsSynchroniserFactory
 * to managed code. The only constructor is internal, so callers get an instance through Instance.
 * Instance calls the static Java getInstance on every read and wraps the result.
 * SetTelematicsSettingsSynchroniser passes a managed synchroniser's Java handle to that instance.
 * The class is sealed and registers no handlers, so Java cannot call back into overrides here.
 * Every call resolves through the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Synchronisation
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsSettingsSynchroniserFactory']"
    [global::Android.Runtime.Register ("io/telematics/lib/synchronisation/TelematicsSettingsSynchroniserFactory", DoNotGenerateAcw=true)]
    public sealed class TelematicsSettingsSynchroniserFactory : global::Java.Lang.Object {
        /// <summary>
        /// Gives internal callers the JNI class handle held by the shared member table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Hands the runtime the shared _members table used for all method lookups on this
            // class.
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
        /// Only wraps an existing Java reference; transfer says whether this wrapper takes
        /// ownership of it.
        /// </summary>
        internal TelematicsSettingsSynchroniserFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsSettingsSynchroniserFactory']/method[@name='getInstance' and count(parameter)=0]"
        public unsafe static global::IO.Telematics.Lib.Synchronisation.TelematicsSettingsSynchroniserFactory? Instance {
            [global::Android.Runtime.Register ("getInstance", "()Lio/telematics/lib/synchronisation/TelematicsSettingsSynchroniserFactory;", "")]
            get {
                // The key joins the Java method name and its JNI signature, which the member table
                // uses to find and cache the method.
                const string __id = "getInstance.()Lio/telematics/lib/synchronisation/TelematicsSettingsSynchroniserFactory;";
                try {
                    // A static call needs no receiver, so no instance is passed here.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // The wrapper takes ownership of the returned local reference; a null Java
                    // result gives null.
                    return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsSettingsSynchroniserFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsSettingsSynchroniserFactory']/method[@name='setTelematicsSettingsSynchroniser' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.synchronisation.TelematicsSettingsSynchroniser']]"
        [global::Android.Runtime.Register ("setTelematicsSettingsSynchroniser", "(Lio/telematics/lib/synchronisation/TelematicsSettingsSynchroniser;)V", "")]
        public unsafe void SetTelematicsSettingsSynchroniser (global::IO.Telematics.Lib.Synchronisation.ITelematicsSettingsSynchroniser? synchroniser)
        {
            const string __id = "setTelematicsSettingsSynchroniser.(Lio/telematics/lib/synchronisation/TelematicsSettingsSynchroniser;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null synchroniser is sent to Java as a null reference instead of failing the
                // cast.
                __args [0] = new JniArgumentValue ((synchroniser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) synchroniser).Handle);
                // The method is resolved on the object's actual Java class through virtual
                // dispatch.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Keeps the synchroniser reachable until Java has received its handle.
                global::System.GC.KeepAlive (synchroniser);
            }
        }

        /// <summary>
        /// Binds the Java class name to this managed type and caches the method IDs used by
        /// Instance and the setter.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/synchronisation/TelematicsSettingsSynchroniserFactory", typeof (TelematicsSettingsSynchroniserFactory));
    }
}
