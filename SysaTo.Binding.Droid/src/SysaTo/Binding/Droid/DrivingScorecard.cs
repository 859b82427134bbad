/*
 * Wraps a serializable Java scorecard that gives its notes and returns a DrivingScore for a given
 * type name. The static FromReceivedScore turns a Score model into a scorecard by calling a static
 * Java factory. GetScore sends the type string to Java and wraps the DrivingScore it gets back.
 * Notes and GetScore are overridable, and Java reaches managed overrides through the handler and
 * callback pairs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using IO.Telematics.TelematicsClient.Model;

namespace SysaTo.Binding.Droid
{
    [Register("io/telematics/lib/entity/DrivingScorecard", DoNotGenerateAcw = true)]
    public class DrivingScorecard : Java.Lang.Object, Java.IO.ISerializable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/telematics/lib/entity/DrivingScorecard", typeof(DrivingScorecard));

        /// <summary>
        /// Cached callback delegates for the two overridable members, built on first request.
        /// </summary>
        static Delegate cb_getNotes;
        static Delegate cb_getScore_Ljava_lang_String_;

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
        /// Wraps an existing Java object; there is no public constructor, so new scorecards come
        /// from FromReceivedScore or from Java.
        /// </summary>
        protected DrivingScorecard(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static Delegate GetGetNotesHandler()
        {
            if (cb_getNotes == null)
                cb_getNotes = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetNotes));
            return cb_getNotes;
        }

        static IntPtr n_GetNotes(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DrivingScorecard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Notes);
        }

        public virtual unsafe string Notes
        {
            [Register("getNotes", "()Ljava/lang/String;", "GetGetNotesHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getNotes.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// A static call through StaticMethods, so it has no connector; a null score goes to Java
        /// as null, and KeepAlive holds the argument until the call returns.
        /// </summary>
        [Register("fromReceivedScore", "(Lio/telematics/telematicsClient/model/Score;)Lio/telematics/lib/entity/DrivingScorecard;", "")]
        public static unsafe global::SysaTo.Binding.Droid.DrivingScorecard FromReceivedScore(global::IO.Telematics.TelematicsClient.Model.Score score)
        {
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((score == null) ? IntPtr.Zero : ((global::Java.Lang.Object)score).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromReceivedScore.(Lio/telematics/telematicsClient/model/Score;)Lio/telematics/lib/entity/DrivingScorecard;", __args);
                // The wrapper takes over the returned local reference.
                return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.DrivingScorecard>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(score);
            }
        }

        static Delegate GetGetScore_Ljava_lang_String_Handler()
        {
            if (cb_getScore_Ljava_lang_String_ == null)
                cb_getScore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetScore_Ljava_lang_String_));
            return cb_getScore_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side entry for getScore: forType stays owned by Java, so it is read with
        /// DoNotTransfer, and the managed result returns as a local handle.
        /// </summary>
        static IntPtr n_GetScore_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_forType)
        {
            var __this = Java.Lang.Object.GetObject<DrivingScorecard>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var forType = JNIEnv.GetString(native_forType, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetScore(forType));
        }

        /// <summary>
        /// forType becomes a Java string before the call, and finally deletes it even if the call
        /// throws; which score comes back for a given name is decided in Java.
        /// </summary>
        [Register("getScore", "(Ljava/lang/String;)Lio/telematics/lib/entity/DrivingScore;", "GetGetScore_Ljava_lang_String_Handler")]
        public virtual unsafe DrivingScore GetScore(string forType)
        {
            var native_forType = JNIEnv.NewString(forType);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_forType);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getScore.(Ljava/lang/String;)Lio/telematics/lib/entity/DrivingScore;", this, __args);
                return Java.Lang.Object.GetObject<DrivingScore>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_forType);
            }
        }
    }
}
