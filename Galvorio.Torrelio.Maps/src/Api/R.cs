using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Galvorio.Torrelio.Maps.Api
{
	/// <summary>
	/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R", DoNotGenerateAcw=true)]
	public sealed class R : global::Java.Lang.Object {

		/// <summary>
		/// Returns the raw JNI handle of the Java class held by _members. The new modifier hides
		/// the inherited class_ref, so code that names R.class_ref gets this class rather than the
		/// base one. The reference is owned by _members, so callers only borrow the handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Interop runtime the shared static _members, which it uses to resolve
			// fields, methods and constructors for this peer. Every instance returns the same
			// object.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the same Java class handle as class_ref to the Java.Lang.Object base, which
			// compares it against the instance's real class when it decides how to invoke Java
			// methods.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type passed to XAPeerMembers, which is R itself. Because R is
			// sealed, this always equals GetType() on any instance.
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Shared static state for every member of R. It pairs the JNI class name with the managed
		/// type, is created once when R is first used, and is read by class_ref, the threshold
		/// properties and the constructor.
		/// </summary>
		private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R", typeof (global::Galvorio.Torrelio.Maps.Api.R));

		/// <summary>
		/// Wraps a Java object that already exists. javaReference is its JNI handle, and transfer
		/// tells the base class whether to take over a local or global reference or leave it with
		/// the caller. No new Java object is made on this path.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
		internal R (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java R object through the constructor whose JNI signature is ()V, meaning
		/// no parameters and a void return. The base call passes IntPtr.Zero with DoNotTransfer, so
		/// the peer starts with no handle and the body can assign one.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe R () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java side has already made the object and is only
			// activating its managed peer. The constructor returns so that a second Java object is
			// not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type so the Java object made matches the managed class. For this
			// sealed class that is always R.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef hands the local reference returned by StartCreateInstance to the
			// peer, which takes ownership of it. After this line the peer's Handle is the way to
			// reach the object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction for the ()V signature. It runs only after SetHandle because it
			// works on the handle this peer now holds.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.attr.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$attr", DoNotGenerateAcw=true)]
		public sealed class Attr : global::Java.Lang.Object {
			/// <summary>
			/// Each Attr property returns the int in the same-named static field of the Java R$attr
			/// class. By Android's R.attr convention, each value is an attribute resource id. The
			/// field is read through JNI on every get, so a caller that needs a value many times
			/// can read it once and keep it.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("ambientEnabled")]
			public static int AmbientEnabled {
				get {
					// The string "ambientEnabled.I" names the field ambientEnabled with JNI type
					// I, a 32-bit int. A wrong name or suffix compiles without complaint but makes
					// the lookup fail at run time.
					return _members.StaticFields.GetInt32Value ("ambientEnabled.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cameraBearing")]
			public static int CameraBearing {
				get {
					return _members.StaticFields.GetInt32Value ("cameraBearing.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cameraMaxZoomPreference")]
			public static int CameraMaxZoomPreference {
				get {
					return _members.StaticFields.GetInt32Value ("cameraMaxZoomPreference.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cameraMinZoomPreference")]
			public static int CameraMinZoomPreference {
				get {
					return _members.StaticFields.GetInt32Value ("cameraMinZoomPreference.I");
				}
			}

			/// <summary>
			/// CameraTargetLat and CameraTargetLng return attribute ids, not coordinates. Any
			/// latitude or longitude comes from whatever value a layout supplies for that
			/// attribute.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("cameraTargetLat")]
			public static int CameraTargetLat {
				get {
					return _members.StaticFields.GetInt32Value ("cameraTargetLat.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cameraTargetLng")]
			public static int CameraTargetLng {
				get {
					return _members.StaticFields.GetInt32Value ("cameraTargetLng.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cameraTilt")]
			public static int CameraTilt {
				get {
					return _members.StaticFields.GetInt32Value ("cameraTilt.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cameraZoom")]
			public static int CameraZoom {
				get {
					return _members.StaticFields.GetInt32Value ("cameraZoom.I");
				}
			}

			/// <summary>
			/// The four LatLngBounds properties read four separate fields. Each returns only the id
			/// of its attribute, and the id says nothing about the order or range of the bounds.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("latLngBoundsNorthEastLatitude")]
			public static int LatLngBoundsNorthEastLatitude {
				get {
					return _members.StaticFields.GetInt32Value ("latLngBoundsNorthEastLatitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("latLngBoundsNorthEastLongitude")]
			public static int LatLngBoundsNorthEastLongitude {
				get {
					return _members.StaticFields.GetInt32Value ("latLngBoundsNorthEastLongitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("latLngBoundsSouthWestLatitude")]
			public static int LatLngBoundsSouthWestLatitude {
				get {
					return _members.StaticFields.GetInt32Value ("latLngBoundsSouthWestLatitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("latLngBoundsSouthWestLongitude")]
			public static int LatLngBoundsSouthWestLongitude {
				get {
					return _members.StaticFields.GetInt32Value ("latLngBoundsSouthWestLongitude.I");
				}
			}

			/// <summary>
			/// The lookup string must keep the Java spelling exactly, such as liteMode here,
			/// because JNI field names are case-sensitive. Only the managed property name is in
			/// Pascal case.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("liteMode")]
			public static int LiteMode {
				get {
					return _members.StaticFields.GetInt32Value ("liteMode.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("mapType")]
			public static int MapType {
				get {
					return _members.StaticFields.GetInt32Value ("mapType.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiCompass")]
			public static int UiCompass {
				get {
					return _members.StaticFields.GetInt32Value ("uiCompass.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiMapToolbar")]
			public static int UiMapToolbar {
				get {
					return _members.StaticFields.GetInt32Value ("uiMapToolbar.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiRotateGestures")]
			public static int UiRotateGestures {
				get {
					return _members.StaticFields.GetInt32Value ("uiRotateGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiScrollGestures")]
			public static int UiScrollGestures {
				get {
					return _members.StaticFields.GetInt32Value ("uiScrollGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiScrollGesturesDuringRotateOrZoom")]
			public static int UiScrollGesturesDuringRotateOrZoom {
				get {
					return _members.StaticFields.GetInt32Value ("uiScrollGesturesDuringRotateOrZoom.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiTiltGestures")]
			public static int UiTiltGestures {
				get {
					return _members.StaticFields.GetInt32Value ("uiTiltGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiZoomControls")]
			public static int UiZoomControls {
				get {
					return _members.StaticFields.GetInt32Value ("uiZoomControls.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("uiZoomGestures")]
			public static int UiZoomGestures {
				get {
					return _members.StaticFields.GetInt32Value ("uiZoomGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("useViewLifecycle")]
			public static int UseViewLifecycle {
				get {
					return _members.StaticFields.GetInt32Value ("useViewLifecycle.I");
				}
			}

			/// <summary>
			/// The Java field is zOrderOnTop, starting with a lowercase z. The managed name
			/// ZOrderOnTop only raises the first letter.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("zOrderOnTop")]
			public static int ZOrderOnTop {
				get {
					return _members.StaticFields.GetInt32Value ("zOrderOnTop.I");
				}
			}

			/// <summary>
			/// Handle of the Java class R$attr. In JNI names, $ marks a nested class, so this
			/// handle differs from the one returned by the outer R.class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Inside Attr, the name _members binds to Attr's own field, which hides the outer
				// R field. Every lookup in this class therefore goes to R$attr, and the runtime
				// receives that object here.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Gives the base class the R$attr class handle for its method-dispatch comparison,
				// the same handle that class_ref returns.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.Attr), since the class is sealed and this is the type registered
				// with _members.
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Per-class peer table for R$attr. It is created when Attr is first used, apart from
			/// R's own table, so reading an Attr property does not depend on R having been used.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$attr", typeof (global::Galvorio.Torrelio.Maps.Api.R.Attr));

			/// <summary>
			/// Used when a Java R$attr instance is handed to managed code. The transfer value
			/// decides whether this peer takes over the given reference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Attr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Builds a fresh Java R$attr through its no-argument constructor. The steps match R's
			/// constructor but use Attr's _members.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Attr () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when activation from Java has already attached a handle.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts creating the ()V instance for the runtime type, which is always Attr
				// here.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Takes ownership of the new local reference before construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor call now that the handle is set.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.color.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$color", DoNotGenerateAcw=true)]
		public sealed class Color : global::Java.Lang.Object {
			/// <summary>
			/// Each Color property reads one static int from R$color. By Android convention, these
			/// values are color resource ids to resolve through resources, not packed color values.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("emui_color_gray_1")]
			public static int EmuiColorGray1 {
				get {
					// The suffix .I marks an int field. The property name keeps the digit 1 from
					// the Java name emui_color_gray_1.
					return _members.StaticFields.GetInt32Value ("emui_color_gray_1.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("emui_color_gray_10")]
			public static int EmuiColorGray10 {
				get {
					return _members.StaticFields.GetInt32Value ("emui_color_gray_10.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("emui_color_gray_7")]
			public static int EmuiColorGray7 {
				get {
					return _members.StaticFields.GetInt32Value ("emui_color_gray_7.I");
				}
			}

			/// <summary>
			/// The hex-looking part belongs only to the field name. The property returns whatever
			/// id the Java field holds, not that color.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("upsdk_blue_text_007dff")]
			public static int UpsdkBlueText007dff {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_blue_text_007dff.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_category_button_select_pressed")]
			public static int UpsdkCategoryButtonSelectPressed {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_category_button_select_pressed.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_color_gray_1")]
			public static int UpsdkColorGray1 {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_color_gray_1.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_color_gray_10")]
			public static int UpsdkColorGray10 {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_color_gray_10.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_color_gray_7")]
			public static int UpsdkColorGray7 {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_color_gray_7.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_white")]
			public static int UpsdkWhite {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_white.I");
				}
			}

			/// <summary>
			/// JNI handle of R$color, owned by Color's _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns Color's own peer table, which hides the outer R field of the same name.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Class handle of R$color, passed to the base class for its dispatch check.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// typeof(R.Color), fixed because the class is sealed.
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Peer table bound to R$color. Inside Color it is the table every property and
			/// constructor step uses.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$color", typeof (global::Galvorio.Torrelio.Maps.Api.R.Color));

			/// <summary>
			/// Wraps an existing Java R$color reference according to transfer and creates nothing
			/// new.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Color (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Makes a new Java R$color object with the no-argument constructor, starting from an
			/// empty handle.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Color () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the Java side has already supplied this peer's handle.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Begins creating the instance for the ()V signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The peer becomes owner of the local reference returned above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the constructor against the handle that is now set.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.dimen.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$dimen", DoNotGenerateAcw=true)]
		public sealed class Dimen : global::Java.Lang.Object {
			/// <summary>
			/// Dimen properties return dimension resource ids from R$dimen. A size in pixels exists
			/// only after the id is resolved against the current resources.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("upsdk_margin_l")]
			public static int UpsdkMarginL {
				get {
					// Reads the int field upsdk_margin_l. The trailing letters come from the Java
					// name and are used as they stand.
					return _members.StaticFields.GetInt32Value ("upsdk_margin_l.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_margin_m")]
			public static int UpsdkMarginM {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_margin_m.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_margin_xs")]
			public static int UpsdkMarginXs {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_margin_xs.I");
				}
			}

			/// <summary>
			/// The digit in upsdk_master_body_2 is part of the field name, not an index into
			/// anything.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("upsdk_master_body_2")]
			public static int UpsdkMasterBody2 {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_master_body_2.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_master_subtitle")]
			public static int UpsdkMasterSubtitle {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_master_subtitle.I");
				}
			}

			/// <summary>
			/// Handle of the R$dimen class held by Dimen's _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes Dimen's peer table to the runtime and hides the outer R member.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// R$dimen handle for the base class's dispatch decision.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.Dimen).
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Static peer table for R$dimen, shared by all Dimen members.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$dimen", typeof (global::Galvorio.Torrelio.Maps.Api.R.Dimen));

			/// <summary>
			/// Wrapping constructor for an existing R$dimen object. The reference is owned as
			/// transfer specifies.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Dimen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new R$dimen object through the ()V constructor.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Dimen () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if activation has already assigned a handle.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts creation for the actual runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Stores and takes ownership of the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the ()V constructor call on the stored handle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.drawable.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$drawable", DoNotGenerateAcw=true)]
		public sealed class Drawable : global::Java.Lang.Object {
			/// <summary>
			/// Values from R$drawable are drawable resource ids, each read through JNI on every
			/// access.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("upsdk_btn_emphasis_normal_layer")]
			public static int UpsdkBtnEmphasisNormalLayer {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_btn_emphasis_normal_layer.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_cancel_bg")]
			public static int UpsdkCancelBg {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_cancel_bg.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_cancel_normal")]
			public static int UpsdkCancelNormal {
				get {
					// Reads upsdk_cancel_normal. A neighbouring field such as upsdk_cancel_bg is a
					// separate field with its own id.
					return _members.StaticFields.GetInt32Value ("upsdk_cancel_normal.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_cancel_pressed_bg")]
			public static int UpsdkCancelPressedBg {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_cancel_pressed_bg.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_third_download_bg")]
			public static int UpsdkThirdDownloadBg {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_third_download_bg.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_update_all_button")]
			public static int UpsdkUpdateAllButton {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_update_all_button.I");
				}
			}

			/// <summary>
			/// Handle of R$drawable taken from this class's peer table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns Drawable's _members, not the outer R instance.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// R$drawable class handle for the base class's comparison.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.Drawable).
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Binds R$drawable to Drawable. It is created once for the class.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$drawable", typeof (global::Galvorio.Torrelio.Maps.Api.R.Drawable));

			/// <summary>
			/// Wraps an R$drawable reference that already exists.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new R$drawable object with no arguments.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Drawable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns at once when the handle already exists.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts the ()V creation.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Hands the local reference to this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction after the handle is set.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.id.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$id", DoNotGenerateAcw=true)]
		public sealed class Id : global::Java.Lang.Object {
			/// <summary>
			/// Id properties return view or item ids from R$id. The property Action maps the Java
			/// field action.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("action")]
			public static int Action {
				get {
					return _members.StaticFields.GetInt32Value ("action.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("allsize_textview")]
			public static int AllsizeTextview {
				get {
					return _members.StaticFields.GetInt32Value ("allsize_textview.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("appsize_textview")]
			public static int AppsizeTextview {
				get {
					return _members.StaticFields.GetInt32Value ("appsize_textview.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cancel_bg")]
			public static int CancelBg {
				get {
					return _members.StaticFields.GetInt32Value ("cancel_bg.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("cancel_imageview")]
			public static int CancelImageview {
				get {
					return _members.StaticFields.GetInt32Value ("cancel_imageview.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("content_layout")]
			public static int ContentLayout {
				get {
					return _members.StaticFields.GetInt32Value ("content_layout.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("content_textview")]
			public static int ContentTextview {
				get {
					return _members.StaticFields.GetInt32Value ("content_textview.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("divider")]
			public static int Divider {
				get {
					return _members.StaticFields.GetInt32Value ("divider.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("download_info_progress")]
			public static int DownloadInfoProgress {
				get {
					return _members.StaticFields.GetInt32Value ("download_info_progress.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("enable_service_text")]
			public static int EnableServiceText {
				get {
					return _members.StaticFields.GetInt32Value ("enable_service_text.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_message_text")]
			public static int TorrelioMessageText {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_message_text.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_progress_bar")]
			public static int TorrelioProgressBar {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_progress_bar.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_progress_text")]
			public static int TorrelioProgressText {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_progress_text.I");
				}
			}

			/// <summary>
			/// Hybrid, None, Normal, Satellite and Terrain read the fields hybrid, none, normal,
			/// satellite and terrain. They are ordinary int properties, not enum members, and their
			/// values are whatever ids those fields hold.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("hybrid")]
			public static int Hybrid {
				get {
					return _members.StaticFields.GetInt32Value ("hybrid.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("name_layout")]
			public static int NameLayout {
				get {
					return _members.StaticFields.GetInt32Value ("name_layout.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("name_textview")]
			public static int NameTextview {
				get {
					return _members.StaticFields.GetInt32Value ("name_textview.I");
				}
			}

			/// <summary>
			/// None is a property name here, so it does not clash with anything in C#. The lookup
			/// string keeps the lowercase Java name.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("none")]
			public static int None {
				get {
					return _members.StaticFields.GetInt32Value ("none.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("normal")]
			public static int Normal {
				get {
					return _members.StaticFields.GetInt32Value ("normal.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("satellite")]
			public static int Satellite {
				get {
					return _members.StaticFields.GetInt32Value ("satellite.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("scroll_layout")]
			public static int ScrollLayout {
				get {
					return _members.StaticFields.GetInt32Value ("scroll_layout.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("size_layout")]
			public static int SizeLayout {
				get {
					return _members.StaticFields.GetInt32Value ("size_layout.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("terrain")]
			public static int Terrain {
				get {
					return _members.StaticFields.GetInt32Value ("terrain.I");
				}
			}

			/// <summary>
			/// The field names third_app_dl_progress_text and third_app_dl_progressbar differ only
			/// in their last part. Each property reads its own field.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("third_app_dl_progress_text")]
			public static int ThirdAppDlProgressText {
				get {
					return _members.StaticFields.GetInt32Value ("third_app_dl_progress_text.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("third_app_dl_progressbar")]
			public static int ThirdAppDlProgressbar {
				get {
					return _members.StaticFields.GetInt32Value ("third_app_dl_progressbar.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("third_app_warn_text")]
			public static int ThirdAppWarnText {
				get {
					return _members.StaticFields.GetInt32Value ("third_app_warn_text.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("version_layout")]
			public static int VersionLayout {
				get {
					return _members.StaticFields.GetInt32Value ("version_layout.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("version_textview")]
			public static int VersionTextview {
				get {
					return _members.StaticFields.GetInt32Value ("version_textview.I");
				}
			}

			/// <summary>
			/// Handle of R$id from Id's peer table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns Id's own peer table to the runtime.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// R$id handle for the base class's dispatch check.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.Id).
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Peer table for R$id, used by all of its properties.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$id", typeof (global::Galvorio.Torrelio.Maps.Api.R.Id));

			/// <summary>
			/// Wraps an existing R$id Java object.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Id (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new R$id object through ()V.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Id () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation if a handle is already present.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts creating the instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Takes over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.layout.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$layout", DoNotGenerateAcw=true)]
		public sealed class Layout : global::Java.Lang.Object {
			/// <summary>
			/// Layout properties return layout resource ids from R$layout, which is what layout
			/// inflation takes. The lookup string keeps the Java spelling
			/// activity_endisable_service.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("activity_endisable_service")]
			public static int ActivityEndisableService {
				get {
					return _members.StaticFields.GetInt32Value ("activity_endisable_service.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_download_progress")]
			public static int TorrelioDownloadProgress {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_download_progress.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_app_dl_progress_dialog")]
			public static int UpsdkAppDlProgressDialog {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_app_dl_progress_dialog.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_ota_update_view")]
			public static int UpsdkOtaUpdateView {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_ota_update_view.I");
				}
			}

			/// <summary>
			/// Handle of R$layout.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns Layout's peer table, which hides R's.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// R$layout handle for the base class's comparison.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.Layout).
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Static peer table for R$layout.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$layout", typeof (global::Galvorio.Torrelio.Maps.Api.R.Layout));

			/// <summary>
			/// Wraps an existing R$layout reference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Layout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Builds a new R$layout object with no arguments.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Layout () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if already bound to a Java object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts the ()V creation.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Stores the new reference as this peer's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$string", DoNotGenerateAcw=true)]
		public sealed class String : global::Java.Lang.Object {
			/// <summary>
			/// Inside R, the name String means this nested class rather than System.String, so code
			/// here that needs text must use the string keyword or a fully qualified name. Each
			/// property returns a string resource id from R$string; the text is found only by
			/// resolving that id.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("app_name")]
			public static int AppName {
				get {
					return _members.StaticFields.GetInt32Value ("app_name.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_abort")]
			public static int TorrelioAbort {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_abort.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_abort_message")]
			public static int TorrelioAbortMessage {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_abort_message.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_base_vmall")]
			public static int TorrelioBaseVmall {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_base_vmall.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_bindfaildlg_message")]
			public static int TorrelioBindfaildlgMessage {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_bindfaildlg_message.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_bindfaildlg_title")]
			public static int TorrelioBindfaildlgTitle {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_bindfaildlg_title.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_cancel")]
			public static int TorrelioCancel {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_cancel.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_check_failure")]
			public static int TorrelioCheckFailure {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_check_failure.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_check_no_update")]
			public static int TorrelioCheckNoUpdate {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_check_no_update.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_checking")]
			public static int TorrelioChecking {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_checking.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_confirm")]
			public static int TorrelioConfirm {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_confirm.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_download_failure")]
			public static int TorrelioDownloadFailure {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_download_failure.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_download_no_space")]
			public static int TorrelioDownloadNoSpace {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_download_no_space.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_download_retry")]
			public static int TorrelioDownloadRetry {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_download_retry.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_downloading")]
			public static int TorrelioDownloading {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_downloading.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_downloading_loading")]
			public static int TorrelioDownloadingLoading {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_downloading_loading.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_downloading_new")]
			public static int TorrelioDownloadingNew {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_downloading_new.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_gamebox_name")]
			public static int TorrelioGameboxName {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_gamebox_name.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_install")]
			public static int TorrelioInstall {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_install.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_install_message")]
			public static int TorrelioInstallMessage {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_install_message.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_retry")]
			public static int TorrelioRetry {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_retry.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_update")]
			public static int TorrelioUpdate {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_update.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_update_continue")]
			public static int TorrelioUpdateContinue {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_update_continue.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_update_message")]
			public static int TorrelioUpdateMessage {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_update_message.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_update_message_new")]
			public static int TorrelioUpdateMessageNew {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_update_message_new.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_update_nettype")]
			public static int TorrelioUpdateNettype {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_update_nettype.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("torrelio_update_title")]
			public static int TorrelioUpdateTitle {
				get {
					return _members.StaticFields.GetInt32Value ("torrelio_update_title.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_app_dl_installing")]
			public static int UpsdkAppDlInstalling {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_app_dl_installing.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_app_download_info_new")]
			public static int UpsdkAppDownloadInfoNew {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_app_download_info_new.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_app_download_installing")]
			public static int UpsdkAppDownloadInstalling {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_app_download_installing.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_app_size")]
			public static int UpsdkAppSize {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_app_size.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_app_version")]
			public static int UpsdkAppVersion {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_app_version.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_appstore_install")]
			public static int UpsdkAppstoreInstall {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_appstore_install.I");
				}
			}

			/// <summary>
			/// Returns the id of a string resource and not any address text. The text needs a
			/// resource lookup with this id.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("upsdk_apptouch_store_url")]
			public static int UpsdkApptouchStoreUrl {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_apptouch_store_url.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_cancel")]
			public static int UpsdkCancel {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_cancel.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_checking_update_prompt")]
			public static int UpsdkCheckingUpdatePrompt {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_checking_update_prompt.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_choice_update")]
			public static int UpsdkChoiceUpdate {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_choice_update.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_connect_server_fail_prompt_toast")]
			public static int UpsdkConnectServerFailPromptToast {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_connect_server_fail_prompt_toast.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_detail")]
			public static int UpsdkDetail {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_detail.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_getting_message_fail_prompt_toast")]
			public static int UpsdkGettingMessageFailPromptToast {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_getting_message_fail_prompt_toast.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_no_available_network_prompt_toast")]
			public static int UpsdkNoAvailableNetworkPromptToast {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_no_available_network_prompt_toast.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_ota_app_name")]
			public static int UpsdkOtaAppName {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_ota_app_name.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_ota_cancel")]
			public static int UpsdkOtaCancel {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_ota_cancel.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_ota_force_cancel_new")]
			public static int UpsdkOtaForceCancelNew {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_ota_force_cancel_new.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_ota_notify_updatebtn")]
			public static int UpsdkOtaNotifyUpdatebtn {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_ota_notify_updatebtn.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_ota_title")]
			public static int UpsdkOtaTitle {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_ota_title.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_storage_utils")]
			public static int UpsdkStorageUtils {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_storage_utils.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_store_url")]
			public static int UpsdkStoreUrl {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_store_url.I");
				}
			}

			/// <summary>
			/// The long field name is matched exactly, _ex ending included. A shortened name would
			/// fail the JNI lookup.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("upsdk_third_app_dl_cancel_download_prompt_ex")]
			public static int UpsdkThirdAppDlCancelDownloadPromptEx {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_third_app_dl_cancel_download_prompt_ex.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_third_app_dl_install_failed")]
			public static int UpsdkThirdAppDlInstallFailed {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_third_app_dl_install_failed.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_third_app_dl_sure_cancel_download")]
			public static int UpsdkThirdAppDlSureCancelDownload {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_third_app_dl_sure_cancel_download.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("upsdk_update_check_no_new_version")]
			public static int UpsdkUpdateCheckNoNewVersion {
				get {
					return _members.StaticFields.GetInt32Value ("upsdk_update_check_no_new_version.I");
				}
			}

			/// <summary>
			/// Handle of R$string held by this class's peer table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the R$string peer table.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// R$string handle for the base class's dispatch check.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.String), the nested class and not System.String.
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Peer table for R$string. The typeof here names the nested String explicitly.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$string", typeof (global::Galvorio.Torrelio.Maps.Api.R.String));

			/// <summary>
			/// Wraps an existing R$string Java reference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new R$string object through ()V.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe String () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle was already assigned.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts creating the instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Takes ownership of the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		/// <summary>
		/// Wrapper class for Java class com.galvorio.torrelio.maps.api.R.styleable.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/galvorio/torrelio/maps/api/R$styleable", DoNotGenerateAcw=true)]
		public sealed class Styleable : global::Java.Lang.Object {
			[global::Android.Runtime.RegisterAttribute("MapAttrs")]
			public static global::System.Collections.Generic.IList<int> MapAttrs {
				get {
					// GetObjectValue returns a JNI reference whose Handle is what FromJniHandle
					// wraps. The array holds the attribute ids that make up the MapAttrs set.
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("MapAttrs.[I").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each MapAttrs_ property gives a position in the MapAttrs array, following Android's
			/// styleable convention. If MapAttrsCameraZoom were 7, then MapAttrs[7] would equal
			/// Attr.CameraZoom, and a TypedArray obtained for the MapAttrs set would be read at
			/// index 7 for that attribute.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("MapAttrs_ambientEnabled")]
			public static int MapAttrsAmbientEnabled {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_ambientEnabled.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraBearing")]
			public static int MapAttrsCameraBearing {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraBearing.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraMaxZoomPreference")]
			public static int MapAttrsCameraMaxZoomPreference {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraMaxZoomPreference.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraMinZoomPreference")]
			public static int MapAttrsCameraMinZoomPreference {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraMinZoomPreference.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraTargetLat")]
			public static int MapAttrsCameraTargetLat {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraTargetLat.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraTargetLng")]
			public static int MapAttrsCameraTargetLng {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraTargetLng.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraTilt")]
			public static int MapAttrsCameraTilt {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraTilt.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_cameraZoom")]
			public static int MapAttrsCameraZoom {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_cameraZoom.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_latLngBoundsNorthEastLatitude")]
			public static int MapAttrsLatLngBoundsNorthEastLatitude {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_latLngBoundsNorthEastLatitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_latLngBoundsNorthEastLongitude")]
			public static int MapAttrsLatLngBoundsNorthEastLongitude {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_latLngBoundsNorthEastLongitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_latLngBoundsSouthWestLatitude")]
			public static int MapAttrsLatLngBoundsSouthWestLatitude {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_latLngBoundsSouthWestLatitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_latLngBoundsSouthWestLongitude")]
			public static int MapAttrsLatLngBoundsSouthWestLongitude {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_latLngBoundsSouthWestLongitude.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_liteMode")]
			public static int MapAttrsLiteMode {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_liteMode.I");
				}
			}

			/// <summary>
			/// An index, not an attribute id. Pair it with the array from MapAttrs, or with a
			/// TypedArray built from that array, not with Attr.MapType directly.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("MapAttrs_mapType")]
			public static int MapAttrsMapType {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_mapType.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiCompass")]
			public static int MapAttrsUiCompass {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiCompass.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiMapToolbar")]
			public static int MapAttrsUiMapToolbar {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiMapToolbar.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiRotateGestures")]
			public static int MapAttrsUiRotateGestures {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiRotateGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiScrollGestures")]
			public static int MapAttrsUiScrollGestures {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiScrollGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiScrollGesturesDuringRotateOrZoom")]
			public static int MapAttrsUiScrollGesturesDuringRotateOrZoom {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiScrollGesturesDuringRotateOrZoom.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiTiltGestures")]
			public static int MapAttrsUiTiltGestures {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiTiltGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiZoomControls")]
			public static int MapAttrsUiZoomControls {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiZoomControls.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_uiZoomGestures")]
			public static int MapAttrsUiZoomGestures {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_uiZoomGestures.I");
				}
			}

			[global::Android.Runtime.RegisterAttribute("MapAttrs_useViewLifecycle")]
			public static int MapAttrsUseViewLifecycle {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_useViewLifecycle.I");
				}
			}

			/// <summary>
			/// Index of zOrderOnTop in MapAttrs. The lookup string keeps the Java casing with its
			/// lowercase z.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute("MapAttrs_zOrderOnTop")]
			public static int MapAttrsZOrderOnTop {
				get {
					return _members.StaticFields.GetInt32Value ("MapAttrs_zOrderOnTop.I");
				}
			}

			/// <summary>
			/// Handle of R$styleable.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns Styleable's own peer table to the runtime.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// R$styleable handle for the base class's dispatch check.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Always typeof(R.Styleable).
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Peer table for R$styleable, used for both the int index fields and the MapAttrs
			/// array field.
			/// </summary>
			private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/maps/api/R$styleable", typeof (global::Galvorio.Torrelio.Maps.Api.R.Styleable));

			/// <summary>
			/// Wraps an existing R$styleable reference as transfer directs.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This parameter is required as it is part of what differentiates this constructor from the public constructor.")]
			internal Styleable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new R$styleable object through its no-argument constructor.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Styleable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns when the Java side has already set the handle.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Starts the ()V creation for the runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The peer takes ownership of the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes the constructor on the now-set handle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
	}
}
