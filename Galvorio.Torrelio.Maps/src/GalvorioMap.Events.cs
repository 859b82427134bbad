/*
 * Connects a Java map object to C# in two directions: three Java instance methods (snapshot,
 * stopAnimation, useViewLifecycleWhenInFragment) are exposed as virtual C# methods, and Java
 * listener setters are surfaced as C# events. Calls from C# go through _members.InstanceMethods
 * using a name-plus-JNI-signature key, while calls from Java into a C# override enter through the
 * static n_ methods, whose delegates the handler getters build once and cache. Each event keeps a
 * weakly held listener implementor that its add and remove accessors share: adding when no live
 * implementor exists creates one and installs it through the matching SetOn...Listener, and
 * removing the last handler passes null to that setter. IndoorBuildingFocused and
 * IndoorLevelActivated share a single indoor-state implementor and listener slot.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Maps
{
	public partial class GalvorioMap : global::Java.Lang.Object {
		/// <summary>
		/// Entry point Java uses when snapshot is called on an object whose C# type overrides
		/// Snapshot. The three raw handles are wrapped with DoNotTransfer because the JNI
		/// references belong to the caller, and the call then dispatches virtually so the override
		/// runs.
		/// </summary>
		static void n_Snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle here yields a null callback, which Snapshot then passes back to Java
			// as IntPtr.Zero.
			global::Galvorio.Torrelio.Maps.GalvorioMap.ISnapshotReadyCallback p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap.ISnapshotReadyCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Snapshot (p0, p1);
		}

		/// <summary>
		/// The JNI signature takes a SnapshotReadyCallback and a Bitmap and returns void (V). The
		/// third argument names the handler getter the runtime looks up when it binds a C# override
		/// to the Java method.
		/// </summary>
		[Register ("snapshot", "(Lcom/galvorio/torrelio/maps/GalvorioMap$SnapshotReadyCallback;Landroid/graphics/Bitmap;)V", "GetSnapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void Snapshot (global::Galvorio.Torrelio.Maps.GalvorioMap.ISnapshotReadyCallback p0, global::Android.Graphics.Bitmap p1)
		{
			// The key is the Java method name and its signature joined by a dot, and it must match
			// the Register attribute exactly. The member lookup resolves and caches the Java
			// method ID from this string, so a mismatch fails at call time rather than at build
			// time.
			const string __id = "snapshot.(Lcom/galvorio/torrelio/maps/GalvorioMap$SnapshotReadyCallback;Landroid/graphics/Bitmap;)V";
			try {
				// Two argument slots on the stack, one per parameter, so the call allocates
				// nothing on the heap. The buffer is only valid until this method returns, which
				// is long enough because the invoke is synchronous.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null callback is sent as a null Java reference. A non-null p0 must derive from
				// Java.Lang.Object, otherwise this cast throws InvalidCastException before Java is
				// reached.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual invocation means a Java subclass's own snapshot implementation runs, not
				// only the base class method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both managed peers reachable until the Java call has returned. Without
				// this, the GC could collect a peer after its Handle was copied into __args and
				// release the Java reference while Java is still using it.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the marshaling delegate for n_StopAnimation on first use and returns the cached
		/// cb_stopAnimation on every later call, so the wrapper is created once per process rather
		/// than once per registration.
		/// </summary>
		static Delegate GetStopAnimationHandler ()
		{
			// The cast to _JniMarshal_PP_V fixes the native shape: two pointer arguments (env and
			// this) and a void return.
			if (cb_stopAnimation == null)
				cb_stopAnimation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopAnimation);
			return cb_stopAnimation;
		}

		/// <summary>
		/// Java enters here when stopAnimation is invoked on an object whose C# type overrides
		/// StopAnimation. The handle is borrowed (DoNotTransfer), and dispatch goes through the
		/// virtual member so the override runs.
		/// </summary>
		static void n_StopAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopAnimation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ()V means no parameters and no return value. GetStopAnimationHandler is
		/// the getter the runtime calls to obtain the native entry point.
		/// </summary>
		[Register ("stopAnimation", "()V", "GetStopAnimationHandler")]
		public virtual unsafe void StopAnimation ()
		{
			const string __id = "stopAnimation.()V";
			// With no parameters there is no argument buffer, so null is passed instead of a
			// stackalloc array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetStopAnimationHandler, but it uses _JniMarshal_PP_Z because this
		/// Java method returns a boolean (Z).
		/// </summary>
		static Delegate GetUseViewLifecycleWhenInFragmentHandler ()
		{
			if (cb_useViewLifecycleWhenInFragment == null)
				cb_useViewLifecycleWhenInFragment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_UseViewLifecycleWhenInFragment);
			return cb_useViewLifecycleWhenInFragment;
		}

		/// <summary>
		/// Returns the override's bool straight back to Java as the boolean result of
		/// useViewLifecycleWhenInFragment.
		/// </summary>
		static bool n_UseViewLifecycleWhenInFragment (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseViewLifecycleWhenInFragment ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ()Z declares no parameters and a boolean return, which is why the invoke
		/// below uses the Boolean variant.
		/// </summary>
		[Register ("useViewLifecycleWhenInFragment", "()Z", "GetUseViewLifecycleWhenInFragmentHandler")]
		public virtual unsafe bool UseViewLifecycleWhenInFragment ()
		{
			const string __id = "useViewLifecycleWhenInFragment.()Z";
			// Virtual dispatch on the Java side: a Java subclass override decides the result, and
			// otherwise the base implementation does.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// C# view of the Java camera-idle listener. Handlers are stored on a listener implementor
		/// object, not on this class, and weak_implementor_SetOnCameraIdleListener is the only link
		/// from this map to that implementor.
		/// </summary>
		public event global::System.EventHandler CameraIdle {
			add {
				// If the weak reference holds no live implementor, one is built by the factory and
				// handed to SetOnCameraIdleListener. The new handler is then appended to the
				// implementor's Handler. Adding a second handler reuses the same implementor and
				// does not call the setter again.
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListenerImplementor> (
						ref weak_implementor_SetOnCameraIdleListener,
						__CreateIOnCameraIdleListenerImplementor,
						SetOnCameraIdleListener,
						__h => __h.Handler += value);
			}
			// Removal is the reverse of the add accessor and has to use the same weak reference so
			// that it finds the implementor the add accessor installed.
			remove {
				// After value is unsubscribed, __IsEmpty is checked. When no handlers remain, the
				// Java listener is set to null and the weak reference is cleared, so the next add
				// builds a fresh implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListenerImplementor>(
						ref weak_implementor_SetOnCameraIdleListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListenerImplementor.__IsEmpty,
						__v => SetOnCameraIdleListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Called only from the CameraIdle add accessor when no live implementor exists. Each call
		/// returns a new instance bound to this map.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListenerImplementor __CreateIOnCameraIdleListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraIdleListenerImplementor (this);
		}

		/// <summary>
		/// Works the same way as CameraIdle but has its own weak implementor field, so subscribing
		/// to or emptying this event never touches the camera-idle listener.
		/// </summary>
		public event global::System.EventHandler CameraMoveCanceled {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListenerImplementor> (
						ref weak_implementor_SetOnCameraMoveCanceledListener,
						__CreateIOnCameraMoveCanceledListenerImplementor,
						SetOnCameraMoveCanceledListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListenerImplementor>(
						ref weak_implementor_SetOnCameraMoveCanceledListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListenerImplementor.__IsEmpty,
						__v => SetOnCameraMoveCanceledListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Used only by the CameraMoveCanceled add accessor, and only when no live implementor
		/// remains.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListenerImplementor __CreateIOnCameraMoveCanceledListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveCanceledListenerImplementor (this);
		}

		/// <summary>
		/// Its own weak implementor and setter; handlers go into that implementor's Handler
		/// delegate.
		/// </summary>
		public event global::System.EventHandler CameraMove {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListenerImplementor> (
						ref weak_implementor_SetOnCameraMoveListener,
						__CreateIOnCameraMoveListenerImplementor,
						SetOnCameraMoveListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListenerImplementor>(
						ref weak_implementor_SetOnCameraMoveListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListenerImplementor.__IsEmpty,
						__v => SetOnCameraMoveListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds a fresh camera-move implementor whenever the previous one has been detached or
		/// collected.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListenerImplementor __CreateIOnCameraMoveListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveListenerImplementor (this);
		}

		 /// <summary>
		 /// A generic EventHandler because the Java callback carries data, which the handler
		 /// receives through CameraMoveStartedEventArgs.
		 /// </summary>
		 public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.CameraMoveStartedEventArgs> CameraMoveStarted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListenerImplementor> (
						ref weak_implementor_SetOnCameraMoveStartedListener,
						__CreateIOnCameraMoveStartedListenerImplementor,
						SetOnCameraMoveStartedListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListenerImplementor>(
						ref weak_implementor_SetOnCameraMoveStartedListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListenerImplementor.__IsEmpty,
						__v => SetOnCameraMoveStartedListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Only the CameraMoveStarted add accessor calls this, and only when its weak reference has
		/// no live target.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListenerImplementor __CreateIOnCameraMoveStartedListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCameraMoveStartedListenerImplementor (this);
		}

		 /// <summary>
		 /// Circle clicks are delivered with CircleClickEventArgs. As with every other event here,
		 /// removing the last handler passes null to SetOnCircleClickListener.
		 /// </summary>
		 public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.CircleClickEventArgs> CircleClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListenerImplementor> (
						ref weak_implementor_SetOnCircleClickListener,
						__CreateIOnCircleClickListenerImplementor,
						SetOnCircleClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListenerImplementor>(
						ref weak_implementor_SetOnCircleClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListenerImplementor.__IsEmpty,
						__v => SetOnCircleClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the circle-click implementor that is installed through SetOnCircleClickListener.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListenerImplementor __CreateIOnCircleClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnCircleClickListenerImplementor (this);
		}

		 /// <summary>
		 /// Ground-overlay clicks follow the same add, reuse and detach cycle, keyed on
		 /// weak_implementor_SetOnGroundOverlayClickListener.
		 /// </summary>
		 public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.GroundOverlayClickEventArgs> GroundOverlayClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListenerImplementor> (
						ref weak_implementor_SetOnGroundOverlayClickListener,
						__CreateIOnGroundOverlayClickListenerImplementor,
						SetOnGroundOverlayClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListenerImplementor>(
						ref weak_implementor_SetOnGroundOverlayClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListenerImplementor.__IsEmpty,
						__v => SetOnGroundOverlayClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Used only by the GroundOverlayClick add accessor.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListenerImplementor __CreateIOnGroundOverlayClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnGroundOverlayClickListenerImplementor (this);
		}

		/// <summary>
		/// Shares weak_implementor_SetOnIndoorStateChangeListener with IndoorLevelActivated. This
		/// event subscribes only the OnIndoorBuildingFocusedHandler delegate of that shared
		/// implementor.
		/// </summary>
		public event global::System.EventHandler IndoorBuildingFocused {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor> (
						ref weak_implementor_SetOnIndoorStateChangeListener,
						__CreateIOnIndoorStateChangeListenerImplementor,
						SetOnIndoorStateChangeListener,
						__h => __h.OnIndoorBuildingFocusedHandler += value);
			}
			// Passing null to SetOnIndoorStateChangeListener here clears the one Java listener
			// slot that both indoor events use. The decision to do so rests entirely on what
			// __IsEmpty reports for the shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor>(
						ref weak_implementor_SetOnIndoorStateChangeListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor.__IsEmpty,
						__v => SetOnIndoorStateChangeListener (null),
						__h => __h.OnIndoorBuildingFocusedHandler -= value);
			}
		}

		/// <summary>
		/// If IndoorBuildingFocused already installed a live implementor, this accessor adds to
		/// OnIndoorLevelActivatedHandler on that same object and does not call the setter again.
		/// </summary>
		public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IndoorLevelActivatedEventArgs> IndoorLevelActivated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor> (
						ref weak_implementor_SetOnIndoorStateChangeListener,
						__CreateIOnIndoorStateChangeListenerImplementor,
						SetOnIndoorStateChangeListener,
						__h => __h.OnIndoorLevelActivatedHandler += value);
			}
			// Unsubscribes only from OnIndoorLevelActivatedHandler. Any detach goes through the
			// same shared weak reference and setter as IndoorBuildingFocused.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor>(
						ref weak_implementor_SetOnIndoorStateChangeListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor.__IsEmpty,
						__v => SetOnIndoorStateChangeListener (null),
						__h => __h.OnIndoorLevelActivatedHandler -= value);
			}
		}

		/// <summary>
		/// The single factory for both indoor events, so whichever of them is subscribed first
		/// while no live implementor exists creates the shared instance.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor __CreateIOnIndoorStateChangeListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnIndoorStateChangeListenerImplementor (this);
		}

		/// <summary>
		/// Info-window clicks are delivered with InfoWindowClickEventArgs. Handlers are stored on
		/// the implementor kept in weak_implementor_SetOnInfoWindowClickListener.
		/// </summary>
		public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowClickEventArgs> InfoWindowClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerImplementor> (
						ref weak_implementor_SetOnInfoWindowClickListener,
						__CreateIOnInfoWindowClickListenerImplementor,
						SetOnInfoWindowClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerImplementor.__IsEmpty,
						__v => SetOnInfoWindowClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Called only by the InfoWindowClick add accessor.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerImplementor __CreateIOnInfoWindowClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowClickListenerImplementor (this);
		}

		/// <summary>
		/// Info-window close uses its own implementor and setter, separate from the click and
		/// long-click listeners.
		/// </summary>
		public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowCloseEventArgs> InfoWindowClose {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerImplementor> (
						ref weak_implementor_SetOnInfoWindowCloseListener,
						__CreateIOnInfoWindowCloseListenerImplementor,
						SetOnInfoWindowCloseListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowCloseListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerImplementor.__IsEmpty,
						__v => SetOnInfoWindowCloseListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the close-listener implementor installed through SetOnInfoWindowCloseListener.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerImplementor __CreateIOnInfoWindowCloseListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowCloseListenerImplementor (this);
		}

		/// <summary>
		/// Long clicks on an info window use a listener slot separate from ordinary info-window
		/// clicks, so subscribing to one does not subscribe to the other.
		/// </summary>
		public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.InfoWindowLongClickEventArgs> InfoWindowLongClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListenerImplementor> (
						ref weak_implementor_SetOnInfoWindowLongClickListener,
						__CreateIOnInfoWindowLongClickListenerImplementor,
						SetOnInfoWindowLongClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListenerImplementor>(
						ref weak_implementor_SetOnInfoWindowLongClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListenerImplementor.__IsEmpty,
						__v => SetOnInfoWindowLongClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Used only by the InfoWindowLongClick add accessor.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListenerImplementor __CreateIOnInfoWindowLongClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnInfoWindowLongClickListenerImplementor (this);
		}

		 /// <summary>
		 /// Map clicks are delivered with MapClickEventArgs. The listener stays attached for as
		 /// long as at least one handler remains and its implementor is alive.
		 /// </summary>
		 public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.MapClickEventArgs> MapClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListenerImplementor> (
						ref weak_implementor_SetOnMapClickListener,
						__CreateIOnMapClickListenerImplementor,
						SetOnMapClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListenerImplementor>(
						ref weak_implementor_SetOnMapClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListenerImplementor.__IsEmpty,
						__v => SetOnMapClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the map-click implementor whenever the weak reference has no live target.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListenerImplementor __CreateIOnMapClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapClickListenerImplementor (this);
		}

		 /// <summary>
		 /// Long presses on the map use their own implementor, independent of MapClick.
		 /// </summary>
		 public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.MapLongClickEventArgs> MapLongClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListenerImplementor> (
						ref weak_implementor_SetOnMapLongClickListener,
						__CreateIOnMapLongClickListenerImplementor,
						SetOnMapLongClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListenerImplementor>(
						ref weak_implementor_SetOnMapLongClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListenerImplementor.__IsEmpty,
						__v => SetOnMapLongClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Called only by the MapLongClick add accessor.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListenerImplementor __CreateIOnMapLongClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMapLongClickListenerImplementor (this);
		}

		 /// <summary>
		 /// Marker clicks follow the same add, reuse and detach cycle through
		 /// SetOnMarkerClickListener.
		 /// </summary>
		 public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.MarkerClickEventArgs> MarkerClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListenerImplementor> (
						ref weak_implementor_SetOnMarkerClickListener,
						__CreateIOnMarkerClickListenerImplementor,
						SetOnMarkerClickListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListenerImplementor>(
						ref weak_implementor_SetOnMarkerClickListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListenerImplementor.__IsEmpty,
						__v => SetOnMarkerClickListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the marker-click implementor, one per attach cycle.
		/// </summary>
		global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListenerImplementor __CreateIOnMarkerClickListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerClickListenerImplementor (this);
		}

		/// <summary>
		/// Unlike most events here, this one subscribes the implementor's OnMarkerDragHandler
		/// rather than Handler, which shows that the drag-listener implementor keeps a separate
		/// delegate for each kind of callback.
		/// </summary>
		public event global::System.EventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.MarkerDragEventArgs> MarkerDrag {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerDragListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerDragListenerImplementor> (
						ref weak_implementor_SetOnMarkerDragListener,
						__CreateIOnMarkerDragListenerImplementor,
						SetOnMarkerDragListener,
						__h => __h.OnMarkerDragHandler += value);
			}
			// Removes only from OnMarkerDragHandler. The drag listener is cleared with null only
			// when __IsEmpty reports the implementor empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerDragListener, global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerDragListenerImplementor>(
						ref weak_implementor_SetOnMarkerDragListener,
						global::Galvorio.Torrelio.Maps.GalvorioMap.IOnMarkerDragListenerImplementor.__IsEmpty,
						__v => SetOnMarkerDragListener (null),
						__h => __h.OnMarkerDragHandler -= value);
			}
		}
	}
}
