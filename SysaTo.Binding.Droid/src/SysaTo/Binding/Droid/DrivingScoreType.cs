/*
 * Exposes seven score category names as C# string constants, each tied by Register to a static
 * field of the Java DrivingScoreType class. The constants are compile-time values, so reading them
 * never calls into Java. The class also wraps or creates instances of that Java class, but
 * declares no virtual members, so it has no callback handlers.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SysaTo.Binding.Droid
{
    [Register("io/telematics/lib/entity/DrivingScoreType", DoNotGenerateAcw = true)]
    public sealed class DrivingScoreType : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/telematics/lib/entity/DrivingScoreType", typeof(DrivingScoreType));

        /// <summary>
        /// Register names the Java field each constant mirrors; as a C# const, the value is copied
        /// into calling code at build time.
        /// </summary>
        [Register("Distance")]
        public const string Distance = "Distance";

        [Register("Distraction")]
        public const string Distraction = "Distraction";

        [Register("PhoneUse")]
        public const string PhoneUse = "PhoneUse";

        [Register("Progress")]
        public const string Progress = "Progress";

        [Register("Smoothness")]
        public const string Smoothness = "Smoothness";

        [Register("Speed")]
        public const string Speed = "Speed";

        /// <summary>
        /// The value "Time of Day" has spaces and differs from the identifier, so matching by field
        /// name would miss it.
        /// </summary>
        [Register("TimeOfDay")]
        public const string TimeOfDay = "Time of Day";

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; it is internal rather than protected because the class is
        /// sealed.
        /// </summary>
        internal DrivingScoreType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe DrivingScoreType() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already bound to this instance, no new one is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Null arguments because the ()V constructor takes none; SetHandle must run before
            // FinishCreateInstance completes construction on this.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }
    }
}
