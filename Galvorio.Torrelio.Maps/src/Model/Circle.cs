/*
 * Exposes a map circle object that lives in Java as a managed wrapper, with every member
 * forwarding to the Java method of the same name through JNI. The shared `_members` table resolves
 * the Java class and each method by its name and JNI signature. Each call packs its arguments into
 * a stack-allocated `JniArgumentValue` array and invokes the method non-virtually. Returned local
 * references are handed to managed wrappers that take ownership of them. Managed arguments are
 * kept alive until the call returns, so their raw handles stay valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Galvorio.Torrelio.Maps;
using Java.Interop;

namespace Galvorio.Torrelio.Maps.Model
{
    [Register("com/galvorio/torrelio/maps/model/Circle", DoNotGenerateAcw = true)]
    public sealed class Circle : Java.Lang.Object
    {
        /// <summary>
        /// One instance is shared by every `Circle`; the string keys used below are resolved
        /// against this Java class.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/galvorio/torrelio/maps/model/Circle", typeof(Circle));

        /// <summary>
        /// Raw handle of the Java class, available to other bindings in this assembly that need the
        /// class reference.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// These overrides give the `Java.Lang.Object` base this type's Java class and managed type
        /// instead of its own.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; `transfer` says whether this wrapper takes over
        /// the given reference or leaves it to the caller.
        /// </summary>
        internal Circle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/galvorio/torrelio/maps/mca;)V", "")]
        public unsafe Circle(IMca p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The same signature string must be passed to both the start and finish steps below,
            // so it is held in one constant.
            const string signature = "(Lcom/galvorio/torrelio/maps/mca;)V";
            // A handle can already be attached when the Java side created this object first;
            // returning here avoids creating a second Java instance.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null argument is passed to Java as a null reference. A non-null `p0` must also
                // be a `Java.Lang.Object`, or the cast throws `InvalidCastException` before any
                // Java call is made.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // The order matters: the Java object is created first, then its local reference is
                // given to this wrapper, and only then does the finish step run on a wrapper that
                // has a valid handle.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps `p0` reachable until the constructor call has finished with its raw
                // handle, even if creation throws.
                GC.KeepAlive(p0);
            }
        }

        public unsafe LatLng Center
        {
            [Register("getCenter", "()Lcom/galvorio/torrelio/maps/model/LatLng;", "")]
            get
            {
                // Java returns a local reference; `GetObject` takes ownership of it and yields a
                // `LatLng` wrapper, or null if Java returned null.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getCenter.()Lcom/galvorio/torrelio/maps/model/LatLng;", this, null);
                return GetObject<LatLng>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCenter", "(Lcom/galvorio/torrelio/maps/model/LatLng;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Setting null passes a Java null rather than throwing on the managed side.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setCenter.(Lcom/galvorio/torrelio/maps/model/LatLng;)V", this, args);
                }
                finally
                {
                    // Keeps `value` alive so the handle packed above stays valid for the whole
                    // call.
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe bool Clickable
        {
            [Register("isClickable", "()Z", "")]
            get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isClickable.()Z", this, null);
            [Register("setClickable", "(Z)V", "")]
            set
            {
                // Value-type setters need no `try`/`finally`: there is no managed object to keep
                // alive and no reference to free.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setClickable.(Z)V", this, args);
            }
        }

        public unsafe int FillColor
        {
            [Register("getFillColor", "()I", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getFillColor.()I", this, null);
            [Register("setFillColor", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setFillColor.(I)V", this, args);
            }
        }

        public unsafe string Id
        {
            [Register("getId", "()Ljava/lang/String;", "")]
            get
            {
                // `GetString` turns the Java string into a .NET string and releases the local
                // reference; the property has no setter because only `getId` is bound.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe double Radius
        {
            [Register("getRadius", "()D", "")]
            get => _members.InstanceMethods.InvokeNonvirtualDoubleMethod("getRadius.()D", this, null);
            [Register("setRadius", "(D)V", "")]
            set
            {
                // The double is passed as a Java `double` (`D` in the signature), so precision is
                // preserved.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setRadius.(D)V", this, args);
            }
        }

        public unsafe int StrokeColor
        {
            [Register("getStrokeColor", "()I", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getStrokeColor.()I", this, null);

            [Register("setStrokeColor", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStrokeColor.(I)V", this, args);
            }
        }

        public unsafe IList<PatternItem> StrokePattern
        {
            [Register("getStrokePattern", "()Ljava/util/List;", "")]
            get
            {
                // The Java `List` reference is handed to `JavaList<PatternItem>`, which takes
                // ownership of the local reference and presents it as an `IList`.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getStrokePattern.()Ljava/util/List;", this, null);
                return JavaList<PatternItem>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setStrokePattern", "(Ljava/util/List;)V", "")]
            set
            {
                // Converts the managed list into a Java list local reference. It is deleted in the
                // `finally` block even if the call throws, so repeated sets do not use up the
                // local reference table.
                IntPtr listHandle = JavaList<PatternItem>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(listHandle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStrokePattern.(Ljava/util/List;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(listHandle);
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe float StrokeWidth
        {
            [Register("getStrokeWidth", "()F", "")]
            get => _members.InstanceMethods.InvokeNonvirtualSingleMethod("getStrokeWidth.()F", this, null);
            [Register("setStrokeWidth", "(F)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setStrokeWidth.(F)V", this, args);
            }
        }

        public unsafe Java.Lang.Object Tag
        {
            [Register("getTag", "()Ljava/lang/Object;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTag.()Ljava/lang/Object;", this, null);
                // The tag comes back as a plain `Java.Lang.Object`; callers cast it to the type
                // they stored.
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [JavaTypeParameters(new string[] { "T" })]
            [Register("setTag", "(Ljava/lang/Object;)V", "")]
            set
            {
                // Same pattern as `StrokePattern`: a local reference is made for the call and
                // always deleted afterwards.
                IntPtr tagHandle = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(tagHandle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTag.(Ljava/lang/Object;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(tagHandle);
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe bool Visible
        {
            [Register("isVisible", "()Z", "")]
            get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isVisible.()Z", this, null);
            [Register("setVisible", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setVisible.(Z)V", this, args);
            }
        }

        public unsafe float ZIndex
        {
            [Register("getZIndex", "()F", "")]
            get => _members.InstanceMethods.InvokeNonvirtualSingleMethod("getZIndex.()F", this, null);

            [Register("setZIndex", "(F)V", "")]
            set
            {
                // The float maps to a Java `float` (`F` in the signature); values are forwarded
                // without any range check here.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setZIndex.(F)V", this, args);
            }
        }

        [Register("equals", "(Ljava/lang/Object;)Z", "")]
        public override unsafe bool Equals(Java.Lang.Object p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Equality is decided by the Java `equals` method, not by comparing managed
                // wrapper instances, so two different wrappers around equal Java objects compare
                // equal.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("equals.(Ljava/lang/Object;)Z", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        [Register("hashCode", "()I", "")]
        public override unsafe int GetHashCode()
        {
            // Taken from the Java `hashCode` so that it stays consistent with the Java-based
            // `Equals` above.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("hashCode.()I", this, null);
        }

        [Register("remove", "()V", "")]
        public unsafe void Remove()
        {
            // Calls the Java `remove` method; this wrapper and its handle stay in place
            // afterwards.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("remove.()V", this, null);
        }
    }
}
