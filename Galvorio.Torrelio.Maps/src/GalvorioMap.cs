/*
 * Wraps the Java class com/galvorio/torrelio/maps/GalvorioMap so managed code can drive a map
 * through JNI, and lets Java calls reach managed overrides. Calls from managed code go through
 * `_members.InstanceMethods` with a "name.signature" id. Arguments are packed into stack-allocated
 * `JniArgumentValue` slots, and returned Java references are wrapped with `GetObject`. Calls from
 * Java take the reverse path. Each `Register` attribute names a static `Get...Handler` connector,
 * which lazily creates and caches a static delegate around an `n_` method. That `n_` method finds
 * the managed peer for the Java `this` and calls the virtual member, so a managed subclass's
 * override answers the Java call.
 */
using Galvorio.Torrelio.Maps.Model;
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/maps/GalvorioMap", DoNotGenerateAcw=true)]
	public partial class GalvorioMap : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/field[@name='MAP_TYPE_HYBRID']"
		[Register ("MAP_TYPE_HYBRID")]
		public const int MapTypeHybrid = (int) (4);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/field[@name='MAP_TYPE_NONE']"
		[Register ("MAP_TYPE_NONE")]
		public const int MapTypeNone = (int) (0);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/field[@name='MAP_TYPE_NORMAL']"
		[Register ("MAP_TYPE_NORMAL")]
		public const int MapTypeNormal = (int) (1);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/field[@name='MAP_TYPE_SATELLITE']"
		[Register ("MAP_TYPE_SATELLITE")]
		public const int MapTypeSatellite = (int) (2);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/field[@name='MAP_TYPE_TERRAIN']"
		[Register ("MAP_TYPE_TERRAIN")]
		public const int MapTypeTerrain = (int) (3);

		/// <summary>
		/// Static, per-type delegate slots of the same kind the `Get...Handler` methods below fill
		/// lazily. Each name is the Java method name plus its JNI parameter descriptor, with `/`
		/// and `;` turned into `_`. An `L...` part is an object class, `Z` a boolean, `F` a float
		/// and `I` an int. Because the slots are static, one delegate serves every `GalvorioMap`
		/// instance.
		/// </summary>
		static Delegate cb_addPolygon_Lcom_galvorio_torrelio_maps_model_PolygonOptions_;
		static Delegate cb_addPolyline_Lcom_galvorio_torrelio_maps_model_PolylineOptions_;
		static Delegate cb_addTileOverlay_Lcom_galvorio_torrelio_maps_model_TileOverlayOptions_;
		static Delegate cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_;
		/// <summary>
		/// Overloads of one Java method get separate slots because the descriptor suffix differs.
		/// Here the suffix is a `CameraUpdate` plus a `CancelableCallback`.
		/// </summary>
		static Delegate cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_Lcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_;
		/// <summary>
		/// The `I` between the two classes in this name marks an int parameter placed between the
		/// `CameraUpdate` and the callback, which makes this overload distinct from the one above.
		/// </summary>
		static Delegate cb_animateCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_ILcom_galvorio_torrelio_maps_GalvorioMap_CancelableCallback_;
		/// <summary>
		/// No suffix after the name means the Java method takes no parameters.
		/// </summary>
		static Delegate cb_clear;
		static Delegate cb_moveCamera_Lcom_galvorio_torrelio_maps_CameraUpdate_;
		static Delegate cb_resetMinMaxZoomPreference;
		static Delegate cb_setContentDescription_Ljava_lang_String_;
		static Delegate cb_setGeoPoliticalView_Ljava_lang_String_;
		static Delegate cb_setIndoorEnabled_Z;
		static Delegate cb_setInfoWindowAdapter_Lcom_galvorio_torrelio_maps_GalvorioMap_InfoWindowAdapter_;
		static Delegate cb_setLanguage_Ljava_lang_String_;
		static Delegate cb_setLatLngBoundsForCameraTarget_Lcom_galvorio_torrelio_maps_model_LatLngBounds_;
		static Delegate cb_setLocationSource_Lcom_galvorio_torrelio_maps_LocationSource_;
		static Delegate cb_setMarkersClustering_Z;
		static Delegate cb_setMaxZoomPreference_F;
		static Delegate cb_setMinZoomPreference_F;
		static Delegate cb_setOnCameraIdleListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraIdleListener_;
		static Delegate cb_setOnCameraMoveCanceledListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveCanceledListener_;
		static Delegate cb_setOnCameraMoveListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveListener_;
		static Delegate cb_setOnCameraMoveStartedListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCameraMoveStartedListener_;
		static Delegate cb_setOnCircleClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnCircleClickListener_;
		static Delegate cb_setOnGroundOverlayClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnGroundOverlayClickListener_;
		static Delegate cb_setOnIndoorStateChangeListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnIndoorStateChangeListener_;
		static Delegate cb_setOnInfoWindowClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowClickListener_;
		static Delegate cb_setOnInfoWindowCloseListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowCloseListener_;
		static Delegate cb_setOnInfoWindowLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnInfoWindowLongClickListener_;
		static Delegate cb_setOnMapClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapClickListener_;
		static Delegate cb_setOnMapLoadedCallback_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLoadedCallback_;
		static Delegate cb_setOnMapLongClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMapLongClickListener_;
		static Delegate cb_setOnMarkerClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerClickListener_;
		static Delegate cb_setOnMarkerDragListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMarkerDragListener_;
		static Delegate cb_setOnMyLocationButtonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationButtonClickListener_;
		static Delegate cb_setOnMyLocationClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnMyLocationClickListener_;
		static Delegate cb_setOnPoiClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPoiClickListener_;
		static Delegate cb_setOnPolygonClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolygonClickListener_;
		static Delegate cb_setOnPolylineClickListener_Lcom_galvorio_torrelio_maps_GalvorioMap_OnPolylineClickListener_;
		/// <summary>
		/// `IIII` in the name means four int parameters in order, so this slot is for a Java method
		/// taking exactly four ints.
		/// </summary>
		static Delegate cb_setPadding_IIII;
		static Delegate cb_setWatermarkEnabled_Z;
		/// <summary>
		/// The two snapshot slots differ only in the trailing `Landroid_graphics_Bitmap_`, which
		/// encodes an extra `android.graphics.Bitmap` parameter on the second overload.
		/// </summary>
		static Delegate cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_;
		static Delegate cb_snapshot_Lcom_galvorio_torrelio_maps_GalvorioMap_SnapshotReadyCallback_Landroid_graphics_Bitmap_;
		static Delegate cb_stopAnimation;
		static Delegate cb_useViewLifecycleWhenInFragment;

		/// <summary>
		/// Per-instance `WeakReference` fields, one per listener-setter name. A `WeakReference`
		/// lets its target be garbage collected even while this map wrapper is still alive, so a
		/// listener reached only through one of these fields can disappear.
		/// </summary>
		WeakReference weak_implementor_SetOnCameraIdleListener;
		WeakReference weak_implementor_SetOnCameraMoveCanceledListener;
		WeakReference weak_implementor_SetOnCameraMoveListener;
		WeakReference weak_implementor_SetOnCameraMoveStartedListener;
		WeakReference weak_implementor_SetOnCircleClickListener;
		WeakReference weak_implementor_SetOnGroundOverlayClickListener;
		WeakReference weak_implementor_SetOnIndoorStateChangeListener;
		WeakReference weak_implementor_SetOnInfoWindowClickListener;
		WeakReference weak_implementor_SetOnInfoWindowCloseListener;
		WeakReference weak_implementor_SetOnInfoWindowLongClickListener;
		WeakReference weak_implementor_SetOnMapClickListener;
		WeakReference weak_implementor_SetOnMapLongClickListener;
		WeakReference weak_implementor_SetOnMarkerClickListener;
		WeakReference weak_implementor_SetOnMarkerDragListener;
		WeakReference weak_implementor_SetOnMyLocationButtonClickListener;
		WeakReference weak_implementor_SetOnMyLocationClickListener;
		WeakReference weak_implementor_SetOnPoiClickListener;
		WeakReference weak_implementor_SetOnPolygonClickListener;
		WeakReference weak_implementor_SetOnPolylineClickListener;

		/// <summary>
		/// JNI class handle of the bound Java class, read from the peer type held by `_members`. It
		/// is the same handle `ThresholdClass` returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared `_members` table. The table resolves the "name.signature" ids
			// used by every property and method below into JNI method IDs.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base `Java.Lang.Object` the JNI class handle this wrapper binds, the same
			// value as `class_ref`.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Gives the base type the managed type registered in `_members`. When an instance's
			// runtime type differs from this value, the instance is a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. `transfer` tells the base
		/// constructor whether this wrapper takes over the JNI reference (and must release it) or
		/// only borrows it. The `n_` callbacks below, for example, look up instances with
		/// `DoNotTransfer`.
		/// </summary>
		protected GalvorioMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache for the connector that lets Java's `isBuildingsEnabled` reach a managed override
		/// of `BuildingsEnabled`. It stays null until `GetIsBuildingsEnabledHandler` first runs.
		/// </summary>
		static Delegate cb_isBuildingsEnabled;
#pragma warning disable 0169
		static Delegate GetIsBuildingsEnabledHandler ()
		{
			// Lazy creation: the first call wraps `n_IsBuildingsEnabled` in a `_JniMarshal_PP_Z`
			// delegate (env and this pointers in, boolean out), and later calls reuse the cached
			// one. Every handler in this file follows the same null-check-then-create pattern with
			// its own marshal type.
			if (cb_isBuildingsEnabled == null)
				cb_isBuildingsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBuildingsEnabled);
			// The returned delegate is what the runtime binds as the native implementation named
			// by the getter's `Register` attribute.
			return cb_isBuildingsEnabled;
		}

		/// <summary>
		/// Entry point Java reaches through the delegate. `jnienv` is the calling thread's JNI
		/// environment and `native__this` is the Java object the call was made on.
		/// </summary>
		static bool n_IsBuildingsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` because the incoming `this` reference belongs to the JNI caller's
			// frame. The wrapper must not delete it, and the same peer is returned if one already
			// exists for this handle.
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, so a managed subclass's override of `BuildingsEnabled`
			// supplies the value Java sees. On the base class this leads back into the Java
			// getter.
			return __this.BuildingsEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setBuildingsEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for `setBuildingsEnabled`, named by the setter's `Register` attribute. The
		/// marshal type `_JniMarshal_PPZ_V` takes a boolean after the two pointers and returns
		/// nothing.
		/// </summary>
		static Delegate GetSetBuildingsEnabled_ZHandler ()
		{
			if (cb_setBuildingsEnabled_Z == null)
				cb_setBuildingsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBuildingsEnabled_Z);
			return cb_setBuildingsEnabled_Z;
		}

		static void n_SetBuildingsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter so an override sees the boolean Java passed in
			// `p0`.
			__this.BuildingsEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isBuildingsEnabled' and count(parameter)=0]"
		public virtual unsafe bool BuildingsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isBuildingsEnabled' and count(parameter)=0]"
			[Register ("isBuildingsEnabled", "()Z", "GetIsBuildingsEnabledHandler")]
			get {
				// The id is the Java name joined to the JNI signature with a dot. `()Z` means no
				// parameters and a boolean result, and `_members` uses this string to find the
				// method ID.
				const string __id = "isBuildingsEnabled.()Z";
			
				// `null` for the argument pointer because the signature has no parameters. The
				// boolean comes back as a plain value, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='setBuildingsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setBuildingsEnabled", "(Z)V", "GetSetBuildingsEnabled_ZHandler")]
			set {
				const string __id = "setBuildingsEnabled.(Z)V";
				
				// One slot for the single `Z` parameter, allocated on the stack. It lives only for
				// this call, which is why the property is `unsafe`.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The Java setter returns void, so nothing is read back. A later
				// `BuildingsEnabled` read asks Java again rather than using any managed copy.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getCameraPosition;
#pragma warning disable 0169
		static Delegate GetGetCameraPositionHandler ()
		{
			if (cb_getCameraPosition == null)
				cb_getCameraPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCameraPosition);
			return cb_getCameraPosition;
		}

		static IntPtr n_GetCameraPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` turns the managed result into a new JNI local reference that the
			// Java caller receives and then owns.
			return JNIEnv.ToLocalJniHandle (__this.CameraPosition);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getCameraPosition' and count(parameter)=0]"
		public virtual unsafe global::Galvorio.Torrelio.Maps.Model.CameraPosition CameraPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getCameraPosition' and count(parameter)=0]"
			[Register ("getCameraPosition", "()Lcom/galvorio/torrelio/maps/model/CameraPosition;", "GetGetCameraPositionHandler")]
			get {
				const string __id = "getCameraPosition.()Lcom/galvorio/torrelio/maps/model/CameraPosition;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// `TransferLocalRef`: the call returned a local reference and `GetObject` takes
				// ownership and releases it, so repeated reads don't pile up local references.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.CameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFocusedBuilding;
#pragma warning disable 0169
		static Delegate GetGetFocusedBuildingHandler ()
		{
			if (cb_getFocusedBuilding == null)
				cb_getFocusedBuilding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFocusedBuilding);
			return cb_getFocusedBuilding;
		}

		static IntPtr n_GetFocusedBuilding (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same shape as `n_GetCameraPosition`: look up the peer without taking ownership, read
			// the virtual `FocusedBuilding`, and hand Java a fresh local reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.FocusedBuilding);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getFocusedBuilding' and count(parameter)=0]"
		public virtual unsafe global::Galvorio.Torrelio.Maps.Model.IndoorBuilding FocusedBuilding {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getFocusedBuilding' and count(parameter)=0]"
			[Register ("getFocusedBuilding", "()Lcom/galvorio/torrelio/maps/model/IndoorBuilding;", "GetGetFocusedBuildingHandler")]
			get {
				const string __id = "getFocusedBuilding.()Lcom/galvorio/torrelio/maps/model/IndoorBuilding;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference, as in `CameraPosition`.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.IndoorBuilding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isIndoorEnabled;
#pragma warning disable 0169
		static Delegate GetIsIndoorEnabledHandler ()
		{
			if (cb_isIndoorEnabled == null)
				cb_isIndoorEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIndoorEnabled);
			return cb_isIndoorEnabled;
		}

		static bool n_IsIndoorEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual `IsIndoorEnabled` getter, the only accessor this property
			// binds. This class has no managed setter for it.
			return __this.IsIndoorEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isIndoorEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsIndoorEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isIndoorEnabled' and count(parameter)=0]"
			[Register ("isIndoorEnabled", "()Z", "GetIsIndoorEnabledHandler")]
			get {
				// Read-only binding: the `Register` attribute sits on the getter alone, so only
				// `isIndoorEnabled` is routed here.
				const string __id = "isIndoorEnabled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getMapType;
#pragma warning disable 0169
		static Delegate GetGetMapTypeHandler ()
		{
			if (cb_getMapType == null)
				cb_getMapType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMapType);
			return cb_getMapType;
		}

		static int n_GetMapType (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns whatever int the managed `MapType` yields. No check against the `MapType*`
			// constants happens here.
			return __this.MapType;
		}
#pragma warning restore 0169

		static Delegate cb_setMapType_I;
#pragma warning disable 0169
		static Delegate GetSetMapType_IHandler ()
		{
			if (cb_setMapType_I == null)
				cb_setMapType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMapType_I);
			return cb_setMapType_I;
		}

		static void n_SetMapType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `p0` is forwarded unchanged to the virtual setter.
			__this.MapType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getMapType' and count(parameter)=0]"
		public virtual unsafe int MapType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getMapType' and count(parameter)=0]"
			[Register ("getMapType", "()I", "GetGetMapTypeHandler")]
			get {
				// `()I`: no parameters, int result. The value read back is a raw int, not
				// restricted here to the 0 through 4 range of the `MapType*` constants.
				const string __id = "getMapType.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='setMapType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMapType", "(I)V", "GetSetMapType_IHandler")]
			set {
				const string __id = "setMapType.(I)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: `MapType = MapTypeSatellite` stores the int 2 in the single slot. It
				// then invokes `setMapType.(I)V` on this object, and any int, including ones
				// outside 0 through 4, passes through unchanged.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getMaxZoomLevel;
#pragma warning disable 0169
		static Delegate GetGetMaxZoomLevelHandler ()
		{
			if (cb_getMaxZoomLevel == null)
				cb_getMaxZoomLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMaxZoomLevel);
			// Connector for `getMaxZoomLevel`. `_JniMarshal_PP_F` returns a float with no extra
			// parameters.
			return cb_getMaxZoomLevel;
		}

		static float n_GetMaxZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoomLevel;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getMaxZoomLevel' and count(parameter)=0]"
		public virtual unsafe float MaxZoomLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getMaxZoomLevel' and count(parameter)=0]"
			[Register ("getMaxZoomLevel", "()F", "GetGetMaxZoomLevelHandler")]
			get {
				const string __id = "getMaxZoomLevel.()F";
			
				// `InvokeVirtualSingleMethod` matches the `F` (Java float) in the signature. A C#
				// `float` is the same 32-bit type, so no conversion is involved.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getMinZoomLevel;
#pragma warning disable 0169
		static Delegate GetGetMinZoomLevelHandler ()
		{
			if (cb_getMinZoomLevel == null)
				cb_getMinZoomLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMinZoomLevel);
			return cb_getMinZoomLevel;
		}

		static float n_GetMinZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinZoomLevel;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getMinZoomLevel' and count(parameter)=0]"
		public virtual unsafe float MinZoomLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getMinZoomLevel' and count(parameter)=0]"
			[Register ("getMinZoomLevel", "()F", "GetGetMinZoomLevelHandler")]
			get {
				const string __id = "getMinZoomLevel.()F";
			
				// Same float path as `MaxZoomLevel`, for `getMinZoomLevel.()F`. The two are read
				// with separate Java calls, so reading both gives values from two moments.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isMyLocationEnabled;
#pragma warning disable 0169
		static Delegate GetIsMyLocationEnabledHandler ()
		{
			if (cb_isMyLocationEnabled == null)
				cb_isMyLocationEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMyLocationEnabled);
			return cb_isMyLocationEnabled;
		}

		static bool n_IsMyLocationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property so an override can answer Java's
			// `isMyLocationEnabled`.
			return __this.MyLocationEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setMyLocationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetMyLocationEnabled_ZHandler ()
		{
			if (cb_setMyLocationEnabled_Z == null)
				cb_setMyLocationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMyLocationEnabled_Z);
			return cb_setMyLocationEnabled_Z;
		}

		static void n_SetMyLocationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter, letting an override intercept Java's
			// `setMyLocationEnabled` call.
			__this.MyLocationEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isMyLocationEnabled' and count(parameter)=0]"
		public virtual unsafe bool MyLocationEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isMyLocationEnabled' and count(parameter)=0]"
			[Register ("isMyLocationEnabled", "()Z", "GetIsMyLocationEnabledHandler")]
			get {
				const string __id = "isMyLocationEnabled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='setMyLocationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMyLocationEnabled", "(Z)V", "GetSetMyLocationEnabled_ZHandler")]
			set {
				const string __id = "setMyLocationEnabled.(Z)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One stack slot holding the boolean for `setMyLocationEnabled.(Z)V`, the same
				// packing as the other boolean setters.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getProjection;
#pragma warning disable 0169
		static Delegate GetGetProjectionHandler ()
		{
			if (cb_getProjection == null)
				cb_getProjection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProjection);
			return cb_getProjection;
		}

		static IntPtr n_GetProjection (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the managed `Projection` result.
			return JNIEnv.ToLocalJniHandle (__this.Projection);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getProjection' and count(parameter)=0]"
		public virtual unsafe global::Galvorio.Torrelio.Maps.Projection Projection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getProjection' and count(parameter)=0]"
			[Register ("getProjection", "()Lcom/galvorio/torrelio/maps/Projection;", "GetGetProjectionHandler")]
			get {
				const string __id = "getProjection.()Lcom/galvorio/torrelio/maps/Projection;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each read makes a new Java call and wraps whatever it returns. The wrapper keeps
				// no managed copy of the projection between reads.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Projection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isTrafficEnabled;
#pragma warning disable 0169
		static Delegate GetIsTrafficEnabledHandler ()
		{
			if (cb_isTrafficEnabled == null)
				cb_isTrafficEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTrafficEnabled);
			return cb_isTrafficEnabled;
		}

		static bool n_IsTrafficEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same getter route as the other boolean properties, for `isTrafficEnabled`.
			return __this.TrafficEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setTrafficEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetTrafficEnabled_ZHandler ()
		{
			if (cb_setTrafficEnabled_Z == null)
				cb_setTrafficEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTrafficEnabled_Z);
			return cb_setTrafficEnabled_Z;
		}

		static void n_SetTrafficEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's boolean to the virtual `TrafficEnabled` setter.
			__this.TrafficEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isTrafficEnabled' and count(parameter)=0]"
		public virtual unsafe bool TrafficEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='isTrafficEnabled' and count(parameter)=0]"
			[Register ("isTrafficEnabled", "()Z", "GetIsTrafficEnabledHandler")]
			get {
				const string __id = "isTrafficEnabled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='setTrafficEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTrafficEnabled", "(Z)V", "GetSetTrafficEnabled_ZHandler")]
			set {
				const string __id = "setTrafficEnabled.(Z)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call. The new value lives only on the Java side and is read back by the
				// getter through `isTrafficEnabled.()Z`.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getUiSettings;
#pragma warning disable 0169
		static Delegate GetGetUiSettingsHandler ()
		{
			if (cb_getUiSettings == null)
				cb_getUiSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUiSettings);
			return cb_getUiSettings;
		}

		static IntPtr n_GetUiSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed `UiSettings` result to a local reference owned by the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.UiSettings);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getUiSettings' and count(parameter)=0]"
		public virtual unsafe global::Galvorio.Torrelio.Maps.UiSettings UiSettings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='getUiSettings' and count(parameter)=0]"
			[Register ("getUiSettings", "()Lcom/galvorio/torrelio/maps/UiSettings;", "GetGetUiSettingsHandler")]
			get {
				const string __id = "getUiSettings.()Lcom/galvorio/torrelio/maps/UiSettings;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference while wrapping it as
				// `UiSettings`.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.UiSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_;
#pragma warning disable 0169
		static Delegate GetAddCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_Handler ()
		{
			// Connector for `addCircle`. `_JniMarshal_PPL_L` takes one object reference after the
			// env and this pointers and returns an object reference.
			if (cb_addCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_ == null)
				cb_addCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_);
			return cb_addCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_;
		}

		static IntPtr n_AddCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference also belongs to the caller, so it is wrapped with
			// `DoNotTransfer` like `this`.
			global::Galvorio.Torrelio.Maps.Model.CircleOptions p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.CircleOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A managed override of `AddCircle` builds the `Circle`. Its result goes back to Java
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AddCircle (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='addCircle' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.maps.model.CircleOptions']]"
		[Register ("addCircle", "(Lcom/galvorio/torrelio/maps/model/CircleOptions;)Lcom/galvorio/torrelio/maps/model/Circle;", "GetAddCircle_Lcom_galvorio_torrelio_maps_model_CircleOptions_Handler")]
		public virtual unsafe global::Galvorio.Torrelio.Maps.Model.Circle AddCircle (global::Galvorio.Torrelio.Maps.Model.CircleOptions p0)
		{
			// The `try` exists so the `finally` can keep `p0` alive for the whole JNI call, even
			// if the call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `p0` is sent as `IntPtr.Zero`, a null Java reference. Otherwise the raw
				// handle of the managed peer is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "addCircle.(Lcom/galvorio/torrelio/maps/model/CircleOptions;)Lcom/galvorio/torrelio/maps/model/Circle;";
			
				// `addCircle` takes the options and returns a new `Circle` object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned `Circle` and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.Circle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// `GC.KeepAlive` keeps `p0` reachable until the Java call has returned. Without
				// it, the peer could be collected and its handle released while Java was still
				// reading the options.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_addGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_;
#pragma warning disable 0169
		static Delegate GetAddGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_Handler ()
		{
			if (cb_addGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_ == null)
				cb_addGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_);
			return cb_addGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_;
		}

		static IntPtr n_AddGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the map peer for the Java `this` without taking its reference.
			global::Galvorio.Torrelio.Maps.GalvorioMap __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The `GroundOverlayOptions` argument is borrowed from the caller in the same way.
			global::Galvorio.Torrelio.Maps.Model.GroundOverlayOptions p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.GroundOverlayOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual `AddGroundOverlay` and returns its result as a fresh local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.AddGroundOverlay (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='GalvorioMap']/method[@name='addGroundOverlay' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.maps.model.GroundOverlayOptions']]"
		[Register ("addGroundOverlay", "(Lcom/galvorio/torrelio/maps/model/GroundOverlayOptions;)Lcom/galvorio/torrelio/maps/model/GroundOverlay;", "GetAddGroundOverlay_Lcom_galvorio_torrelio_maps_model_GroundOverlayOptions_Handler")]
		public virtual unsafe global::Galvorio.Torrelio.Maps.Model.GroundOverlay AddGroundOverlay (global::Galvorio.Torrelio.Maps.Model.GroundOverlayOptions p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `p0` becomes a null Java reference, as in `AddCircle`.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "addGroundOverlay.(Lcom/galvorio/torrelio/maps/model/GroundOverlayOptions;)Lcom/galvorio/torrelio/maps/model/GroundOverlay;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned `GroundOverlay` local reference is taken over by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.GroundOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the options peer alive across the Java call, for the same reason as in
				// `AddCircle`.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_addMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for `addMarker`. It has the same `_JniMarshal_PPL_L` shape as `addCircle`: one
		/// object in, one object out.
		/// </summary>
		static Delegate GetAddMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_Handler ()
		{
			// On the first call the cached delegate is created around
			// `n_AddMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_`. Later calls return
			// that same delegate.
			if (cb_addMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_ == null)
				cb_addMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_);
			return cb_addMarker_Lcom_galvorio_torrelio_maps_model_MarkerOptions_;
		}
#pragma warning restore 0169
	}
}
