/*
 * Wraps a Java map-options object for .NET through JNI: each getter and each Invoke method looks
 * up a Java method by name and signature in the shared _members table, calls it on the wrapped
 * Java instance, and wraps the returned handle as a managed object. The Invoke methods pass one
 * option value to a Java method whose return type is GalvorioMapOptions, so settings can be
 * written as a chain, and the getters read them back, mostly as Java Boolean or Float objects.
 * Three static helpers build values from a Context and an AttributeSet, and the IParcelable
 * members let the object be written to a Parcel. The managed side holds only the Java handle, so
 * every option value lives in the Java object.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Android.App;
using Android.OS;
using Galvorio.Torrelio.Maps.Model;

// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMapOptions']"
namespace Galvorio.Torrelio.Maps
{
    [Register("com/galvorio/torrelio/maps/GalvorioMapOptions", DoNotGenerateAcw = true)]
    public sealed partial class GalvorioMapOptions : global::Java.Lang.Object, global::Android.OS.IParcelable
    {

        /// <summary>
        /// One shared table for the whole class that resolves and caches the Java class and its
        /// method and field IDs, keyed by strings of the form "name.signature". Every member below
        /// goes through it, so a name or signature string that does not match the Java class fails
        /// only when that member is first used, not when the type loads.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galvorio/torrelio/maps/GalvorioMapOptions", typeof(GalvorioMapOptions));

        /// <summary>
        /// Exposes the Java static CREATOR field that IParcelable requires, which Android uses to
        /// rebuild an instance from a Parcel written by WriteToParcel.
        /// </summary>
        [Register("CREATOR")]
        public static IParcelableCreator Creator
        {
            get
            {
                // The field key joins the field name and its JNI type descriptor with a dot.
                // TransferLocalRef hands the local reference returned by the field read to the
                // wrapper, so nothing else must release it.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Hides the base member of the same name, so code that reaches this class through
        /// class_ref gets the JNI class handle of GalvorioMapOptions rather than that of
        /// java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table so that base Java.Lang.Object code resolves members against
        /// this Java class and not its own.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports this class as the Java class for dispatch decisions in the base
        /// Java.Lang.Object; it must match ThresholdType below, since both describe the same
        /// binding.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed type paired with ThresholdClass above, read from the same shared table.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as a handle returned by a JNI call.
        /// GetObject uses this constructor, and transfer says whether the wrapper takes over the
        /// given reference or must make its own.
        /// </summary>
        internal GalvorioMapOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor. The base call starts
        /// with no handle and DoNotTransfer, so no Java object exists until the steps below run.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe GalvorioMapOptions() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, a Java object has already been bound to this wrapper,
            // and creating a second one would orphan the first, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            // Creation takes two steps: StartCreateInstance allocates the Java object and returns
            // a local reference, which SetHandle adopts through TransferLocalRef. The wrapper is
            // therefore tied to the Java object before its constructor body runs.
            SetHandle(
                    _members.InstanceMethods.StartCreateInstance("()V", GetType(), null).Handle,
                    JniHandleOwnership.TransferLocalRef);
            // Runs the Java "()V" constructor on the object that was just bound. Dropping this
            // call leaves a Java object that was allocated but never constructed.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Every Boolean getter below has this shape: a nonvirtual call of the named Java getter,
        /// whose result is a java.lang.Boolean object and not a bool. When the Java method returns
        /// null, GetObject on the zero handle yields null, so callers must check before unboxing.
        /// </summary>
        public unsafe Java.Lang.Boolean AmbientEnabled
        {
            [Register("getAmbientEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getAmbientEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Returns the camera position held by the Java object, wrapped as a CameraPosition; it is
        /// null when the Java getter returns null.
        /// </summary>
        public unsafe Galvorio.Torrelio.Maps.Model.CameraPosition Camera
        {
            [Register("getCamera", "()Lcom/galvorio/torrelio/maps/model/CameraPosition;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.CameraPosition>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getCamera.()Lcom/galvorio/torrelio/maps/model/CameraPosition;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean CompassEnabled
        {
            [Register("getCompassEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getCompassEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Same pattern as Camera, giving the bounds that were last passed to
        /// InvokeLatLngBoundsForCameraTarget, or null when the Java getter returns null.
        /// </summary>
        public unsafe Galvorio.Torrelio.Maps.Model.LatLngBounds LatLngBoundsForCameraTarget
        {
            [Register("getLatLngBoundsForCameraTarget", "()Lcom/galvorio/torrelio/maps/model/LatLngBounds;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.LatLngBounds>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getLatLngBoundsForCameraTarget.()Lcom/galvorio/torrelio/maps/model/LatLngBounds;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean LiteMode
        {
            [Register("getLiteMode", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getLiteMode.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean MapToolbarEnabled
        {
            [Register("getMapToolbarEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getMapToolbarEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Unlike the other getters this one returns a primitive JNI int ("()I"), so it needs no
        /// wrapping and cannot be null. What each number means is set by the Java side.
        /// </summary>
        public unsafe int MapType
        {
            [Register("getMapType", "()I", "")]
            get
            {
                    return _members.InstanceMethods.InvokeNonvirtualInt32Method("getMapType.()I", this, null);
            }
        }
        /// <summary>
        /// Returns a java.lang.Float object and not a float, so an unset preference can come back
        /// as null; MinZoomPreference below works the same way.
        /// </summary>
        public unsafe Java.Lang.Float MaxZoomPreference
        {
            [Register("getMaxZoomPreference", "()Ljava/lang/Float;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getMaxZoomPreference.()Ljava/lang/Float;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Float MinZoomPreference
        {
            [Register("getMinZoomPreference", "()Ljava/lang/Float;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Float>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getMinZoomPreference.()Ljava/lang/Float;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean RotateGesturesEnabled
        {
            [Register("getRotateGesturesEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getRotateGesturesEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean ScrollGesturesEnabled
        {
            [Register("getScrollGesturesEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getScrollGesturesEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean TiltGesturesEnabled
        {
            [Register("getTiltGesturesEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getTiltGesturesEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean UseViewLifecycleInFragment
        {
            [Register("getUseViewLifecycleInFragment", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getUseViewLifecycleInFragment.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean ZOrderOnTop
        {
            [Register("getZOrderOnTop", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getZOrderOnTop.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean ZoomControlsEnabled
        {
            [Register("getZoomControlsEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getZoomControlsEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        public unsafe Java.Lang.Boolean ZoomGesturesEnabled
        {
            [Register("getZoomGesturesEnabled", "()Ljava/lang/Boolean;", "")]
            get
            {
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getZoomGesturesEnabled.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Each Invoke setter has this shape: pack one argument into a JNI argument array, call the
        /// Java setter nonvirtually on this object, and wrap the GalvorioMapOptions reference it
        /// returns. Because the returned value has the same type, calls can be chained, for example
        /// options.InvokeCompassEnabled(true).InvokeMapType(1).
        /// </summary>
        [Register("ambientEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeAmbientEnabled(bool p0)
        {
                const string __id = "ambientEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                // stackalloc puts the argument array on the stack, so it lives only for this call
                // and needs no cleanup; its length must equal the number of parameters in the
                // signature string.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A bool is passed as a JNI boolean, matching the Z in the signature "(Z)…". A
                // mismatch between this value type and the signature would make the call pass the
                // wrong bits.
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    // The finally block is empty because a bool argument holds no managed wrapper
                    // that must be kept alive across the native call.
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// A static helper that needs no instance, so it calls through StaticMethods and passes no
        /// receiver. It reads a camera position from the given Context and AttributeSet and returns
        /// the CameraPosition wrapper, or null when the Java method returns null.
        /// </summary>
        [Register("buildCameraPosition", "(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/galvorio/torrelio/maps/model/CameraPosition;", "")]
        public static unsafe global::Galvorio.Torrelio.Maps.Model.CameraPosition BuildCameraPosition(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
        {
                const string __id = "buildCameraPosition.(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/galvorio/torrelio/maps/model/CameraPosition;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null Context is sent to Java as a null reference (IntPtr.Zero) rather than
                // raising an exception here, so any null check happens on the Java side.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                // The interface is cast to Java.Lang.Object to reach its handle; an IAttributeSet
                // implementation that is not a Java.Lang.Object makes this cast throw
                // InvalidCastException before any JNI call.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.CameraPosition>(_members.StaticMethods.InvokeObjectMethod(__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // KeepAlive holds both managed wrappers until the native call has returned, so
                    // the garbage collector cannot finalize them and release their Java references
                    // while Java is still using the raw handles.
                    GC.KeepAlive(p0);
                    GC.KeepAlive(p1);
                }
        }

        [Register("buildLatLngBounds", "(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/galvorio/torrelio/maps/model/LatLngBounds;", "")]
        public static unsafe global::Galvorio.Torrelio.Maps.Model.LatLngBounds BuildLatLngBounds(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
        {
                const string __id = "buildLatLngBounds.(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/galvorio/torrelio/maps/model/LatLngBounds;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.LatLngBounds>(_members.StaticMethods.InvokeObjectMethod(__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(p0);
                    GC.KeepAlive(p1);
                }
        }

        /// <summary>
        /// Passes a CameraPosition handle to the Java setter and returns the options object for
        /// chaining. A null argument is sent as a Java null.
        /// </summary>
        [Register("camera", "(Lcom/galvorio/torrelio/maps/model/CameraPosition;)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeCamera(global::Galvorio.Torrelio.Maps.Model.CameraPosition p0)
        {
                const string __id = "camera.(Lcom/galvorio/torrelio/maps/model/CameraPosition;)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Only the raw handle goes into the argument array, so the wrapper p0 must stay
                // alive for the whole call; the finally block below ensures that.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Runs whether or not the call throws, so p0 stays reachable until after the
                    // native call in every case.
                    GC.KeepAlive(p0);
                }
        }

        /// <summary>
        /// Sets the compass flag the same way as InvokeAmbientEnabled; CompassEnabled reads it back
        /// from the Java object.
        /// </summary>
        [Register("compassEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeCompassEnabled(bool p0)
        {
                const string __id = "compassEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Builds a complete options object from a Context and an AttributeSet in one static call,
        /// using the same null and KeepAlive handling as BuildCameraPosition. The result is a new
        /// wrapper and not this instance.
        /// </summary>
        [Register("createFromAttributes", "(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public static unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions CreateFromAttributes(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
        {
                const string __id = "createFromAttributes.(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.StaticMethods.InvokeObjectMethod(__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(p0);
                    GC.KeepAlive(p1);
                }
        }

        /// <summary>
        /// Part of IParcelable: the Java method's int result is returned unchanged; this member has
        /// no arguments, so there is nothing to keep alive.
        /// </summary>
        [Register("describeContents", "()I", "")]
        public unsafe int DescribeContents()
        {
                const string __id = "describeContents.()I";
                try
                {
                    return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Sets the bounds read back by LatLngBoundsForCameraTarget; as with InvokeCamera, a null
        /// argument is passed to Java as null and p0 is kept alive until the call ends.
        /// </summary>
        [Register("latLngBoundsForCameraTarget", "(Lcom/galvorio/torrelio/maps/model/LatLngBounds;)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeLatLngBoundsForCameraTarget(global::Galvorio.Torrelio.Maps.Model.LatLngBounds p0)
        {
                const string __id = "latLngBoundsForCameraTarget.(Lcom/galvorio/torrelio/maps/model/LatLngBounds;)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(p0);
                }
        }

        /// <summary>
        /// Sets the lite mode flag read back by LiteMode, using the same bool-argument pattern as
        /// the other flag setters.
        /// </summary>
        [Register("liteMode", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeLiteMode(bool p0)
        {
                const string __id = "liteMode.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        [Register("mapToolbarEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeMapToolbarEnabled(bool p0)
        {
                const string __id = "mapToolbarEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Takes a plain int matching the "(I)" signature, the counterpart of the MapType getter;
        /// no range check is done here, so out-of-range values reach Java unchanged.
        /// </summary>
        [Register("mapType", "(I)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeMapType(int p0)
        {
                const string __id = "mapType.(I)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// The float is passed as a JNI float to match "(F)". The MaxZoomPreference getter reads it
        /// back as a Float object.
        /// </summary>
        [Register("maxZoomPreference", "(F)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeMaxZoomPreference(float p0)
        {
                const string __id = "maxZoomPreference.(F)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Mirror of InvokeMaxZoomPreference for the lower bound; nothing here checks that the
        /// minimum stays below the maximum.
        /// </summary>
        [Register("minZoomPreference", "(F)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeMinZoomPreference(float p0)
        {
                const string __id = "minZoomPreference.(F)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Sets the rotate gesture flag read back by RotateGesturesEnabled; the scroll and tilt
        /// setters that follow use the same pattern.
        /// </summary>
        [Register("rotateGesturesEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeRotateGesturesEnabled(bool p0)
        {
                const string __id = "rotateGesturesEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        [Register("scrollGesturesEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeScrollGesturesEnabled(bool p0)
        {
                const string __id = "scrollGesturesEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        [Register("tiltGesturesEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeTiltGesturesEnabled(bool p0)
        {
                const string __id = "tiltGesturesEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Overrides the managed ToString so that it shows the Java object's own text and not the
        /// default wrapper description.
        /// </summary>
        [Register("toString", "()Ljava/lang/String;", "")]
        public override unsafe string ToString()
        {
                const string __id = "toString.()Ljava/lang/String;";
                try
                {
                    // JNIEnv.GetString turns the returned java.lang.String into a .NET string and,
                    // with TransferLocalRef, releases the local reference; a null Java string
                    // comes back as null.
                    return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Sets the flag read back by UseViewLifecycleInFragment, with the same bool-argument
        /// pattern as the other setters.
        /// </summary>
        [Register("useViewLifecycleInFragment", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeUseViewLifecycleInFragment(bool p0)
        {
                const string __id = "useViewLifecycleInFragment.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Writes the Java object's state into the given Parcel, the counterpart of reading it back
        /// through Creator. Returns nothing, so it uses InvokeNonvirtualVoidMethod.
        /// </summary>
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        public unsafe void WriteToParcel(global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
        {
                const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue((int)p1);
                try
                {
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the Parcel wrapper alive until the write has finished; p1 is a value
                    // type and needs no such step.
                    GC.KeepAlive(p0);
                }
        }

        /// <summary>
        /// Sets the flag read back by ZOrderOnTop; like every setter here it returns the wrapped
        /// options object so more calls can follow.
        /// </summary>
        [Register("zOrderOnTop", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeZOrderOnTop(bool p0)
        {
                const string __id = "zOrderOnTop.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Sets the zoom controls flag read back by ZoomControlsEnabled, using the one-bool
        /// argument pattern.
        /// </summary>
        [Register("zoomControlsEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeZoomControlsEnabled(bool p0)
        {
                const string __id = "zoomControlsEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }

        /// <summary>
        /// Sets the zoom gesture flag read back by ZoomGesturesEnabled and returns the wrapped
        /// options object for chaining.
        /// </summary>
        [Register("zoomGesturesEnabled", "(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;", "")]
        public unsafe global::Galvorio.Torrelio.Maps.GalvorioMapOptions InvokeZoomGesturesEnabled(bool p0)
        {
                const string __id = "zoomGesturesEnabled.(Z)Lcom/galvorio/torrelio/maps/GalvorioMapOptions;";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                try
                {
                    return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
        }
    }
}
