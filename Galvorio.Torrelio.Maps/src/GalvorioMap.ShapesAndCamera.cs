/*
 * Bridges map operations between .NET and a Java map object over JNI. Each operation pairs a
 * public virtual method that calls the Java method with a static n_ callback, through which Java
 * reaches a managed override. A Get...Handler method builds and caches the delegate for that
 * callback. Outbound calls put argument handles in a stack-allocated array, invoke the Java method
 * by its "name.signature" key through _members, and wrap any returned Java object in its managed
 * peer. Inbound callbacks recover the map and argument peers from raw handles, call the virtual
 * method and pass any result back as a local handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Galvorio.Torrelio.Maps.Model;

namespace Galvorio.Torrelio.Maps
{
    public partial class GalvorioMap
    {
        /// <summary>
        /// Entry point for Java calls to addMarker: it turns the raw JNI pointers into managed
        /// objects, runs AddMarker (which a managed subclass may override) and returns the
        /// resulting Marker to Java as a handle.
        /// </summary>
        private static IntPtr n_AddMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer is used because the Java caller owns these references for the length
            // of the call, so the lookup finds or creates a peer without taking over or deleting
            // the reference.
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            MarkerOptions p0 = Java.Lang.Object.GetObject<MarkerOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the marker's Java object,
            // which becomes the return value of the Java-side call.
            return JNIEnv.ToLocalJniHandle(__this.AddMarker(p0));
        }

        /// <summary>
        /// The three strings are the Java method name, its JNI signature (one MarkerOptions
        /// argument, Marker result) and the name of the static method that supplies the callback
        /// delegate when a subclass overrides this method.
        /// </summary>
        [Register("addMarker", "(Lcom/galvorio/torrelio/maps/model/MarkerOptions;)Lcom/galvorio/torrelio/maps/model/Marker;", "GetAddMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_Handler")]
        public virtual unsafe Marker AddMarker(MarkerOptions p0)
        {
            try
            {
                // The one-slot argument block lives on the stack, so a call costs no heap
                // allocation, and it only has to outlive the synchronous Java call below.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null options object is sent as a zero handle, which JNI passes to Java as
                // null.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The key joins the Java name and JNI signature with a dot, and it must match the
                // Java method exactly or the method lookup fails when this line runs.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("addMarker.(Lcom/galvorio/torrelio/maps/model/MarkerOptions;)Lcom/galvorio/torrelio/maps/model/Marker;", this, args);
                // TransferLocalRef lets the lookup take over the local reference returned by the
                // call, so it is not left behind. If the Java object already has a managed peer,
                // that peer is returned, and a Java null comes back as null.
                return Java.Lang.Object.GetObject<Marker>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeping p0 reachable until the Java call has returned stops a collection during
                // the call from finalizing the wrapper and releasing the handle still held in
                // args[0]; being in finally, this also covers a Java exception.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// The delegate is built on the first request and stored in a static field, so later
        /// registrations reuse it. CreateDelegate wraps n_AddPolygon so that a managed exception
        /// thrown inside it is handed back to Java instead of unwinding through the JNI frame.
        /// </summary>
        private static System.Delegate GetAddPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_Handler()
        {
            if (cb_addPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_ == null)
                cb_addPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_AddPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_));
            return cb_addPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_;
        }

        /// <summary>
        /// Follows the same steps as the marker callback: the map and PolygonOptions peers are
        /// found without taking ownership, and the returned Polygon goes back as a new local
        /// handle.
        /// </summary>
        private static IntPtr n_AddPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            PolygonOptions p0 = Java.Lang.Object.GetObject<PolygonOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.AddPolygon(p0));
        }

        [Register("addPolygon", "(Lcom/galvorio/torrelio/maps/model/PolygonOptions;)Lcom/galvorio/torrelio/maps/model/Polygon;", "GetAddPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_Handler")]
        public virtual unsafe Polygon AddPolygon(PolygonOptions p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The signature string names PolygonOptions in and Polygon out, and it must agree
                // with the Register attribute above, since both refer to the same Java method.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("addPolygon.(Lcom/galvorio/torrelio/maps/model/PolygonOptions;)Lcom/galvorio/torrelio/maps/model/Polygon;", this, args);
                return Java.Lang.Object.GetObject<Polygon>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Caches the polyline callback delegate in its own static field, separate from the polygon
        /// and marker ones, since each Java method is registered with its own delegate.
        /// </summary>
        private static System.Delegate GetAddPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_Handler()
        {
            if (cb_addPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_ == null)
                cb_addPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_AddPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_));
            return cb_addPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_;
        }

        /// <summary>
        /// The PolylineOptions handle may be zero when Java passes null; the lookup then yields
        /// null, and AddPolyline receives that null.
        /// </summary>
        private static IntPtr n_AddPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            PolylineOptions p0 = Java.Lang.Object.GetObject<PolylineOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.AddPolyline(p0));
        }

        [Register("addPolyline", "(Lcom/galvorio/torrelio/maps/model/PolylineOptions;)Lcom/galvorio/torrelio/maps/model/Polyline;", "GetAddPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_Handler")]
        public virtual unsafe Polyline AddPolyline(PolylineOptions p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("addPolyline.(Lcom/galvorio/torrelio/maps/model/PolylineOptions;)Lcom/galvorio/torrelio/maps/model/Polyline;", this, args);
                // The returned reference is wrapped as Polyline and adopted by the wrapper. The
                // caller gets the peer object, not the raw reference.
                return Java.Lang.Object.GetObject<Polyline>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Same lazy build-and-cache step as the other handlers, here for the callback behind
        /// addTileOverlay.
        /// </summary>
        private static System.Delegate GetAddTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_Handler()
        {
            if (cb_addTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_ == null)
                cb_addTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_AddTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_));
            return cb_addTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_;
        }

        /// <summary>
        /// Tile overlays take the same route as markers and shapes: the options come in as a
        /// handle, and the created TileOverlay leaves as a new local handle.
        /// </summary>
        private static IntPtr n_AddTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            TileOverlayOptions p0 = Java.Lang.Object.GetObject<TileOverlayOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.AddTileOverlay(p0));
        }

        [Register("addTileOverlay", "(Lcom/galvorio/torrelio/maps/model/TileOverlayOptions;)Lcom/galvorio/torrelio/maps/model/TileOverlay;", "GetAddTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_Handler")]
        public virtual unsafe TileOverlay AddTileOverlay(TileOverlayOptions p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("addTileOverlay.(Lcom/galvorio/torrelio/maps/model/TileOverlayOptions;)Lcom/galvorio/torrelio/maps/model/TileOverlay;", this, args);
                // As with the other add methods, the wrapper created here owns the local reference
                // that came back from Java.
                return Java.Lang.Object.GetObject<TileOverlay>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Unlike the add handlers, this delegate wraps a callback that returns nothing, matching
        /// the void Java method.
        /// </summary>
        private static System.Delegate GetAnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Handler()
        {
            if (cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ == null)
                cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_AnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_));
            return cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_;
        }

        /// <summary>
        /// Nothing is returned to Java. If the override throws, the exception reaches Java through
        /// the wrapper that CreateDelegate put around this method.
        /// </summary>
        private static void n_AnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CameraUpdate p0 = Java.Lang.Object.GetObject<CameraUpdate>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AnimateCamera(p0);
        }

        /// <summary>
        /// Three animateCamera overloads share one Java name and differ only in JNI signature. Each
        /// has its own handler getter and cached delegate, and the signature string is what tells
        /// them apart.
        /// </summary>
        [Register("animateCamera", "(Lcom/galvorio/torrelio/maps/CameraUpdate;)V", "GetAnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Handler")]
        public virtual unsafe void AnimateCamera(CameraUpdate p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The void variant of the invoke call is used because the signature ends in V, so
                // there is no result to wrap.
                _members.InstanceMethods.InvokeVirtualVoidMethod("animateCamera.(Lcom/galvorio/torrelio/maps/CameraUpdate;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Handler for the two-argument overload that also takes a completion callback, cached in
        /// its own field so it never collides with the one-argument overload.
        /// </summary>
        private static System.Delegate GetAnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_Handler()
        {
            if (cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_ == null)
                cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_AnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_));
            return cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_;
        }

        private static void n_AnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CameraUpdate p0 = Java.Lang.Object.GetObject<CameraUpdate>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The callback is looked up through the ICancelableCallback interface, so Java can
            // pass any object the runtime can present through that interface; a zero handle yields
            // null.
            ICancelableCallback p1 = Java.Lang.Object.GetObject<ICancelableCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.AnimateCamera(p0, p1);
        }

        [Register("animateCamera", "(Lcom/galvorio/torrelio/maps/CameraUpdate;Lcom/galvorio/torrelio/maps/GalvorioMap$CancelableCallback;)V", "GetAnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_Handler")]
        public virtual unsafe void AnimateCamera(CameraUpdate p0, ICancelableCallback p1)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // An interface reference has no Handle member, so the callback is cast to
                // Java.Lang.Object first. An implementation that does not derive from
                // Java.Lang.Object makes this cast throw InvalidCastException before Java is
                // called.
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("animateCamera.(Lcom/galvorio/torrelio/maps/CameraUpdate;Lcom/galvorio/torrelio/maps/GalvorioMap$CancelableCallback;)V", this, args);
            }
            finally
            {
                // Both reference arguments stay reachable until Java returns, because args holds
                // only their raw handles.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        private static System.Delegate GetAnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_Handler()
        {
            if (cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_ == null)
                cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIL_V(n_AnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_));
            return cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_;
        }

        /// <summary>
        /// The int arrives as a plain JNI int and is passed through unchanged. Only the two object
        /// handles need turning into peers.
        /// </summary>
        private static void n_AnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CameraUpdate p0 = Java.Lang.Object.GetObject<CameraUpdate>(native_p0, JniHandleOwnership.DoNotTransfer);
            ICancelableCallback p2 = Java.Lang.Object.GetObject<ICancelableCallback>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AnimateCamera(p0, p1, p2);
        }

        [Register("animateCamera", "(Lcom/galvorio/torrelio/maps/CameraUpdate;ILcom/galvorio/torrelio/maps/GalvorioMap$CancelableCallback;)V", "GetAnimateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_Handler")]
        public virtual unsafe void AnimateCamera(CameraUpdate p0, int p1, ICancelableCallback p2)
        {
            try
            {
                // The slots follow the JNI signature order (CameraUpdate, int, callback); swapping
                // any two would hand Java values of the wrong type.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The int is copied into its slot by value, so it has no handle to manage.
                args[1] = new JniArgumentValue(p1);
                args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("animateCamera.(Lcom/galvorio/torrelio/maps/CameraUpdate;ILcom/galvorio/torrelio/maps/GalvorioMap$CancelableCallback;)V", this, args);
            }
            finally
            {
                // p1 is an int with no Java peer, so only p0 and p2 need GC.KeepAlive.
                GC.KeepAlive(p0);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Builds and caches the delegate for the argument-less clear callback.
        /// </summary>
        private static System.Delegate GetClearHandler()
        {
            if (cb_clear == null)
                cb_clear = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Clear));
            return cb_clear;
        }

        /// <summary>
        /// With no arguments to convert, the peer lookup and the Clear call fit in one expression,
        /// and no result goes back to Java.
        /// </summary>
        private static void n_Clear(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Clear();
        }

        [Register("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear()
        {
            // A null argument pointer is passed because the signature "()V" takes no arguments, so
            // neither try/finally nor KeepAlive is needed.
            _members.InstanceMethods.InvokeVirtualVoidMethod("clear.()V", this, null);
        }

        private static System.Delegate GetMoveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Handler()
        {
            if (cb_moveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ == null)
                cb_moveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_MoveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_));
            return cb_moveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_;
        }

        /// <summary>
        /// Same conversion steps as the one-argument AnimateCamera callback, but it dispatches to
        /// MoveCamera.
        /// </summary>
        private static void n_MoveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            CameraUpdate p0 = Java.Lang.Object.GetObject<CameraUpdate>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MoveCamera(p0);
        }

        [Register("moveCamera", "(Lcom/galvorio/torrelio/maps/CameraUpdate;)V", "GetMoveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Handler")]
        public virtual unsafe void MoveCamera(CameraUpdate p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The only difference from AnimateCamera(CameraUpdate) is the Java method named in
                // the key; argument handling and lifetime rules are identical.
                _members.InstanceMethods.InvokeVirtualVoidMethod("moveCamera.(Lcom/galvorio/torrelio/maps/CameraUpdate;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Handler for the argument-less resetMinMaxZoomPreference callback, cached like the clear
        /// handler.
        /// </summary>
        private static System.Delegate GetResetMinMaxZoomPreferenceHandler()
        {
            if (cb_resetMinMaxZoomPreference == null)
                cb_resetMinMaxZoomPreference = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ResetMinMaxZoomPreference));
            return cb_resetMinMaxZoomPreference;
        }

        private static void n_ResetMinMaxZoomPreference(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResetMinMaxZoomPreference();
        }

        [Register("resetMinMaxZoomPreference", "()V", "GetResetMinMaxZoomPreferenceHandler")]
        public virtual unsafe void ResetMinMaxZoomPreference()
        {
            // No arguments are passed, so the call needs no stack block and no cleanup.
            _members.InstanceMethods.InvokeVirtualVoidMethod("resetMinMaxZoomPreference.()V", this, null);
        }

        private static System.Delegate GetSetContentDescription_Ljava_lang_String_Handler()
        {
            if (cb_setContentDescription_Ljava_lang_String_ == null)
                cb_setContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetContentDescription_Ljava_lang_String_));
            return cb_setContentDescription_Ljava_lang_String_;
        }

        /// <summary>
        /// For string arguments, Java passes a java.lang.String handle rather than a peer, so it is
        /// turned into a .NET string instead of being looked up as an object.
        /// </summary>
        private static void n_SetContentDescription_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string's characters into a new .NET string; DoNotTransfer
            // leaves the caller's reference undeleted.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetContentDescription(p0);
        }

        [Register("setContentDescription", "(Ljava/lang/String;)V", "GetSetContentDescription_Ljava_lang_String_Handler")]
        public virtual unsafe void SetContentDescription(string p0)
        {
            // NewString builds a Java string from p0 and returns a local reference that this
            // method owns and must delete.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // No GC.KeepAlive is needed here, because Java reads the new Java string and never the
            // managed one.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setContentDescription.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Deleting the local reference in finally frees it even if Java throws. Without
                // this, each call would leave one more reference behind until the current JNI
                // frame ends.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        private static System.Delegate GetSetGeoPoliticalView_Ljava_lang_String_Handler()
        {
            if (cb_setGeoPoliticalView_Ljava_lang_String_ == null)
                cb_setGeoPoliticalView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetGeoPoliticalView_Ljava_lang_String_));
            return cb_setGeoPoliticalView_Ljava_lang_String_;
        }

        /// <summary>
        /// Same string-argument callback as SetContentDescription, dispatching to
        /// SetGeoPoliticalView.
        /// </summary>
        private static void n_SetGeoPoliticalView_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetGeoPoliticalView(p0);
        }

        [Register("setGeoPoliticalView", "(Ljava/lang/String;)V", "GetSetGeoPoliticalView_Ljava_lang_String_Handler")]
        public virtual unsafe void SetGeoPoliticalView(string p0)
        {
            // The Java string's local reference is created before the try block, so the finally
            // below always has a value to delete.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGeoPoliticalView.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// This delegate both takes and returns a boolean, matching the "(Z)Z" signature.
        /// </summary>
        private static System.Delegate GetSetIndoorEnabled_ZHandler()
        {
            if (cb_setIndoorEnabled_Z == null)
                cb_setIndoorEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_Z(n_SetIndoorEnabled_Z));
            return cb_setIndoorEnabled_Z;
        }

        /// <summary>
        /// The bool from the managed method goes straight back to Java as a JNI boolean, with no
        /// handle conversion in either direction.
        /// </summary>
        private static bool n_SetIndoorEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            return Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetIndoorEnabled(p0);
        }

        [Register("setIndoorEnabled", "(Z)Z", "GetSetIndoorEnabled_ZHandler")]
        public virtual unsafe bool SetIndoorEnabled(bool p0)
        {
            // No try/finally here, because a bool has no Java peer to keep alive and no reference
            // to delete.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            // The Java method's boolean result is returned to the caller unchanged.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("setIndoorEnabled.(Z)Z", this, args);
        }

        /// <summary>
        /// Builds and caches the delegate for the info window adapter setter callback.
        /// </summary>
        private static System.Delegate GetSetInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_Handler()
        {
            if (cb_setInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_ == null)
                cb_setInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_));
            return cb_setInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_;
        }

        private static void n_SetInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The adapter is looked up through the IInfoWindowAdapter interface, so the managed
            // side receives whatever peer the runtime can present for that Java object.
            IInfoWindowAdapter p0 = Java.Lang.Object.GetObject<IInfoWindowAdapter>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetInfoWindowAdapter(p0);
        }

        [Register("setInfoWindowAdapter", "(Lcom/galvorio/torrelio/maps/GalvorioMap$InfoWindowAdapter;)V", "GetSetInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_Handler")]
        public virtual unsafe void SetInfoWindowAdapter(IInfoWindowAdapter p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Like the cancelable callback, the adapter must be cast to Java.Lang.Object to
                // get its handle; null is sent as a zero handle.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setInfoWindowAdapter.(Lcom/galvorio/torrelio/maps/GalvorioMap$InfoWindowAdapter;)V", this, args);
            }
            finally
            {
                // The adapter is only held alive for the call itself. This method keeps no
                // reference to it once Java returns.
                GC.KeepAlive(p0);
            }
        }

        private static System.Delegate GetSetLanguage_Ljava_lang_String_Handler()
        {
            if (cb_setLanguage_Ljava_lang_String_ == null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLanguage_Ljava_lang_String_));
            return cb_setLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// The language string is copied out of Java before SetLanguage runs, so the override never
        /// touches the JNI reference.
        /// </summary>
        private static void n_SetLanguage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetLanguage(p0);
        }

        [Register("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
        public virtual unsafe void SetLanguage(string p0)
        {
            // The local reference created here is released in the finally below, just as in the
            // other string setters.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setLanguage.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        private static System.Delegate GetSetLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_Handler()
        {
            if (cb_setLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_ == null)
                cb_setLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_));
            return cb_setLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_;
        }

        /// <summary>
        /// Same steps as the other single-object callbacks: the map and LatLngBounds peers are
        /// found without taking ownership, then the virtual setter runs.
        /// </summary>
        private static void n_SetLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            GalvorioMap __this = Java.Lang.Object.GetObject<GalvorioMap>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            LatLngBounds p0 = Java.Lang.Object.GetObject<LatLngBounds>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Nothing is returned to Java, so the call ends once the setter finishes.
            __this.SetLatLngBoundsForCameraTarget(p0);
        }
    }
}
