/*
 * Bridges map and marker listener callbacks between Java and managed code for the map class, in
 * both directions. Each Implementor is a managed object with its own Java peer: Java calls its
 * listener method, and it raises its public Handler delegate with the stored sender and a new
 * event-args object. Each Invoker wraps a Java object that already implements a listener
 * interface. It checks that object's type, holds a global reference to its class, and forwards
 * managed calls to Java through cached JNI method IDs. Its static n_ methods are the entry points
 * Java reaches; they look up the managed peer and call the interface method, and the marker-click
 * pair carries a boolean result back to Java.
 */
using Galvorio.Torrelio.Maps.Model;

using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Galvorio.Torrelio.Maps
{
	public partial class GalvorioMap
	{
		/// <summary>
		/// Java-side peer for the info-window long-click listener; each instance owns a Java object
		/// of the registered name, and Java's callbacks on it arrive at OnInfoWindowLongClick.
		/// </summary>
		[Android.Runtime.Register ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnInfoWindowLongClickListenerImplementor")]
		internal sealed class IOnInfoWindowLongClickListenerImplementor : Java.Lang.Object, IOnInfoWindowLongClickListener
		{
			/// <summary>
			/// Sender passed with every raised event; set once in the constructor and not changed
			/// afterwards.
			/// </summary>
			object sender;

			/// <summary>
			/// Public multicast delegate that subscribers combine into; null means nobody is
			/// listening.
			/// </summary>
			public System.EventHandler<InfoWindowLongClickEventArgs> Handler;

			/// <summary>
			/// Peer creation runs in two phases. StartCreateInstance makes the Java object for the
			/// no-argument constructor signature and hands its local reference to the base, which
			/// takes it over (TransferLocalRef). FinishCreateInstance then completes construction
			/// once Handle is set.
			/// </summary>
			public IOnInfoWindowLongClickListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnInfoWindowLongClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnInfoWindowLongClick (Marker p0)
			{
                // Copying the field first means a subscriber removed on another thread between the
                // check and the call cannot cause a NullReferenceException.
                var handler = Handler;
                // With no handler the callback is dropped silently; otherwise one new args object
                // wraps the marker exactly as received from Java.
                if (handler != null) handler(sender, new InfoWindowLongClickEventArgs (p0));
			}

			/// <summary>
			/// True when no delegate is attached; value itself must not be null, since its Handler
			/// field is read directly.
			/// </summary>
			internal static bool __IsEmpty (IOnInfoWindowLongClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Managed wrapper around a Java object that implements the map-click listener;
		/// DoNotGenerateAcw means no Java peer class is produced for this type.
		/// </summary>
		[Android.Runtime.Register ("com/galvorio/torrelio/maps/GalvorioMap$OnMapClickListener", DoNotGenerateAcw = true)]
		internal class IOnMapClickListenerInvoker : Java.Lang.Object, IOnMapClickListener
		{
			/// <summary>
			/// Global reference to the wrapped object's runtime class, used for method-ID lookups
			/// and returned as ThresholdClass; released in Dispose.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Shared across all instances and filled lazily by the matching Get...Handler method.
			/// </summary>
			static System.Delegate cb_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_;
			/// <summary>
			/// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_;

			/// <summary>
			/// Handle of the Java interface type itself, taken from the peer members and used by
			/// Validate for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the wrapped object's actual class rather than the interface type.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnMapClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnMapClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle of the wrong Java type throws
			/// InvalidCastException naming its class before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvorio.torrelio.maps.GalvorioMap.OnMapClickListener'.");
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once: the field is zeroed afterwards, so
			/// a second Dispose skips the delete, while base cleanup still runs every time.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class arrives as a local reference and is promoted to a global one so it stays
			/// valid beyond the current JNI frame; the local is deleted at once so it does not
			/// occupy the local-reference table.
			/// </summary>
			public IOnMapClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Builds the native-callable delegate on first request and keeps it in a static field,
			/// so later calls return the same instance and it stays reachable while held.
			/// </summary>
			static System.Delegate GetOnMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_Handler ()
			{
				if (cb_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_ == null)
					cb_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_));
				return cb_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_;
			}

			/// <summary>
			/// Entry point Java reaches: it finds the managed object for native__this and wraps the
			/// LatLng argument, taking ownership of neither Java reference, then dispatches through
			/// the interface.
			/// </summary>
			static void n_OnMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IOnMapClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMapClick (p0);
			}

			/// <summary>
			/// Calls onMapClick on the wrapped Java object; the method ID is looked up by name and
			/// JNI signature on first use and reused afterwards.
			/// </summary>
			public unsafe void OnMapClick (LatLng p0)
			{
				if (id_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_ == IntPtr.Zero)
					id_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_ = JNIEnv.GetMethodID (class_ref, "onMapClick", "(Lcom/galvorio/torrelio/maps/model/LatLng;)V");
				// One JNI argument slot on the stack; a null LatLng is sent as a zero handle,
				// which Java receives as null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onMapClick_Lcom_galvorio_torrelio_maps_model_LatLng_, __args);
			}

			/// <summary>
			/// Peer-member table linking the Java interface name to this type; java_class_ref,
			/// JniPeerMembers and ThresholdType all read from it.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnMapClickListener", typeof (IOnMapClickListenerInvoker));
		}
			
		/// <summary>
		/// Event data for a map click; P0 holds the clicked position exactly as received, which may
		/// be null.
		/// </summary>
		public class MapClickEventArgs : System.EventArgs
		{
			private LatLng p0;

			public MapClickEventArgs(LatLng p0)
			{
				this.p0 = p0;
			}

			public LatLng P0 { get { return p0; } }
		}
		
		/// <summary>
		/// Java peer for map clicks, built and dispatched in the same way as the info-window
		/// long-click implementor.
		/// </summary>
		[Android.Runtime.Register ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnMapClickListenerImplementor")]
		internal sealed class IOnMapClickListenerImplementor : Java.Lang.Object, IOnMapClickListener
		{
			object sender;

			public System.EventHandler<MapClickEventArgs> Handler;

			public IOnMapClickListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnMapClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnMapClick (LatLng p0)
			{
                // Local copy guards against the delegate being cleared between the test and the
                // call.
                var handler = Handler;
                if (handler != null) handler(sender, new MapClickEventArgs (p0));
			}

			internal static bool __IsEmpty (IOnMapClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
			
		/// <summary>
		/// Wraps a Java map-loaded callback object; its single method takes no arguments, so no
		/// argument array is built.
		/// </summary>
		[Android.Runtime.Register ("com/galvorio/torrelio/maps/GalvorioMap$OnMapLoadedCallback", DoNotGenerateAcw = true)]
		internal class IOnMapLoadedCallbackInvoker : Java.Lang.Object, IOnMapLoadedCallback
		{
			/// <summary>
			/// Same roles as in the map-click invoker: a global class reference, a shared native
			/// delegate and a per-instance method ID.
			/// </summary>
			IntPtr class_ref;
			static System.Delegate cb_onMapLoaded;
			IntPtr id_onMapLoaded;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnMapLoadedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnMapLoadedCallback> (handle, transfer);
			}

			/// <summary>
			/// Type check done before the base constructor runs; a mismatching Java object throws
			/// InvalidCastException.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvorio.torrelio.maps.GalvorioMap.OnMapLoadedCallback'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference and frees the temporary local one.
			/// </summary>
			public IOnMapLoadedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static System.Delegate GetOnMapLoadedHandler ()
			{
				if (cb_onMapLoaded == null)
					cb_onMapLoaded = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_OnMapLoaded));
				return cb_onMapLoaded;
			}

			/// <summary>
			/// Resolves the managed peer without taking the reference and calls OnMapLoaded on it
			/// in one step.
			/// </summary>
			static void n_OnMapLoaded (IntPtr jnienv, IntPtr native__this)
			{
				Java.Lang.Object.GetObject<IOnMapLoadedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnMapLoaded ();
			}

			/// <summary>
			/// Looks up onMapLoaded with signature ()V only once, then calls it with no arguments.
			/// </summary>
			public void OnMapLoaded ()
			{
				if (id_onMapLoaded == IntPtr.Zero)
					id_onMapLoaded = JNIEnv.GetMethodID (class_ref, "onMapLoaded", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onMapLoaded);
			}

			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnMapLoadedCallback", typeof (IOnMapLoadedCallbackInvoker));
		}

		/// <summary>
		/// Wrapper for a Java map long-click listener; it mirrors the map-click invoker apart from
		/// the Java method name.
		/// </summary>
		[Android.Runtime.Register ("com/galvorio/torrelio/maps/GalvorioMap$OnMapLongClickListener", DoNotGenerateAcw = true)]
		internal class IOnMapLongClickListenerInvoker : Java.Lang.Object, IOnMapLongClickListener
		{
			IntPtr class_ref;
			static System.Delegate cb_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_;
			IntPtr id_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnMapLongClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnMapLongClickListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects any handle whose Java object does not implement the long-click interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvorio.torrelio.maps.GalvorioMap.OnMapLongClickListener'.");
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deletion keeps repeated Dispose calls from freeing the
			/// global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMapLongClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static System.Delegate GetOnMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_Handler ()
			{
				if (cb_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_ == null)
					cb_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_));
				return cb_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_;
			}

			/// <summary>
			/// Java entry point: maps both native handles to managed objects without transferring
			/// ownership, then dispatches OnMapLongClick.
			/// </summary>
			static void n_OnMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IOnMapLongClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMapLongClick (p0);
			}

			/// <summary>
			/// The method ID is fetched lazily, and a null position travels as a zero handle.
			/// </summary>
			public unsafe void OnMapLongClick (LatLng p0)
			{
				if (id_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_ == IntPtr.Zero)
					id_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_ = JNIEnv.GetMethodID (class_ref, "onMapLongClick", "(Lcom/galvorio/torrelio/maps/model/LatLng;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onMapLongClick_Lcom_galvorio_torrelio_maps_model_LatLng_, __args);
			}

			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnMapLongClickListener", typeof (IOnMapLongClickListenerInvoker));
		}
			
		/// <summary>
		/// Event data for a long click; P0 holds the LatLng as received.
		/// </summary>
		public class MapLongClickEventArgs : System.EventArgs
		{
			private LatLng p0;

			public MapLongClickEventArgs(LatLng p0)
			{
				this.p0 = p0;
			}

			public LatLng P0 { get { return p0; } }
		}
		
		/// <summary>
		/// Java peer for long clicks, created in two phases like the other implementors.
		/// </summary>
		[Android.Runtime.Register ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnMapLongClickListenerImplementor")]
		internal sealed class IOnMapLongClickListenerImplementor : Java.Lang.Object, IOnMapLongClickListener
		{
			object sender;

			public System.EventHandler<MapLongClickEventArgs> Handler;

			public IOnMapLongClickListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnMapLongClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnMapLongClick (LatLng p0)
			{
                // Snapshot of Handler, so a concurrent unsubscribe cannot null it mid-call.
                var handler = Handler;
                if (handler != null) handler(sender, new MapLongClickEventArgs (p0));
			}

			internal static bool __IsEmpty (IOnMapLongClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Wrapper for a Java marker-click listener; unlike the others its method returns a
		/// boolean, marked by the trailing Z in the JNI signature.
		/// </summary>
		[Android.Runtime.Register ("com/galvorio/torrelio/maps/GalvorioMap$OnMarkerClickListener", DoNotGenerateAcw = true)]
		internal class IOnMarkerClickListenerInvoker : Java.Lang.Object, IOnMarkerClickListener
		{
			IntPtr class_ref;
			static System.Delegate cb_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_;
			IntPtr id_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed object for a handle, applying the given ownership rule.
			/// </summary>
			public static IOnMarkerClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnMarkerClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvorio.torrelio.maps.GalvorioMap.OnMarkerClickListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMarkerClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// This delegate type differs from those of the void callbacks because the native
			/// function must hand a boolean back to Java.
			/// </summary>
			static System.Delegate GetOnMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_Handler ()
			{
				if (cb_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_ == null)
					cb_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_));
				return cb_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_;
			}

			/// <summary>
			/// Passes the managed listener's answer straight back to the Java caller.
			/// </summary>
			static bool n_OnMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IOnMarkerClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnMarkerClick (p0);
			}

			/// <summary>
			/// Calls onMarkerClick through CallBooleanMethod and returns Java's result; a null
			/// marker is passed as a zero handle.
			/// </summary>
			public unsafe bool OnMarkerClick (Marker p0)
			{
				if (id_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_ == IntPtr.Zero)
					id_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_ = JNIEnv.GetMethodID (class_ref, "onMarkerClick", "(Lcom/galvorio/torrelio/maps/model/Marker;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onMarkerClick_Lcom_galvorio_torrelio_maps_model_Marker_, __args);
			}

			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/GalvorioMap$OnMarkerClickListener", typeof (IOnMarkerClickListenerInvoker));
		}
			
		/// <summary>
		/// Carries the clicked marker and a settable Handled flag; whatever Handled holds after the
		/// handlers run becomes the listener's return value.
		/// </summary>
		public class MarkerClickEventArgs : System.EventArgs
		{
			private bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			private Marker p0;

			/// <summary>
			/// handled sets the starting flag; the implementor passes true, so a handler must set
			/// Handled to false to report the click as unhandled.
			/// </summary>
			public MarkerClickEventArgs(bool handled, Marker p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			public Marker P0 { get { return p0; } }
		}
		
		[Android.Runtime.Register ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnMarkerClickListenerImplementor")]
		internal sealed class IOnMarkerClickListenerImplementor : Java.Lang.Object, IOnMarkerClickListener
		{
			object sender;

			public System.EventHandler<MarkerClickEventArgs> Handler;

			public IOnMarkerClickListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/maps/GalvorioMap_OnMarkerClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Returns false without building args when no one is subscribed. Otherwise all
			/// combined handlers share one args object, so the last assignment to Handled decides:
			/// if the first handler sets false and the second sets true, Java gets true, but if the
			/// second leaves it alone, Java gets false.
			/// </summary>
			public bool OnMarkerClick (Marker p0)
			{
				var __h = Handler;
				if (__h == null)
					return false;

				var ea = new MarkerClickEventArgs (true, p0);
				__h (sender, ea);
				return ea.Handled;
			}

			internal static bool __IsEmpty (IOnMarkerClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
			
		[Android.Runtime.Register ("com/galvorio/torrelio/maps/GalvorioMap$OnMarkerDragListener", DoNotGenerateAcw = true)]
		internal partial class IOnMarkerDragListenerInvoker : Java.Lang.Object, IOnMarkerDragListener
		{
			/// <summary>
			/// The marker-drag wrapper keeps one delegate cache and one method-ID cache for each of
			/// its three Java methods: drag, drag end and drag start.
			/// </summary>
			IntPtr class_ref;
			static System.Delegate cb_onMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_;
			IntPtr id_onMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_;
			static System.Delegate cb_onMarkerDragEnd_Lcom_galvorio_torrelio_maps_model_Marker_;
			IntPtr id_onMarkerDragEnd_Lcom_galvorio_torrelio_maps_model_Marker_;
			static System.Delegate cb_onMarkerDragStart_Lcom_galvorio_torrelio_maps_model_Marker_;
			IntPtr id_onMarkerDragStart_Lcom_galvorio_torrelio_maps_model_Marker_;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IOnMarkerDragListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnMarkerDragListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvorio.torrelio.maps.GalvorioMap.OnMarkerDragListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Same class-reference setup as the other invokers; this one global reference serves
			/// all three method lookups.
			/// </summary>
			public IOnMarkerDragListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Lazily creates and caches the native-callable delegate for the drag callback,
			/// returning the same instance on later calls.
			/// </summary>
			static System.Delegate GetOnMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_Handler ()
			{
				if (cb_onMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_ == null)
					cb_onMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_));
				return cb_onMarkerDrag_Lcom_galvorio_torrelio_maps_model_Marker_;
			}
		}
	}
}
