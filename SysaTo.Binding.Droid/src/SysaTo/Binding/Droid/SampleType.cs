/*
 * Mirrors the string constants of the Java SampleType class as C# constants, each tagged with its
 * Java field name. Being const, they are compiled into the code that reads them. Reading one
 * therefore never calls Java, and that code keeps an old value until it is rebuilt after a change
 * here. A Java instance can still be made through the no-argument constructor, but no instance
 * members are declared for it.
 */
using System;
using Android.Runtime;

using Java.Interop;

namespace SysaTo.Binding.Droid
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='SampleType']"
    [global::Android.Runtime.Register ("io/telematics/lib/entity/SampleType", DoNotGenerateAcw=true)]
    public class SampleType : global::Java.Lang.Object
    {
        [Register("BATTERY_LEVEL")]
        public const string BatteryLevel = "BatteryLevel";

        [Register("BATTERY_STATE")]
        public const string BatteryState = "BatteryState";

        [Register("EVENT")]
        public const string Event = "Event";

        [Register("HEADING")]
        public const string Heading = "Heading";

        [Register("LOCATION")]
        public const string Location = "Location";

        [Register("MOTION")]
        public const string Motion = "Motion";

        /// <summary>
        /// The other constants hold their own names as values, but NAME holds "SampleType".
        /// </summary>
        [Register("NAME")]
        public const string Name = "SampleType";

        [Register("ORIENTATION")]
        public const string Orientation = "Orientation";

        [Register (".ctor", "()V", "")]
        public unsafe SampleType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when a Java object is already attached; otherwise the start,
            // take-handle, finish sequence below creates it.
            if (Handle != IntPtr.Zero)
                return;
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Member table used only by the constructor and the overrides below.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/SampleType", typeof (SampleType));
        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// new hides the inherited class_ref with this class's JNI handle.
        /// </summary>
        internal static new IntPtr class_ref {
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
        protected SampleType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
