/*
 * Bridges map listener callbacks between Java and .NET for info-window close, click and
 * long-click, indoor state changes, and ground overlay clicks. Implementor classes are Java
 * objects built through StartCreateInstance and FinishCreateInstance; when Java calls their
 * listener method, they raise a managed EventHandler with a stored sender and a new EventArgs
 * wrapping the Java argument. Invoker classes run the other way: they wrap an existing Java object
 * that implements a listener interface, so managed code can call it, looking up each method ID on
 * first use and calling it through JNI. Each Invoker also builds and caches delegates over static
 * n_ methods, which turn raw JNI handles into managed objects and then call the interface method
 * on the receiver. __IsEmpty tells whether an Implementor has any subscribers left.
 */
using System;
using Android.Runtime;

namespace Galvorio.Torrelio.Maps
{
    /// <java-name>
    /// com/galvorio/torrelio/maps/GalvorioMap
    /// </java-name>
    public partial class GalvorioMap : global::Java.Lang.Object
    {

        /// <summary>
        /// Event data for an info-window close: holds the marker Java passed, stored as given with
        /// no null check and exposed read-only through P0.
        /// </summary>
        public class InfoWindowCloseEventArgs : global::System.EventArgs
        {
            public InfoWindowCloseEventArgs(global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                this.p0 = p0;
            }
            global::Galvorio.Torrelio.Maps.Model.Marker p0;
            /// <summary>
            /// Read-only; the marker is fixed when the constructor runs and cannot be replaced
            /// afterwards.
            /// </summary>
            public global::Galvorio.Torrelio.Maps.Model.Marker P0
            {
                get
                {
                    return this.p0;
                }
            }
        }
        /// <summary>
        /// Java-visible listener registered under the Java class name in the attribute; Java calls
        /// OnInfoWindowClose on it, and that call becomes a Handler invocation on the managed side.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/galvorio/torrelio/maps/GalvorioMap_OnInfoWindowCloseListenerImplementor")]
        internal sealed class IOnInfoWindowCloseListenerImplementor : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener
        {
            /// <summary>
            /// Passed as the sender argument of every Handler call; set once in the constructor and
            /// never changed.
            /// </summary>
            global::System.Object sender;
            /// <summary>
            /// Construction has two phases: StartCreateInstance allocates the Java object for the
            /// no-argument "()V" constructor and hands this peer the local reference
            /// (TransferLocalRef, so the peer owns it), then FinishCreateInstance runs that
            /// constructor against this peer's Handle.
            /// </summary>
            public IOnInfoWindowCloseListenerImplementor(
                    global::System.Object sender)
                : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/galvorio/torrelio/maps/GalvorioMap_OnInfoWindowCloseListenerImplementor", "()V"),
                    global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                // The sender is recorded only after the Java side is finished, so any Handler call
                // sees whatever object the creator passed, including null.
                this.sender = sender;
            }

            /// <summary>
            /// Multicast delegate that subscribers add to with += and leave with -=; null means
            /// there are no subscribers, which is the state __IsEmpty checks.
            /// </summary>
            public global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowCloseEventArgs> Handler;

            /// <summary>
            /// Called from Java when an info window closes. Handler is copied into a local first,
            /// so if another thread removes the last subscriber between the null check and the
            /// call, the invocation uses the copy and does not hit a null delegate.
            /// </summary>
            public void OnInfoWindowClose(global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowCloseEventArgs> __h = Handler;
                if (__h != null)
                    __h(sender, new global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowCloseEventArgs(p0));
            }
            /// <summary>
            /// Returns true once Handler is null, meaning every subscriber has been removed; the
            /// argument must not be null, or reading Handler throws.
            /// </summary>
            internal static bool __IsEmpty(global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Managed wrapper around a Java object that implements OnInfoWindowCloseListener;
        /// DoNotGenerateAcw means no Java callable wrapper is produced for this type, so it only
        /// binds to the existing Java interface.
        /// </summary>
        [global::Android.Runtime.Register("com/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowCloseListener", DoNotGenerateAcw = true)]
        internal class IOnInfoWindowCloseListenerInvoker : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener
        {
            /// <summary>
            /// JNI metadata for the interface, shared by all instances of this invoker and keyed by
            /// the Java interface name.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowCloseListener", typeof (global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerInvoker));

            /// <summary>
            /// Handle of the interface class itself; Validate uses it to check that a wrapped
            /// object really implements the interface.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Hands the shared interface metadata to the Java.Lang.Object base, which uses it for
            /// member lookups.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the runtime class of the wrapped object captured in the constructor, not the
            /// interface class, so base-class lookups work on the concrete class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// The managed type recorded in the shared metadata, here the invoker type itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class. This instance owns it: the
            /// constructor creates it, OnInfoWindowClose resolves method IDs against it, and
            /// Dispose deletes it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer for a handle, typed as the listener interface; the
            /// ownership flag decides whether the caller's reference is transferred. It hides the
            /// base GetObject through `new`.
            /// </summary>
            public static new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the base-constructor call, before any field is set, so an object that
            /// does not implement the interface is rejected with an InvalidCastException naming
            /// both its actual Java class and the expected interface; a valid handle comes back
            /// unchanged.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.maps.GalvorioMap.OnInfoWindowCloseListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference and then zeroes it, so a second Dispose skips the
            /// delete instead of freeing the same reference twice; the base then releases the
            /// object handle itself.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
            /// <summary>
            /// After Validate and the base wrapper succeed, gets the object's class as a local
            /// reference, promotes it to a global reference so it stays valid beyond the current
            /// JNI frame, and frees the local one so it does not stay in the thread's local
            /// reference table.
            /// </summary>
            public IOnInfoWindowCloseListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }


            /// <summary>
            /// Static cache for the native-callback delegate, shared by every instance and filled
            /// on the first request.
            /// </summary>
            static Delegate cb_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_;
#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate over n_OnInfoWindowClose only on the first call and returns the
            /// cached one after that. The cast picks a delegate type that matches n_'s signature
            /// (environment, receiver, one object argument, void result) before
            /// JNINativeWrapper.CreateDelegate wraps it.
            /// </summary>
            static Delegate GetOnInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_Handler ()
            {
                if (cb_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_ == null)
                    cb_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_);
                return cb_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_;
            }

            /// <summary>
            /// Entry point for a Java-side call. It maps the receiver handle to its managed
            /// listener and the marker handle to a managed Marker, both with DoNotTransfer so Java
            /// keeps ownership of the references, then calls OnInfoWindowClose. For an Implementor
            /// receiver this raises Handler; for an Invoker it calls back into Java.
            /// </summary>
            static void n_OnInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Galvorio.Torrelio.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.Marker> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnInfoWindowClose (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onInfoWindowClose, cached per instance; zero means it has not been
            /// looked up yet.
            /// </summary>
            IntPtr id_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_;
            /// <summary>
            /// Looks up onInfoWindowClose on class_ref on the first call and reuses the ID after
            /// that. It puts the marker's handle into a one-slot stack-allocated JValue array,
            /// sending a null Java reference when p0 is null, and calls the void method on the
            /// wrapped object.
            /// </summary>
            public unsafe void OnInfoWindowClose (global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                if (id_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_ == IntPtr.Zero)
                    id_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onInfoWindowClose", "(Lcom/galvorio/torrelio/maps/model/Marker;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod  (base.Handle, id_onInfoWindowClose_Lcom_galvorio_torrelio_maps_model_Marker_, __args);
            }

        }

        /// <summary>
        /// Event data for an info-window click; like the close arguments, it stores the marker
        /// exactly as given and exposes it read-only through P0.
        /// </summary>
        public class InfoWindowClickEventArgs : global::System.EventArgs
        {
            public InfoWindowClickEventArgs(global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                this.p0 = p0;
            }
            global::Galvorio.Torrelio.Maps.Model.Marker p0;
            public global::Galvorio.Torrelio.Maps.Model.Marker P0
            {
                get
                {
                    return this.p0;
                }
            }
        }
        /// <summary>
        /// Java-visible click listener: a Java call to OnInfoWindowClick becomes a Handler
        /// invocation carrying the stored sender.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/galvorio/torrelio/maps/GalvorioMap_OnInfoWindowClickListenerImplementor")]
        internal sealed class IOnInfoWindowClickListenerImplementor : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener
        {
            /// <summary>
            /// Sender forwarded to every click subscriber; fixed when the constructor runs.
            /// </summary>
            global::System.Object sender;
            /// <summary>
            /// Creates the Java peer in two phases, with the no-argument constructor and this
            /// object owning the local reference, and then stores the sender.
            /// </summary>
            public IOnInfoWindowClickListenerImplementor(
                    global::System.Object sender)
                : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/galvorio/torrelio/maps/GalvorioMap_OnInfoWindowClickListenerImplementor", "()V"),
                    global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Click subscribers; null when none remain.
            /// </summary>
            public global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowClickEventArgs> Handler;

            /// <summary>
            /// Uses a local copy of Handler for the check and the call, and creates new
            /// InfoWindowClickEventArgs on every click; with no subscribers the click is dropped
            /// silently.
            /// </summary>
            public void OnInfoWindowClick(global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowClickEventArgs> __h = Handler;
                if (__h != null)
                    __h(sender, new global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowClickEventArgs(p0));
            }
            /// <summary>
            /// True when no click subscriber remains; throws if given null.
            /// </summary>
            internal static bool __IsEmpty(global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Wraps a Java OnInfoWindowClickListener so managed code can call it; it binds to the
        /// existing interface and no Java class is generated for it.
        /// </summary>
        [global::Android.Runtime.Register("com/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowClickListener", DoNotGenerateAcw = true)]
        internal class IOnInfoWindowClickListenerInvoker : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener
        {
            /// <summary>
            /// Per-type interface metadata shared by all click invokers.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowClickListener", typeof (global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerInvoker));

            /// <summary>
            /// Interface class handle, used only by Validate's IsInstanceOf check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Concrete class of the wrapped object, resolved once in the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Owned global reference to the wrapped object's class; it stays valid until Dispose
            /// and is used for GetMethodID.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Typed peer lookup for a click-listener handle, following the given ownership rule.
            /// </summary>
            public static new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener> (handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException before the base constructor takes the handle if the
            /// object is not an OnInfoWindowClickListener; otherwise passes the handle through.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.maps.GalvorioMap.OnInfoWindowClickListener"));
                return handle;
            }

            /// <summary>
            /// Frees the class reference once, with zeroing to guard against a repeated Dispose,
            /// then lets the base release the object.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
            /// <summary>
            /// Keeps a global class reference and drops the temporary local one, so the class stays
            /// usable across later JNI calls.
            /// </summary>
            public IOnInfoWindowClickListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }


            /// <summary>
            /// Cached callback delegate for onInfoWindowClick, shared by all instances.
            /// </summary>
            static Delegate cb_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_;
#pragma warning disable 0169
            /// <summary>
            /// Creates the delegate the first time it is asked for and returns the cached one after
            /// that; the argument shape matches n_OnInfoWindowClick.
            /// </summary>
            static Delegate GetOnInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_Handler ()
            {
                if (cb_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_ == null)
                    cb_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_);
                return cb_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_;
            }

            /// <summary>
            /// Resolves the receiver and marker handles to managed objects without taking
            /// ownership, then dispatches OnInfoWindowClick on the receiver.
            /// </summary>
            static void n_OnInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Galvorio.Torrelio.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.Marker> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnInfoWindowClick (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID cache; zero until the first managed call.
            /// </summary>
            IntPtr id_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_;
            /// <summary>
            /// Same path as the close call: resolves the ID once, sends the marker's handle (or a
            /// null reference) in one stack-allocated slot, and calls the void Java method.
            /// </summary>
            public unsafe void OnInfoWindowClick (global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                if (id_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_ == IntPtr.Zero)
                    id_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onInfoWindowClick", "(Lcom/galvorio/torrelio/maps/model/Marker;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod  (base.Handle, id_onInfoWindowClick_Lcom_galvorio_torrelio_maps_model_Marker_, __args);
            }

        }

        /// <summary>
        /// <para>This interface defines functions for interacting with map indoor states.</para>
        /// </summary>
        /// <java-name>
        /// com/galvorio/torrelio/maps/GalvorioMap$OnIndoorStateChangeListener
        /// </java-name>
        [global::Android.Runtime.Register("com/galvorio/torrelio/maps/GalvorioMap$OnIndoorStateChangeListener", DoNotGenerateAcw = true)]
        internal class IOnIndoorStateChangeListenerInvoker : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener
        {
            /// <summary>
            /// Metadata for the indoor-state interface, shared by every instance of this invoker.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnIndoorStateChangeListener", typeof (global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerInvoker));

            /// <summary>
            /// Interface class handle used to check instances in Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the wrapped object's concrete class, taken from the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global class reference owned by this instance; both indoor methods resolve their IDs
            /// against it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed indoor-state listener peer for a handle, using the given
            /// ownership rule.
            /// </summary>
            public static new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener> (handle, transfer);
            }

            /// <summary>
            /// Rejects objects that do not implement OnIndoorStateChangeListener before the base
            /// constructor stores the handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.maps.GalvorioMap.OnIndoorStateChangeListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class reference at most once, then the object handle through the base.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
            /// <summary>
            /// Captures the object's class as a global reference and frees the local one that
            /// GetObjectClass returned.
            /// </summary>
            public IOnIndoorStateChangeListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }


            /// <summary>
            /// Cached delegate for the no-argument building-focused callback.
            /// </summary>
            static Delegate cb_onIndoorBuildingFocused;
#pragma warning disable 0169
            /// <summary>
            /// The no-argument shape here (environment and receiver only, void result) differs from
            /// the one-argument shape used for level activation.
            /// </summary>
            static Delegate GetOnIndoorBuildingFocusedHandler ()
            {
                if (cb_onIndoorBuildingFocused == null)
                    cb_onIndoorBuildingFocused = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnIndoorBuildingFocused);
                return cb_onIndoorBuildingFocused;
            }

            /// <summary>
            /// Resolves only the receiver, because Java passes no arguments, and calls
            /// OnIndoorBuildingFocused on it.
            /// </summary>
            static void n_OnIndoorBuildingFocused (IntPtr jnienv, IntPtr native__this)
            {
                global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnIndoorBuildingFocused ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onIndoorBuildingFocused; zero until first use.
            /// </summary>
            IntPtr id_onIndoorBuildingFocused;
            /// <summary>
            /// Has no argument array and no unsafe block: after the one-time ID lookup with
            /// signature "()V", it calls the Java method on the wrapped object directly.
            /// </summary>
            public void OnIndoorBuildingFocused ()
            {
                if (id_onIndoorBuildingFocused == IntPtr.Zero)
                    id_onIndoorBuildingFocused = JNIEnv.GetMethodID (class_ref, "onIndoorBuildingFocused", "()V");
                JNIEnv.CallVoidMethod  (base.Handle, id_onIndoorBuildingFocused);
            }

            /// <summary>
            /// Cached delegate for the level-activated callback, which takes one building argument.
            /// </summary>
            static Delegate cb_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_;
#pragma warning disable 0169
            /// <summary>
            /// Built on the first request over n_OnIndoorLevelActivated and then reused by every
            /// instance.
            /// </summary>
            static Delegate GetOnIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_Handler ()
            {
                if (cb_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_ == null)
                    cb_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_);
                return cb_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_;
            }

            /// <summary>
            /// Converts the receiver and building handles to managed objects without taking
            /// ownership, then calls OnIndoorLevelActivated.
            /// </summary>
            static void n_OnIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Galvorio.Torrelio.Maps.Model.IndoorBuilding p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.IndoorBuilding> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnIndoorLevelActivated (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache for the onIndoorLevelActivated method ID.
            /// </summary>
            IntPtr id_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_;
            /// <summary>
            /// Resolves the ID on the first call, puts the building's handle (or a null reference
            /// when p0 is null) into a one-slot stack array, and calls the void Java method.
            /// </summary>
            public unsafe void OnIndoorLevelActivated (global::Galvorio.Torrelio.Maps.Model.IndoorBuilding p0)
            {
                if (id_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_ == IntPtr.Zero)
                    id_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_ = JNIEnv.GetMethodID (class_ref, "onIndoorLevelActivated", "(Lcom/galvorio/torrelio/maps/model/IndoorBuilding;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod  (base.Handle, id_onIndoorLevelActivated_Lcom_galvorio_torrelio_maps_model_IndoorBuilding_, __args);
            }

        }

        /// <summary>
        /// Event data for level activation: holds the IndoorBuilding Java passed, read-only through
        /// P0.
        /// </summary>
        public class IndoorLevelActivatedEventArgs : global::System.EventArgs
        {
            public IndoorLevelActivatedEventArgs(global::Galvorio.Torrelio.Maps.Model.IndoorBuilding p0)
            {
                this.p0 = p0;
            }
            global::Galvorio.Torrelio.Maps.Model.IndoorBuilding p0;
            public global::Galvorio.Torrelio.Maps.Model.IndoorBuilding P0
            {
                get
                {
                    return this.p0;
                }
            }
        }
        /// <summary>
        /// One Java-visible object serves both indoor callbacks, each backed by its own managed
        /// delegate field, so the two events can have subscribers independently.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/galvorio/torrelio/maps/GalvorioMap_OnIndoorStateChangeListenerImplementor")]
        internal sealed class IOnIndoorStateChangeListenerImplementor : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener
        {
            /// <summary>
            /// Sender passed to both indoor handlers.
            /// </summary>
            global::System.Object sender;
            /// <summary>
            /// Same two-phase Java construction as the other implementors, followed by recording
            /// the sender.
            /// </summary>
            public IOnIndoorStateChangeListenerImplementor(
                    global::System.Object sender)
                : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/galvorio/torrelio/maps/GalvorioMap_OnIndoorStateChangeListenerImplementor", "()V"),
                    global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Subscribers to building-focus changes; null when there are none.
            /// </summary>
            public global::System.EventHandler OnIndoorBuildingFocusedHandler;

            /// <summary>
            /// Java passes no data here, so each call raises the handler with a new, empty
            /// EventArgs.
            /// </summary>
            public void OnIndoorBuildingFocused()
            {
                global::System.EventHandler __h = OnIndoorBuildingFocusedHandler;
                if (__h != null)
                    __h(sender, new global::System.EventArgs());
            }

            /// <summary>
            /// Subscribers to level activation; independent of the building-focus handler.
            /// </summary>
            public global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IndoorLevelActivatedEventArgs> OnIndoorLevelActivatedHandler;

            /// <summary>
            /// Wraps the building in new IndoorLevelActivatedEventArgs on each call, but only when
            /// at least one subscriber exists.
            /// </summary>
            public void OnIndoorLevelActivated(global::Galvorio.Torrelio.Maps.Model.IndoorBuilding p0)
            {
                global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IndoorLevelActivatedEventArgs> __h = OnIndoorLevelActivatedHandler;
                if (__h != null)
                    __h(sender, new global::Galvorio.Torrelio.Maps.GalvorioMap.IndoorLevelActivatedEventArgs(p0));
            }
            /// <summary>
            /// Empty only when both handlers are null: with one level-activated subscriber and no
            /// focus subscriber, the result is false.
            /// </summary>
            internal static bool __IsEmpty(global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor value)
            {
                return value.OnIndoorBuildingFocusedHandler == null && value.OnIndoorLevelActivatedHandler == null;
            }
        }

        internal sealed partial class IOnGroundOverlayClickListenerImplementor : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListener
        {
            /// <summary>
            /// Creates the Java peer for ground overlay clicks in two phases and records the sender
            /// for later Handler calls.
            /// </summary>
            public IOnGroundOverlayClickListenerImplementor(
                    global::System.Object sender)
                : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/galvorio/torrelio/maps/GalvorioMap_OnGroundOverlayClickListenerImplementor", "()V"),
                    global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Called from Java on a ground overlay click; it copies Handler, and if there is a
            /// subscriber, raises it with the sender and a GroundOverlayClickEventArgs wrapping the
            /// overlay.
            /// </summary>
            public void OnGroundOverlayClick(global::Galvorio.Torrelio.Maps.Model.GroundOverlay p0)
            {
                global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.GroundOverlayClickEventArgs> __h = Handler;
                if (__h != null)
                    __h(sender, new global::Galvorio.Torrelio.Maps.GalvorioMap.GroundOverlayClickEventArgs(p0));
            }
            /// <summary>
            /// True when the overlay-click Handler has no subscribers; throws if given null.
            /// </summary>
            internal static bool __IsEmpty(global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Wraps a Java OnInfoWindowLongClickListener for managed callers; it binds to the existing
        /// interface and no Java class is generated for it.
        /// </summary>
        [global::Android.Runtime.Register("com/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowLongClickListener", DoNotGenerateAcw = true)]
        internal class IOnInfoWindowLongClickListenerInvoker : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener
        {
            /// <summary>
            /// Interface metadata shared by all long-click invokers.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowLongClickListener", typeof (global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListenerInvoker));

            /// <summary>
            /// Interface class handle checked against in Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Concrete class of the wrapped object, held in class_ref.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Owned global class reference: created in the constructor, used for the long-click
            /// method lookup, deleted in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the long-click listener peer for a handle under the given ownership rule.
            /// </summary>
            public static new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener> (handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException naming the actual class if the object is not a
            /// long-click listener; otherwise returns the handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.maps.GalvorioMap.OnInfoWindowLongClickListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class reference once and clears it, then defers to the base for the
            /// object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
            /// <summary>
            /// Keeps the object's class as a global reference and frees the temporary local one.
            /// </summary>
            public IOnInfoWindowLongClickListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }


            /// <summary>
            /// Static cache for the long-click callback delegate.
            /// </summary>
            static Delegate cb_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_;
#pragma warning disable 0169
            /// <summary>
            /// Creates the delegate over n_OnInfoWindowLongClick on the first call and returns it
            /// unchanged after that.
            /// </summary>
            static Delegate GetOnInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_Handler ()
            {
                if (cb_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_ == null)
                    cb_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_);
                return cb_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_;
            }

            /// <summary>
            /// Maps the receiver and marker handles to managed objects without taking ownership,
            /// then calls OnInfoWindowLongClick on the receiver.
            /// </summary>
            static void n_OnInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::Galvorio.Torrelio.Maps.Model.Marker p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.Marker> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnInfoWindowLongClick (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Long-click method ID, cached per instance after the first call.
            /// </summary>
            IntPtr id_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_;
            /// <summary>
            /// Resolves onInfoWindowLongClick once, sends the marker's handle (or a null reference)
            /// in a one-slot stack array, and calls the void Java method on the wrapped object.
            /// </summary>
            public unsafe void OnInfoWindowLongClick (global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                if (id_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_ == IntPtr.Zero)
                    id_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onInfoWindowLongClick", "(Lcom/galvorio/torrelio/maps/model/Marker;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod  (base.Handle, id_onInfoWindowLongClick_Lcom_galvorio_torrelio_maps_model_Marker_, __args);
            }

        }

        /// <summary>
        /// Event data for an info-window long click: the marker as Java passed it, read-only
        /// through P0.
        /// </summary>
        public class InfoWindowLongClickEventArgs : global::System.EventArgs
        {
            public InfoWindowLongClickEventArgs(global::Galvorio.Torrelio.Maps.Model.Marker p0)
            {
                this.p0 = p0;
            }
            global::Galvorio.Torrelio.Maps.Model.Marker p0;
            public global::Galvorio.Torrelio.Maps.Model.Marker P0
            {
                get
                {
                    return this.p0;
                }
            }
        }
    }
}
