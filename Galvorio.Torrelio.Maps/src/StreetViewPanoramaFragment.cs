/*
 * Wraps a Java street view panorama fragment class so managed code can create it and call it
 * through JNI. Every member resolves its Java class and methods through the shared _members table.
 * Managed calls go out through InvokeVirtualVoidMethod or InvokeObjectMethod. When Java calls
 * getStreetViewPanoramaAsync on an instance, the registered handler routes the call back to the
 * managed virtual method, so managed overrides run.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Galvorio.Torrelio.Maps
{
	/// <summary>
	/// This class provides a fragment for displaying a street view panorama on a page.
	/// </summary>
	[global::Android.Runtime.Register("com/galvorio/torrelio/maps/StreetViewPanoramaFragment", DoNotGenerateAcw = true)]
	public unsafe class StreetViewPanoramaFragment : global::Android.App.Fragment
	{
		/// <summary>
		/// Returns the JNI handle of the Java class that _members was built for.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		/// <summary>
		/// Hands _members to the base class, so the base class's own JNI calls resolve against this
		/// Java type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class handle and the managed type that mark this class's
		/// level in the hierarchy.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object's handle; transfer says whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected StreetViewPanoramaFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StreetViewPanoramaFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so a second Java object is not
			// created for this wrapper.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {

				JniObjectReference o;
				// Passing GetType() lets a managed subclass get an instance of its own Java type.
				// The handle must be set before FinishCreateInstance runs the Java constructor on
				// it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate so it is built only once, on the first request from the handler
		/// below.
		/// </summary>
		static Delegate cb_getStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on GetStreetViewPanoramaAsync; it supplies the native
		/// entry point when Java needs to reach a managed override.
		/// </summary>
		static Delegate GetGetStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_Handler ()
		{
			if (cb_getStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_ == null)
				cb_getStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_);
			return cb_getStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_;
		}

		/// <summary>
		/// Wraps both JNI handles without taking ownership, then makes a virtual call so any
		/// managed override receives the Java call.
		/// </summary>
		static void n_GetStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Maps.StreetViewPanoramaFragment __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galvorio.Torrelio.Maps.IOnStreetViewPanoramaReadyCallback? p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IOnStreetViewPanoramaReadyCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetStreetViewPanoramaAsync (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the Java class name to this managed type; all members here look up their class and
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/StreetViewPanoramaFragment", typeof (StreetViewPanoramaFragment));

		[global::Android.Runtime.Register ("getStreetViewPanoramaAsync", "(Lcom/galvorio/torrelio/maps/OnStreetViewPanoramaReadyCallback;)V", "GetGetStreetViewPanoramaAsync_Lcom_galvorio_torrelio_maps_OnStreetViewPanoramaReadyCallback_Handler")]
		public virtual unsafe void GetStreetViewPanoramaAsync (global::Galvorio.Torrelio.Maps.IOnStreetViewPanoramaReadyCallback? p0)
		{
			try {
				// One argument slot on the stack; a null callback is passed as a zero handle,
				// which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getStreetViewPanoramaAsync.(Lcom/galvorio/torrelio/maps/OnStreetViewPanoramaReadyCallback;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle stays valid during
				// the call.
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("newInstance", "()Lcom/galvorio/torrelio/maps/StreetViewPanoramaFragment;", "")]
		public static unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaFragment? NewInstance ()
		{
			// The static Java factory's local reference is handed to the wrapper, which takes
			// ownership; the result can be null.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.()Lcom/galvorio/torrelio/maps/StreetViewPanoramaFragment;", null);
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("newInstance", "(Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaFragment;", "")]
		public static unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaFragment? NewInstance (global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null options become a zero handle, so the Java overload receives null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaFragment;", __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
