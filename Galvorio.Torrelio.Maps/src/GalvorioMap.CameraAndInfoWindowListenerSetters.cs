/*
 * Exposes Java map setters as C# methods on the map peer: camera-target bounds, location source,
 * style, marker clustering, zoom preferences, and camera, circle, ground-overlay, indoor and
 * info-window listeners. Each public method puts its single argument into a one-slot JNI argument
 * buffer and invokes the Java method through _members by name and signature. Reference arguments
 * travel as their Java handles, with null sent as a Java null, and are kept reachable until the
 * Java call returns. For each overridable setter, a static getter lazily builds and caches a
 * delegate in a cb_ field. The matching n_ method is where Java calls back into C#: it resolves
 * the C# peers for the map and the argument, then calls the virtual C# setter so that a C#
 * override runs.
 */
using System;
using Android.Runtime;
using Galvorio.Torrelio.Maps.Model;
using Java.Interop;
namespace Galvorio.Torrelio.Maps
{
    public partial class GalvorioMap : Java.Lang.Object
    {
        /// <summary>
        /// Register binds this method to the Java setLatLngBoundsForCameraTarget, which takes one
        /// LatLngBounds and returns void. The third string names the static getter that supplies
        /// the callback delegate when a C# subclass overrides the method.
        /// </summary>
        [Register("setLatLngBoundsForCameraTarget", "(Lcom/galvorio/torrelio/maps/model/LatLngBounds;)V", "GetSetLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_Handler")]
        public virtual unsafe void SetLatLngBoundsForCameraTarget(LatLngBounds p0)
        {
            // The try/finally is here only so that p0 stays reachable until the Java call has
            // finished, whether it returns or throws.
            try
            {
                // Uses one slot because the Java signature takes exactly one argument. The buffer
                // lives on the stack and vanishes when the method returns, so nothing here needs
                // freeing.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null bounds object is sent as IntPtr.Zero, which Java sees as null. Otherwise
                // the peer's Handle, the Java reference it wraps, is passed.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The key is the Java method name, a dot, then its JNI signature. It has to match
                // the Register attribute, or the method lookup fails at run time.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setLatLngBoundsForCameraTarget.(Lcom/galvorio/torrelio/maps/model/LatLngBounds;)V", this, args);
            }
            finally
            {
                // Only p0's raw handle was copied into args. Without this line the collector could
                // finalize the peer and release that handle while Java is still using it.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Lazily builds the delegate Java uses to reach n_SetLocationSource and keeps it in a
        /// static field. Every later request returns that same instance, and the field keeps it
        /// from being collected while Java may still call it.
        /// </summary>
        static Delegate GetSetLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_Handler()
        {
            // Runs only on the first request; once the field is set, creation is skipped.
            // JNINativeWrapper.CreateDelegate wraps the n_ method so it can be handed to Java as
            // the native implementation.
            if (cb_setLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_ == null)
                cb_setLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_));
            return cb_setLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_;
        }

        /// <summary>
        /// Java calls this with the JNI environment, a handle to the Java map object and a handle
        /// to the location source argument. All three belong to the calling Java frame.
        /// </summary>
        static void n_SetLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer means the handles are only borrowed: GetObject neither takes ownership
            // of them nor deletes them. It returns the C# peer for the Java map.
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java argument comes back as a null C# reference, so a Java call that clears
            // the source reaches the C# setter with null.
            ILocationSource source = Java.Lang.Object.GetObject<ILocationSource>(native_p0, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a C# subclass's override of SetLocationSource runs in place of
            // the base wrapper.
            map.SetLocationSource(source);
        }

        /// <summary>
        /// Overridable from C#. Its connector string names the handler getter above, and that
        /// getter is how Java reaches a C# override.
        /// </summary>
        [Register("setLocationSource", "(Lcom/galvorio/torrelio/maps/LocationSource;)V", "GetSetLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_Handler")]
        public virtual unsafe void SetLocationSource(ILocationSource p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The interface has no Handle, so the source is cast to Java.Lang.Object. An
                // implementation that does not derive from it makes the cast throw
                // InvalidCastException before Java is ever called.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setLocationSource.(Lcom/galvorio/torrelio/maps/LocationSource;)V", this, args);
            }
            finally
            {
                // Keeps the source's C# peer, and with it the Java reference in args, alive until
                // invocation has returned.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// The connector string is empty and the method is not virtual. So there is no handler
        /// getter or n_ callback for it, and a C# subclass cannot override it. The trailing Z in
        /// the signature is a Java boolean result.
        /// </summary>
        [Register("setMapStyle", "(Lcom/galvorio/torrelio/maps/model/MapStyleOptions;)Z", "")]
        public unsafe bool SetMapStyle(MapStyleOptions p0)
        {
            try
            {
                // Same one-argument layout as the other reference setters, with a null style sent
                // as a Java null.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // Dispatches non-virtually. The Java GalvorioMap implementation runs even if a Java
                // subclass overrides setMapStyle. The Java boolean result is returned unchanged.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("setMapStyle.(Lcom/galvorio/torrelio/maps/model/MapStyleOptions;)Z", this, args);
            }
            finally
            {
                // The finally still runs when Java throws, so the style peer stays reachable
                // through the whole call.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// The same lazy cache as the other getters, here for the setter that takes a boolean.
        /// </summary>
        static Delegate GetSetMarkersClustering_ZHandler()
        {
            if (cb_setMarkersClustering_Z == null)
                cb_setMarkersClustering_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetMarkersClustering_Z));
            // Returns the cached delegate, which is identical on every call after the first.
            return cb_setMarkersClustering_Z;
        }

        /// <summary>
        /// p0 arrives already as a C# bool, so no handle has to be resolved for it; only
        /// native__this is mapped to its peer.
        /// </summary>
        static void n_SetMarkersClustering_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            // The virtual call sends Java's request to a C# override when one exists.
            Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetMarkersClustering(p0);
        }

        /// <summary>
        /// (Z)V is one Java boolean and no result. There is no try/finally because a value argument
        /// has no peer that must stay alive.
        /// </summary>
        [Register("setMarkersClustering", "(Z)V", "GetSetMarkersClustering_ZHandler")]
        public virtual unsafe void SetMarkersClustering(bool p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The bool is stored directly as a JNI boolean value; no handle or null check is
            // involved.
            args[0] = new JniArgumentValue(p0);
            // Dispatched through _members with the same name-and-signature key as in the Register
            // attribute.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMarkersClustering.(Z)V", this, args);
        }

        /// <summary>
        /// Delegate cache for the max-zoom setter, built on first request and reused afterwards.
        /// </summary>
        static Delegate GetSetMaxZoomPreference_FHandler()
        {
            if (cb_setMaxZoomPreference_F == null)
                cb_setMaxZoomPreference_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetMaxZoomPreference_F));
            return cb_setMaxZoomPreference_F;
        }

        /// <summary>
        /// The float comes from Java by value, so only the map handle needs converting before the
        /// virtual setter is called.
        /// </summary>
        static void n_SetMaxZoomPreference_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetMaxZoomPreference(p0);
        }

        /// <summary>
        /// (F)V is one Java float. Nothing here checks the range, so a value such as 21.5f, a
        /// negative number or NaN reaches Java unchanged.
        /// </summary>
        [Register("setMaxZoomPreference", "(F)V", "GetSetMaxZoomPreference_FHandler")]
        public virtual unsafe void SetMaxZoomPreference(float p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The float is copied into the slot by value, so the argument leaves nothing to keep
            // alive after the call.
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMaxZoomPreference.(F)V", this, args);
        }

        /// <summary>
        /// Delegate cache for the min-zoom setter, following the same first-use-then-reuse rule.
        /// </summary>
        static Delegate GetSetMinZoomPreference_FHandler()
        {
            if (cb_setMinZoomPreference_F == null)
                cb_setMinZoomPreference_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetMinZoomPreference_F));
            return cb_setMinZoomPreference_F;
        }

        /// <summary>
        /// Mirrors n_SetMaxZoomPreference_F: it resolves the borrowed map handle, then calls the
        /// virtual C# setter.
        /// </summary>
        static void n_SetMinZoomPreference_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetMinZoomPreference(p0);
        }

        /// <summary>
        /// Nothing in C# compares this value with the max-zoom preference. A minimum of 18f after a
        /// maximum of 10f is passed through exactly as given.
        /// </summary>
        [Register("setMinZoomPreference", "(F)V", "GetSetMinZoomPreference_FHandler")]
        public virtual unsafe void SetMinZoomPreference(float p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            // Same key format as the max-zoom call, differing only in the method name.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMinZoomPreference.(F)V", this, args);
        }

        /// <summary>
        /// Caches the delegate through which Java reaches a C# override of SetOnCameraIdleListener.
        /// </summary>
        static Delegate GetSetOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_Handler()
        {
            if (cb_setOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_ == null)
                cb_setOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_));
            return cb_setOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_;
        }

        /// <summary>
        /// Runs when Java invokes the camera-idle setter on a map whose C# class overrides it.
        /// </summary>
        static void n_SetOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject gives back a C# object implementing IOnCameraIdleListener for the Java
            // listener handle, or null for a Java null.
            IOnCameraIdleListener listener = Java.Lang.Object.GetObject<IOnCameraIdleListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnCameraIdleListener(listener);
        }

        /// <summary>
        /// This wrapper keeps no C# field holding p0. Once the call ends, only the Java map's own
        /// reference holds on to the listener's Java side.
        /// </summary>
        [Register("setOnCameraIdleListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraIdleListener;)V", "GetSetOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_Handler")]
        public virtual unsafe void SetOnCameraIdleListener(IOnCameraIdleListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Needs the listener to be a Java.Lang.Object; the cast throws for any other
                // implementation of the interface.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnCameraIdleListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraIdleListener;)V", this, args);
            }
            finally
            {
                // Keeps the listener's peer alive through the JNI call, because args holds only
                // its raw handle.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cache for the camera-move-canceled handler. Each listener setter has its own cb_ field,
        /// so the delegates never share state.
        /// </summary>
        static Delegate GetSetOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_Handler()
        {
            if (cb_setOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_ == null)
                cb_setOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_));
            return cb_setOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_;
        }

        /// <summary>
        /// Borrowed handles, as in every n_ method here: DoNotTransfer leaves their release to the
        /// Java caller.
        /// </summary>
        static void n_SetOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnCameraMoveCanceledListener listener = Java.Lang.Object.GetObject<IOnCameraMoveCanceledListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual setter, so C# overrides see listeners set from Java as well as
            // from C#.
            map.SetOnCameraMoveCanceledListener(listener);
        }

        /// <summary>
        /// Overridable like the other listener setters; its connector points at the getter just
        /// above.
        /// </summary>
        [Register("setOnCameraMoveCanceledListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraMoveCanceledListener;)V", "GetSetOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_Handler")]
        public virtual unsafe void SetOnCameraMoveCanceledListener(IOnCameraMoveCanceledListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null listener becomes IntPtr.Zero and reaches Java as null.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnCameraMoveCanceledListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraMoveCanceledListener;)V", this, args);
            }
            finally
            {
                // The same keep-alive guard as the other reference setters.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Lazily creates and caches the delegate for the camera-move listener setter.
        /// </summary>
        static Delegate GetSetOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_Handler()
        {
            if (cb_setOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_ == null)
                cb_setOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_));
            return cb_setOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_;
        }

        /// <summary>
        /// Java's entry into a C# override of SetOnCameraMoveListener.
        /// </summary>
        static void n_SetOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java null comes back as null here, so clearing the listener from Java is forwarded
            // as null.
            IOnCameraMoveListener listener = Java.Lang.Object.GetObject<IOnCameraMoveListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnCameraMoveListener(listener);
        }

        /// <summary>
        /// One reference argument and no result, matching the signature in Register.
        /// </summary>
        [Register("setOnCameraMoveListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraMoveListener;)V", "GetSetOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_Handler")]
        public virtual unsafe void SetOnCameraMoveListener(IOnCameraMoveListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The interface-to-Object cast is the only conversion, and it throws for
                // implementations that are not Java peers.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnCameraMoveListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraMoveListener;)V", this, args);
            }
            finally
            {
                // Runs after the Java call even if that call threw.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the camera-move-started handler; it is built once and returned
        /// unchanged afterwards.
        /// </summary>
        static Delegate GetSetOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_Handler()
        {
            if (cb_setOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_ == null)
                cb_setOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_));
            return cb_setOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_;
        }

        /// <summary>
        /// Resolves the map and the listener peers, then forwards to the virtual setter.
        /// </summary>
        static void n_SetOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnCameraMoveStartedListener listener = Java.Lang.Object.GetObject<IOnCameraMoveStartedListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnCameraMoveStartedListener(listener);
        }

        /// <summary>
        /// Overridable; a C# override is reached from Java through the handler getter named in the
        /// connector string.
        /// </summary>
        [Register("setOnCameraMoveStartedListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraMoveStartedListener;)V", "GetSetOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_Handler")]
        public virtual unsafe void SetOnCameraMoveStartedListener(IOnCameraMoveStartedListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Passes the listener's Java handle, or a Java null when p0 is null.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnCameraMoveStartedListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCameraMoveStartedListener;)V", this, args);
            }
            finally
            {
                // Keeps p0 from being finalized while Java is still reading its handle.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the circle-click listener setter.
        /// </summary>
        static Delegate GetSetOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_Handler()
        {
            if (cb_setOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_ == null)
                cb_setOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_));
            return cb_setOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_;
        }

        /// <summary>
        /// Entry from Java for overrides of SetOnCircleClickListener. The argument handle may be
        /// zero.
        /// </summary>
        static void n_SetOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnCircleClickListener listener = Java.Lang.Object.GetObject<IOnCircleClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnCircleClickListener(listener);
        }

        /// <summary>
        /// Circle clicks follow the same pattern as the camera listeners: a reference handle in, no
        /// result.
        /// </summary>
        [Register("setOnCircleClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCircleClickListener;)V", "GetSetOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_Handler")]
        public virtual unsafe void SetOnCircleClickListener(IOnCircleClickListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The cast requires a Java.Lang.Object-derived listener.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnCircleClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnCircleClickListener;)V", this, args);
            }
            finally
            {
                // Keep-alive guard for the circle-click listener.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the ground-overlay-click listener setter.
        /// </summary>
        static Delegate GetSetOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_Handler()
        {
            if (cb_setOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_ == null)
                cb_setOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_));
            return cb_setOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_;
        }

        /// <summary>
        /// Converts the borrowed Java handles into C# peers without taking ownership of them.
        /// </summary>
        static void n_SetOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnGroundOverlayClickListener listener = Java.Lang.Object.GetObject<IOnGroundOverlayClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnGroundOverlayClickListener(listener);
        }

        /// <summary>
        /// Sets the ground-overlay click listener through Java's virtual method of the same name
        /// and signature.
        /// </summary>
        [Register("setOnGroundOverlayClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnGroundOverlayClickListener;)V", "GetSetOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_Handler")]
        public virtual unsafe void SetOnGroundOverlayClickListener(IOnGroundOverlayClickListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Null is sent as a Java null; otherwise the peer's handle is sent.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnGroundOverlayClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnGroundOverlayClickListener;)V", this, args);
            }
            finally
            {
                // Holds the listener alive until the Java call is done.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the indoor-state-change listener setter.
        /// </summary>
        static Delegate GetSetOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_Handler()
        {
            if (cb_setOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_ == null)
                cb_setOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_));
            return cb_setOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_;
        }

        /// <summary>
        /// Entry from Java for a C# override of the indoor-state listener setter.
        /// </summary>
        static void n_SetOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnIndoorStateChangeListener listener = Java.Lang.Object.GetObject<IOnIndoorStateChangeListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnIndoorStateChangeListener(listener);
        }

        /// <summary>
        /// One listener argument and void result, like the others in this group.
        /// </summary>
        [Register("setOnIndoorStateChangeListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnIndoorStateChangeListener;)V", "GetSetOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_Handler")]
        public virtual unsafe void SetOnIndoorStateChangeListener(IOnIndoorStateChangeListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Same null-or-handle conversion, and the same cast rule.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnIndoorStateChangeListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnIndoorStateChangeListener;)V", this, args);
            }
            finally
            {
                // Keeps the indoor listener's peer reachable during the call.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the info-window-click listener setter.
        /// </summary>
        static Delegate GetSetOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_Handler()
        {
            if (cb_setOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_ == null)
                cb_setOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_));
            return cb_setOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_;
        }

        /// <summary>
        /// Java's path into a C# override of SetOnInfoWindowClickListener.
        /// </summary>
        static void n_SetOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnInfoWindowClickListener listener = Java.Lang.Object.GetObject<IOnInfoWindowClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnInfoWindowClickListener(listener);
        }

        /// <summary>
        /// Sets the info-window click listener on the Java map.
        /// </summary>
        [Register("setOnInfoWindowClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowClickListener;)V", "GetSetOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_Handler")]
        public virtual unsafe void SetOnInfoWindowClickListener(IOnInfoWindowClickListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Null becomes a Java null; any other listener must be a Java.Lang.Object.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnInfoWindowClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowClickListener;)V", this, args);
            }
            finally
            {
                // Keeps the click listener alive until Java returns.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Delegate cache for the info-window-close listener setter.
        /// </summary>
        static Delegate GetSetOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_Handler()
        {
            if (cb_setOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_ == null)
                cb_setOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_));
            return cb_setOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_;
        }

        /// <summary>
        /// Resolves the borrowed handles, then calls the virtual close-listener setter.
        /// </summary>
        static void n_SetOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IOnInfoWindowCloseListener listener = Java.Lang.Object.GetObject<IOnInfoWindowCloseListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            map.SetOnInfoWindowCloseListener(listener);
        }

        /// <summary>
        /// Sets the info-window close listener through the Java method named in the key.
        /// </summary>
        [Register("setOnInfoWindowCloseListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowCloseListener;)V", "GetSetOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_Handler")]
        public virtual unsafe void SetOnInfoWindowCloseListener(IOnInfoWindowCloseListener p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Same conversion of the listener to a handle or to a Java null.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnInfoWindowCloseListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowCloseListener;)V", this, args);
            }
            finally
            {
                // Keep-alive guard for the close listener.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Builds the long-click handler delegate on first use and caches it for every later
        /// request.
        /// </summary>
        static Delegate GetSetOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_Handler()
        {
            // Created only while the field is still null; later calls reuse the same delegate.
            if (cb_setOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_ == null)
                cb_setOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_));
            return cb_setOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_;
        }

        /// <summary>
        /// Java's entry for a C# override of the info-window long-click listener setter.
        /// </summary>
        static void n_SetOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Gets the C# peer for the Java map from the borrowed handle.
            GalvorioMap map = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Gives back a C# listener for the Java object, or null when Java passed null.
            IOnInfoWindowLongClickListener listener = Java.Lang.Object.GetObject<IOnInfoWindowLongClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual C# setter, so any override receives the listener.
            map.SetOnInfoWindowLongClickListener(listener);
        }
    }
}
