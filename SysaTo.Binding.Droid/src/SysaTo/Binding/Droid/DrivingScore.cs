/*
 * Wraps a serializable Java object that holds a score type name, a float score and a notes string,
 * each read through a property that calls the matching Java getter. An instance either wraps an
 * existing Java object through the protected constructor or is created by the three-argument
 * constructor, which builds a new Java object. Get…Handler and n_… pairs let Java call managed
 * overrides of the getters.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
    [Register("io/telematics/lib/entity/DrivingScore", DoNotGenerateAcw = true)]
    public class DrivingScore : Java.Lang.Object, Java.IO.ISerializable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/telematics/lib/entity/DrivingScore", typeof(DrivingScore));

        /// <summary>
        /// Cached callback delegates for the three overridable getters, created on first request.
        /// </summary>
        static Delegate cb_getNotes;
        static Delegate cb_getScore;
        static Delegate cb_getType;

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
        /// Wraps an existing Java object; transfer says whether the wrapper takes over the passed
        /// reference.
        /// </summary>
        protected DrivingScore(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;FLjava/lang/String;)V", "")]
        public unsafe DrivingScore(string type, float score, string notes) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become Java local references before the try, and finally deletes them
            // once the constructor call has used them.
            var native_type = JNIEnv.NewString(type);
            var native_notes = JNIEnv.NewString(notes);
            try
            {
                const string __id = "(Ljava/lang/String;FLjava/lang/String;)V";
                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_type);
                // The float goes through as a JNI float, matching the F in the signature.
                __args[1] = new JniArgumentValue(score);
                __args[2] = new JniArgumentValue(native_notes);
                // StartCreateInstance obtains the Java object for GetType(), so a subclass gets
                // its own class; SetHandle binds it to this wrapper; FinishCreateInstance then
                // completes construction on this, so the handle must be set first.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_type);
                JNIEnv.DeleteLocalRef(native_notes);
            }
        }

        static Delegate GetGetNotesHandler()
        {
            if (cb_getNotes == null)
                cb_getNotes = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetNotes));
            return cb_getNotes;
        }

        static IntPtr n_GetNotes(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DrivingScore>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string goes back to Java as a new local string reference.
            return JNIEnv.NewString(__this.Notes);
        }

        public virtual unsafe string Notes
        {
            [Register("getNotes", "()Ljava/lang/String;", "GetGetNotesHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getNotes.()Ljava/lang/String;", this, null);
                // Converts the returned Java string to a managed one and releases the local
                // reference because of TransferLocalRef.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetScoreHandler()
        {
            if (cb_getScore == null)
                cb_getScore = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetScore));
            return cb_getScore;
        }

        static float n_GetScore(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DrivingScore>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Score;
        }

        public virtual unsafe float Score
        {
            [Register("getScore", "()F", "GetGetScoreHandler")]
            get
            {
                // A primitive float comes back directly, so there is no reference to release.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getScore.()F", this, null);
            }
        }

        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetType));
            return cb_getType;
        }

        static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<DrivingScore>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Type);
        }

        public virtual unsafe string Type
        {
            [Register("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
            get
            {
                // Same string-return path as Notes, under the getType name.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getType.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
