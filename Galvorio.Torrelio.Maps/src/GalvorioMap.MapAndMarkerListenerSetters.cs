/*
 * Connects C# to the Java map methods that set listeners and callbacks, set padding, toggle the
 * watermark and take snapshots, and carries Java calls of those methods back to C# overrides. Each
 * public virtual method copies its arguments into a stack-allocated JNI argument array and calls
 * the Java method through _members, using a "name.signature" key that must match the JNI
 * descriptor in its Register attribute. Going the other way, each static Get...Handler creates on
 * first use a delegate to the matching static n_ method and caches it in a cb_ field. The n_
 * method turns the raw JNI handles into managed wrappers and calls the public virtual method, so a
 * C# override receives the call. The third Register argument must name that handler exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Maps {
	public partial class GalvorioMap : global::Java.Lang.Object {

		/// <summary>
		/// The descriptor "(L...;)V" is the JNI form of one argument of the nested Java listener
		/// type with a void return. The same text, after "setOnInfoWindowLongClickListener.", must
		/// appear in the key passed to InvokeVirtualVoidMethod, or the lookup targets a different
		/// method.
		/// </summary>
		[Register ("setOnInfoWindowLongClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowLongClickListener;)V", "GetSetOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_Handler")]
		public virtual unsafe void SetOnInfoWindowLongClickListener (GalvorioMap.IOnInfoWindowLongClickListener p0)
		{
			// The try block exists so that the finally block's GC.KeepAlive still runs when the
			// Java call throws.
			try {
				// One slot for the single listener argument; stack memory is released when the
				// method returns, so there is nothing to free by hand.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, which Java sees as null. Any other
				// listener must be a Java.Lang.Object: a plain C# class that only implements the
				// interface throws InvalidCastException here, before any Java code runs.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key is the Java method name, a dot, then the descriptor from the Register
				// attribute; this call is what reaches the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnInfoWindowLongClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnInfoWindowLongClickListener;)V", this, __args);
			} finally {
				// p0 is kept reachable until the Java call has returned. Without this, the wrapper
				// could be collected right after its Handle is read, while Java is still using
				// that reference.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetOnMapClickListener. It hands out the
		/// delegate that lets a Java call of setOnMapClickListener run C# code. Holding the
		/// delegate in a static field also keeps it from being collected while Java can still call
		/// it.
		/// </summary>
		static Delegate GetSetOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_Handler ()
		{
			// Only the first call creates the delegate. A second call finds the field set and
			// returns the same instance.
			if (cb_setOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_ == null)
				cb_setOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_);
			// The same cached delegate is returned every time after the first call.
			return cb_setOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_;
		}

		/// <summary>
		/// Entry point for calls arriving from Java. jnienv is the JNI environment, native__this is
		/// the Java map object and native_p0 is the listener, all passed as raw handles.
		/// </summary>
		static void n_SetOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer means the wrapper does not take ownership of the incoming reference;
			// the Java caller still owns it.
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is wrapped as the C# interface type so it can be passed to the
			// managed setter.
			GalvorioMap.IOnMapClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMapClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a C# subclass that overrides SetOnMapClickListener receives the
			// call from Java.
			__this.SetOnMapClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-object "(L...;)V" descriptor as the info-window setter, here for the
		/// map-click listener type.
		/// </summary>
		[Register ("setOnMapClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMapClickListener;)V", "GetSetOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_Handler")]
		public virtual unsafe void SetOnMapClickListener (GalvorioMap.IOnMapClickListener p0)
		{
			try {
				// One argument slot, released automatically on return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null. A listener that is not a Java.Lang.Object fails the
				// cast here with InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key repeats the Register name and descriptor joined by a dot.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMapClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMapClickListener;)V", this, __args);
			} finally {
				// Keeps the listener's wrapper alive until after the Java call returns, even when
				// the call throws.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnMapLoadedCallback, built the same way: the delegate is created once,
		/// cached in its own cb_ field, and returned on every later call.
		/// </summary>
		static Delegate GetSetOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_Handler ()
		{
			// Each handler checks only its own cb_ field, so this callback's delegate is created
			// independently of the click listeners' delegates.
			if (cb_setOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_ == null)
				cb_setOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_);
			return cb_setOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_;
		}

		/// <summary>
		/// Receives the raw JNI environment, map handle and callback handle from Java.
		/// </summary>
		static void n_SetOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps the map without taking ownership of the Java reference.
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnMapLoadedCallback p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMapLoadedCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so an override of SetOnMapLoadedCallback in a C# subclass
			// runs.
			__this.SetOnMapLoadedCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for one argument of the Java OnMapLoadedCallback type with a void return; it
		/// must match the key passed to InvokeVirtualVoidMethod below.
		/// </summary>
		[Register ("setOnMapLoadedCallback", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMapLoadedCallback;)V", "GetSetOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_Handler")]
		public virtual unsafe void SetOnMapLoadedCallback (GalvorioMap.IOnMapLoadedCallback p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null; otherwise the callback's Java handle is
				// sent.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMapLoadedCallback.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMapLoadedCallback;)V", this, __args);
			} finally {
				// Keeps the callback reachable for the whole Java call.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnMapLongClickListener, with the same lazy creation and caching as the
		/// other handlers.
		/// </summary>
		static Delegate GetSetOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_Handler ()
		{
			if (cb_setOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_ == null)
				cb_setOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_);
			return cb_setOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_;
		}

		/// <summary>
		/// Java-to-C# path for the long-click setter: the map and listener handles are wrapped,
		/// then the public method is called.
		/// </summary>
		static void n_SetOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnMapLongClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMapLongClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches a C# override, if there is one.
			__this.SetOnMapLongClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI descriptor names the nested OnMapLongClickListener type.
		/// </summary>
		[Register ("setOnMapLongClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMapLongClickListener;)V", "GetSetOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_Handler")]
		public virtual unsafe void SetOnMapLongClickListener (GalvorioMap.IOnMapLongClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Any listener other than null must be a Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMapLongClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMapLongClickListener;)V", this, __args);
			} finally {
				// Without this, the listener wrapper could be finalized while Java still holds the
				// reference just passed to it.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnMarkerClickListener; its cb_ field holds the one delegate created for
		/// it.
		/// </summary>
		static Delegate GetSetOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_Handler ()
		{
			if (cb_setOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_ == null)
				cb_setOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_);
			return cb_setOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_;
		}

		/// <summary>
		/// Called from Java with raw handles; neither wrapper created below takes ownership of
		/// them.
		/// </summary>
		static void n_SetOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnMarkerClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMarkerClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the wrapped listener to the virtual setter, so a C# override receives it.
			__this.SetOnMarkerClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Register connects the Java name and descriptor to the connector declared just above.
		/// </summary>
		[Register ("setOnMarkerClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMarkerClickListener;)V", "GetSetOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_Handler")]
		public virtual unsafe void SetOnMarkerClickListener (GalvorioMap.IOnMarkerClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null marshals as a Java null; a non-null listener contributes its Handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMarkerClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMarkerClickListener;)V", this, __args);
			} finally {
				// Keeps the marker-click listener alive until the Java call completes.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnMarkerDragListener, with the same create-once-then-return pattern.
		/// </summary>
		static Delegate GetSetOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_Handler ()
		{
			if (cb_setOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_ == null)
				cb_setOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_);
			return cb_setOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_;
		}

		/// <summary>
		/// Java-to-C# entry for the marker-drag setter.
		/// </summary>
		static void n_SetOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnMarkerDragListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMarkerDragListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A C# override of SetOnMarkerDragListener runs here through virtual dispatch.
			__this.SetOnMarkerDragListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for one OnMarkerDragListener argument with a void return.
		/// </summary>
		[Register ("setOnMarkerDragListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMarkerDragListener;)V", "GetSetOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_Handler")]
		public virtual unsafe void SetOnMarkerDragListener (GalvorioMap.IOnMarkerDragListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMarkerDragListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMarkerDragListener;)V", this, __args);
			} finally {
				// Keeps the drag listener reachable during the Java call.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnMyLocationButtonClickListener; its delegate is created on first
		/// request and cached.
		/// </summary>
		static Delegate GetSetOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_Handler ()
		{
			if (cb_setOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_ == null)
				cb_setOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_);
			return cb_setOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_;
		}

		/// <summary>
		/// Wraps the Java map and listener handles without taking ownership, then forwards the
		/// call.
		/// </summary>
		static void n_SetOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnMyLocationButtonClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMyLocationButtonClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnMyLocationButtonClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The key string below must match this name and descriptor exactly.
		/// </summary>
		[Register ("setOnMyLocationButtonClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMyLocationButtonClickListener;)V", "GetSetOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_Handler")]
		public virtual unsafe void SetOnMyLocationButtonClickListener (GalvorioMap.IOnMyLocationButtonClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A listener that is not a Java.Lang.Object throws InvalidCastException here,
				// before Java is called.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMyLocationButtonClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMyLocationButtonClickListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnMyLocationClickListener, cached in its own cb_ field.
		/// </summary>
		static Delegate GetSetOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_Handler ()
		{
			if (cb_setOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_ == null)
				cb_setOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_);
			return cb_setOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_;
		}

		/// <summary>
		/// Entry point from Java for the my-location click setter.
		/// </summary>
		static void n_SetOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnMyLocationClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnMyLocationClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnMyLocationClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for one OnMyLocationClickListener argument with a void return.
		/// </summary>
		[Register ("setOnMyLocationClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMyLocationClickListener;)V", "GetSetOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_Handler")]
		public virtual unsafe void SetOnMyLocationClickListener (GalvorioMap.IOnMyLocationClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnMyLocationClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnMyLocationClickListener;)V", this, __args);
			} finally {
				// Keeps the listener alive for the whole Java call.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnPoiClickListener, following the same lazy-cache pattern.
		/// </summary>
		static Delegate GetSetOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_Handler ()
		{
			if (cb_setOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_ == null)
				cb_setOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_);
			return cb_setOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_;
		}

		/// <summary>
		/// Wraps the incoming handles and calls the virtual setter, so an override runs.
		/// </summary>
		static void n_SetOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnPoiClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnPoiClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPoiClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Register ties the Java setOnPoiClickListener to this method and to the connector above.
		/// </summary>
		[Register ("setOnPoiClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnPoiClickListener;)V", "GetSetOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_Handler")]
		public virtual unsafe void SetOnPoiClickListener (GalvorioMap.IOnPoiClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPoiClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnPoiClickListener;)V", this, __args);
			} finally {
				// Keeps the listener's wrapper alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnPolygonClickListener; the delegate is created once and then reused.
		/// </summary>
		static Delegate GetSetOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_Handler ()
		{
			if (cb_setOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_ == null)
				cb_setOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_);
			return cb_setOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_;
		}

		/// <summary>
		/// Java-to-C# path for the polygon-click setter.
		/// </summary>
		static void n_SetOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnPolygonClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnPolygonClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPolygonClickListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for one OnPolygonClickListener argument with a void return.
		/// </summary>
		[Register ("setOnPolygonClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnPolygonClickListener;)V", "GetSetOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_Handler")]
		public virtual unsafe void SetOnPolygonClickListener (GalvorioMap.IOnPolygonClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPolygonClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnPolygonClickListener;)V", this, __args);
			} finally {
				// Keeps the polygon listener reachable during the call.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnPolylineClickListener, cached like the others.
		/// </summary>
		static Delegate GetSetOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_Handler ()
		{
			if (cb_setOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_ == null)
				cb_setOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_);
			return cb_setOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_;
		}

		/// <summary>
		/// Wraps the Java handles and forwards them to the virtual setter.
		/// </summary>
		static void n_SetOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.IOnPolylineClickListener p0 = global::Java.Lang.Object.GetObject<GalvorioMap.IOnPolylineClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPolylineClickListener (p0);
		}
#pragma warning restore 0169

		[Register ("setOnPolylineClickListener", "(Lcom/galvorio/torrelio/maps/GalvorioMap$OnPolylineClickListener;)V", "GetSetOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_Handler")]
		public virtual unsafe void SetOnPolylineClickListener (GalvorioMap.IOnPolylineClickListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPolylineClickListener.(Lcom/galvorio/torrelio/maps/GalvorioMap$OnPolylineClickListener;)V", this, __args);
			} finally {
				// Keeps the polyline listener alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setPadding. Its delegate type differs from the listener handlers' because
		/// n_SetPadding_IIII takes four ints instead of one object handle.
		/// </summary>
		static Delegate GetSetPadding_IIIIHandler ()
		{
			if (cb_setPadding_IIII == null)
				cb_setPadding_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_SetPadding_IIII);
			return cb_setPadding_IIII;
		}

		/// <summary>
		/// The ints arrive as plain values, so unlike the listener paths there is nothing to wrap
		/// except the map itself.
		/// </summary>
		static void n_SetPadding_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the four values on in the same order, so an override sees exactly what Java
			// sent.
			__this.SetPadding (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(IIII)V" is the JNI descriptor for four int arguments and a void return.
		/// </summary>
		[Register ("setPadding", "(IIII)V", "GetSetPadding_IIIIHandler")]
		public virtual unsafe void SetPadding (int p0, int p1, int p2, int p3)
		{
			// Four slots, one per int. There is no try/finally here because no managed object's
			// handle is passed that would need to be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Slot order sets Java argument order. For SetPadding(10, 20, 30, 40), slot 0 holds 10
			// and slot 3 holds 40, and Java receives them as its first through fourth arguments.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPadding.(IIII)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setWatermarkEnabled, created once and then cached.
		/// </summary>
		static Delegate GetSetWatermarkEnabled_ZHandler ()
		{
			if (cb_setWatermarkEnabled_Z == null)
				cb_setWatermarkEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWatermarkEnabled_Z);
			return cb_setWatermarkEnabled_Z;
		}

		/// <summary>
		/// The boolean arrives as a value and is passed straight on.
		/// </summary>
		static void n_SetWatermarkEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetWatermarkEnabled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(Z)V" is the JNI descriptor for one boolean argument and a void return.
		/// </summary>
		[Register ("setWatermarkEnabled", "(Z)V", "GetSetWatermarkEnabled_ZHandler")]
		public virtual unsafe void SetWatermarkEnabled (bool p0)
		{
			// A single value slot; as with SetPadding, there is no object reference to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setWatermarkEnabled.(Z)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the one-argument snapshot method, created once and then cached.
		/// </summary>
		static Delegate GetSnapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Handler ()
		{
			if (cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_ == null)
				cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_);
			return cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_;
		}

		/// <summary>
		/// Java-to-C# entry for snapshot: wraps the map and callback handles, then calls the
		/// virtual method.
		/// </summary>
		static void n_Snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GalvorioMap __this = global::Java.Lang.Object.GetObject<GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			GalvorioMap.ISnapshotReadyCallback p0 = global::Java.Lang.Object.GetObject<GalvorioMap.ISnapshotReadyCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Snapshot (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for one SnapshotReadyCallback argument with a void return.
		/// </summary>
		[Register ("snapshot", "(Lcom/galvorio/torrelio/maps/GalvorioMap$SnapshotReadyCallback;)V", "GetSnapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Handler")]
		public virtual unsafe void Snapshot (GalvorioMap.ISnapshotReadyCallback p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null; a callback that is not a
				// Java.Lang.Object fails the cast here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("snapshot.(Lcom/galvorio/torrelio/maps/GalvorioMap$SnapshotReadyCallback;)V", this, __args);
			} finally {
				// Keeps the callback reachable until the Java snapshot call returns.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the snapshot overload whose name also carries an android.graphics.Bitmap
		/// argument. It follows the same lazy caching, but with its own cb_ field and a different
		/// delegate type from the one-argument handlers.
		/// </summary>
		static Delegate GetSnapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_Handler ()
		{
			// This overload's delegate is created on first request only, independently of the
			// one-argument snapshot delegate.
			if (cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_ == null)
				cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_);
			return cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_;
		}
#pragma warning restore 0169
	}
}
