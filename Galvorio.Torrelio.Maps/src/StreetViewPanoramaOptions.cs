#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Maps {
	/// <summary>
	/// Ties this managed type to the Java class named in the attribute; DoNotGenerateAcw=true means
	/// no Android callable wrapper is built for it, so the type only wraps the existing Java class,
	/// and being sealed it cannot be subclassed on the managed side either.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/torrelio/maps/StreetViewPanoramaOptions", DoNotGenerateAcw=true)]
	public sealed class StreetViewPanoramaOptions : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Maps to the static CREATOR field of the Java class, which the Android Parcelable
		/// machinery uses to rebuild instances from a Parcel.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The field key is the field name, a dot, then its JNI type descriptor. Each read
				// fetches the field again and wraps it; TransferLocalRef hands the fresh local
				// reference to the wrapper so it is not left behind.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the JNI class reference held by _members; new hides the inherited member so
		/// code in this assembly gets this class and not a base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared peer-member table so the base Java.Lang.Object resolves its own JNI
		/// lookups through the same class binding as this type; the attributes hide it from the
		/// debugger and from code completion.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1707:Identifiers should not contain underscores", Justification = "This follows Xamarin.Android codegen for C# bindings of Java type name.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1707:Identifiers should not contain underscores", Justification = "This follows Xamarin.Android codegen for C# bindings of Java type name.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base class the Java class handle, the same value class_ref returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1707:Identifiers should not contain underscores", Justification = "This follows Xamarin.Android codegen for C# bindings of Java type name.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type recorded in _members, paired with ThresholdClass for the base class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; the GetObject calls below use
		/// this constructor when they turn a returned handle into a StreetViewPanoramaOptions. The
		/// transfer value decides whether this peer takes over the reference or leaves it with the
		/// caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1707:Identifiers should not contain underscores", Justification = "This follows Xamarin.Android codegen for C# bindings of Java type name.")]
		internal StreetViewPanoramaOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{

		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/constructor[@name='StreetViewPanoramaOptions' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StreetViewPanoramaOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given no handle, so Handle is normally zero here; if it is
			// already set, a Java object is already bound to this peer and creating a second one
			// would replace it, so construction stops.
			if (Handle != IntPtr.Zero) {
				return;
			}
			// Looks up the no-argument Java constructor by its JNI signature ()V and starts
			// creating the Java object for the runtime type of this instance, getting back a local
			// reference to it.
			JniObjectReference _ret = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Adopts that local reference as this peer's handle before FinishCreateInstance runs,
			// so the Java object and the managed wrapper are bound by the time construction
			// completes.
			SetHandle (_ret.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the no-argument construction of the Java object now bound to this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getPanningGesturesEnabled' and count(parameter)=0]"
		public unsafe global::Java.Lang.Boolean PanningGesturesEnabled {
			// Getter for the Java method getPanningGesturesEnabled; the result is a Java Boolean
			// reference, not a C# bool, so callers read it with BooleanValue() and must allow for
			// the null that a Java Boolean can hold.
			[global::Android.Runtime.Register ("getPanningGesturesEnabled", "()Ljava/lang/Boolean;", "")]
			get  {
				// Key format is name, dot, JNI signature: () means no arguments and
				// Ljava/lang/Boolean; means it returns a java.lang.Boolean object.
				const string __id = "getPanningGesturesEnabled.()Ljava/lang/Boolean;";

				try {
					// Calls the Java method non-virtually on this object's handle with no
					// arguments and gets back a local reference to the result.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the reference in a managed Java.Lang.Boolean; TransferLocalRef lets
					// the wrapper own and release the local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getPanoramaId' and count(parameter)=0]"
		public unsafe string PanoramaId {
			// Getter for getPanoramaId, returning the Java string converted to a .NET string.
			[global::Android.Runtime.Register ("getPanoramaId", "()Ljava/lang/String;", "")]
			get  {
				const string __id = "getPanoramaId.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// JNIEnv.GetString copies the Java string's characters into a .NET string and,
					// because of TransferLocalRef, takes over and releases the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getPosition' and count(parameter)=0]"
		public unsafe global::Galvorio.Torrelio.Maps.Model.LatLng Position {
			// Getter for getPosition; the LatLng comes back as a managed peer over the Java
			// object, wrapped the same way as the other object getters.
			[global::Android.Runtime.Register ("getPosition", "()Lcom/galvorio/torrelio/maps/model/LatLng;", "")]
			get  {
				const string __id = "getPosition.()Lcom/galvorio/torrelio/maps/model/LatLng;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.LatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getRadius' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer Radius {
			// Getter for getRadius; it returns a Java Integer object, so the value is read with
			// IntValue() rather than used as a C# int.
			[global::Android.Runtime.Register ("getRadius", "()Ljava/lang/Integer;", "")]
			get  {
				const string __id = "getRadius.()Ljava/lang/Integer;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getSource' and count(parameter)=0]"
		public unsafe global::Galvorio.Torrelio.Maps.Model.StreetViewSource Source {
			// Getter for getSource, wrapping the Java StreetViewSource result.
			[global::Android.Runtime.Register ("getSource", "()Lcom/galvorio/torrelio/maps/model/StreetViewSource;", "")]
			get  {
				const string __id = "getSource.()Lcom/galvorio/torrelio/maps/model/StreetViewSource;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.StreetViewSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getStreetNamesEnabled' and count(parameter)=0]"
		public unsafe global::Java.Lang.Boolean StreetNamesEnabled {
			// Getter for getStreetNamesEnabled, following the same Java Boolean pattern as
			// PanningGesturesEnabled.
			[global::Android.Runtime.Register ("getStreetNamesEnabled", "()Ljava/lang/Boolean;", "")]
			get  {
				const string __id = "getStreetNamesEnabled.()Ljava/lang/Boolean;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getStreetViewPanoramaCamera' and count(parameter)=0]"
		public unsafe global::Galvorio.Torrelio.Maps.Model.StreetViewPanoramaCamera StreetViewPanoramaCamera {
			// Getter for getStreetViewPanoramaCamera; its setter is the PanoramaCamera method,
			// whose Java name panoramaCamera differs from the getter's.
			[global::Android.Runtime.Register ("getStreetViewPanoramaCamera", "()Lcom/galvorio/torrelio/maps/model/StreetViewPanoramaCamera;", "")]
			get  {
				const string __id = "getStreetViewPanoramaCamera.()Lcom/galvorio/torrelio/maps/model/StreetViewPanoramaCamera;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.StreetViewPanoramaCamera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getUseViewLifecycleInFragment' and count(parameter)=0]"
		public unsafe global::Java.Lang.Boolean UseViewLifecycleInFragment {
			// Getter for getUseViewLifecycleInFragment, another Java Boolean result.
			[global::Android.Runtime.Register ("getUseViewLifecycleInFragment", "()Ljava/lang/Boolean;", "")]
			get  {
				const string __id = "getUseViewLifecycleInFragment.()Ljava/lang/Boolean;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getUserNavigationEnabled' and count(parameter)=0]"
		public unsafe global::Java.Lang.Boolean UserNavigationEnabled {
			// Getter for getUserNavigationEnabled, another Java Boolean result.
			[global::Android.Runtime.Register ("getUserNavigationEnabled", "()Ljava/lang/Boolean;", "")]
			get  {
				const string __id = "getUserNavigationEnabled.()Ljava/lang/Boolean;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='getZoomGesturesEnabled' and count(parameter)=0]"
		public unsafe global::Java.Lang.Boolean ZoomGesturesEnabled {
			// Getter for getZoomGesturesEnabled, another Java Boolean result.
			[global::Android.Runtime.Register ("getZoomGesturesEnabled", "()Ljava/lang/Boolean;", "")]
			get  {
				const string __id = "getZoomGesturesEnabled.()Ljava/lang/Boolean;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Signature ()I: no arguments, and the Java method returns a primitive int.
			const string __id = "describeContents.()I";

			try {
				// The Int32 call returns a primitive, so there is no reference to wrap or release
				// and the value passes straight through.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='panningGesturesEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("panningGesturesEnabled", "(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokePanningGesturesEnabled (bool p0)
		{
			// Signature (Z) takes one Java boolean and returns a StreetViewPanoramaOptions object;
			// the method name differs from the PanningGesturesEnabled property because a C# class
			// cannot hold a property and a method under one name.
			const string __id = "panningGesturesEnabled.(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			// One slot per parameter in the JNI signature; stackalloc keeps the argument buffer on
			// the stack for the call, which is why the method is marked unsafe.
			var __args = stackalloc JniArgumentValue [1];
			// The C# bool converts directly to the JNI boolean that the Z in the signature
			// expects.
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The Java method returns an options object, wrapped here so calls can be chained,
				// e.g.
				// options.InvokePanningGesturesEnabled(true).InvokeZoomGesturesEnabled(false).
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='panoramaCamera' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.maps.model.StreetViewPanoramaCamera']]"
		[global::Android.Runtime.Register ("panoramaCamera", "(Lcom/galvorio/torrelio/maps/model/StreetViewPanoramaCamera;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions PanoramaCamera (global::Galvorio.Torrelio.Maps.Model.StreetViewPanoramaCamera p0)
		{
			// Setter for the camera read back by the StreetViewPanoramaCamera property; its single
			// argument is a Java object reference.
			const string __id = "panoramaCamera.(Lcom/galvorio/torrelio/maps/model/StreetViewPanoramaCamera;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [1];
			// A null camera is passed as IntPtr.Zero, which JNI delivers to Java as null;
			// otherwise the peer's existing handle is passed without making a new reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the camera wrapper reachable until the JNI call has returned, so it cannot
				// be collected and release the handle stored in __args while Java is still using
				// it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='panoramaId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("panoramaId", "(Ljava/lang/String;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokePanoramaId (string p0)
		{
			// Setter for the value read back by PanoramaId.
			const string __id = "panoramaId.(Ljava/lang/String;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			// Creates a Java string from the .NET string and returns a local reference that this
			// method must delete itself.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes that local reference in finally so it is freed whether the Java call
				// returns or throws; JNI local references are a limited resource within a native
				// frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='position' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.maps.model.LatLng']]"
		[global::Android.Runtime.Register ("position", "(Lcom/galvorio/torrelio/maps/model/LatLng;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokePosition (global::Galvorio.Torrelio.Maps.Model.LatLng p0)
		{
			// The position setter has four overloads, which the Java side tells apart only by the
			// signatures in these keys; this one takes just a LatLng.
			const string __id = "position.(Lcom/galvorio/torrelio/maps/model/LatLng;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [1];
			// A null LatLng becomes a Java null, as with the other object arguments.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the LatLng wrapper alive until the call returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='position' and count(parameter)=2 and parameter[1][@type='com.galvorio.torrelio.maps.model.LatLng'] and parameter[2][@type='com.galvorio.torrelio.maps.model.StreetViewSource']]"
		[global::Android.Runtime.Register ("position", "(Lcom/galvorio/torrelio/maps/model/LatLng;Lcom/galvorio/torrelio/maps/model/StreetViewSource;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokePosition (global::Galvorio.Torrelio.Maps.Model.LatLng p0, global::Galvorio.Torrelio.Maps.Model.StreetViewSource p1)
		{
			// Two-argument overload taking the LatLng and a StreetViewSource.
			const string __id = "position.(Lcom/galvorio/torrelio/maps/model/LatLng;Lcom/galvorio/torrelio/maps/model/StreetViewSource;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			// Two slots for the two object references, filled in the order the JNI signature lists
			// them.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay alive until the call ends, each guarding its own handle in
				// __args.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='position' and count(parameter)=2 and parameter[1][@type='com.galvorio.torrelio.maps.model.LatLng'] and parameter[2][@type='java.lang.Integer']]"
		[global::Android.Runtime.Register ("position", "(Lcom/galvorio/torrelio/maps/model/LatLng;Ljava/lang/Integer;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokePosition (global::Galvorio.Torrelio.Maps.Model.LatLng p0, global::Java.Lang.Integer p1)
		{
			// Overload taking the radius as a Java Integer object; a caller with a plain int wraps
			// it first, e.g. new Java.Lang.Integer(50), and a null p1 reaches Java as null.
			const string __id = "position.(Lcom/galvorio/torrelio/maps/model/LatLng;Ljava/lang/Integer;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='position' and count(parameter)=3 and parameter[1][@type='com.galvorio.torrelio.maps.model.LatLng'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='com.galvorio.torrelio.maps.model.StreetViewSource']]"
		[global::Android.Runtime.Register ("position", "(Lcom/galvorio/torrelio/maps/model/LatLng;Ljava/lang/Integer;Lcom/galvorio/torrelio/maps/model/StreetViewSource;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokePosition (global::Galvorio.Torrelio.Maps.Model.LatLng p0, global::Java.Lang.Integer p1, global::Galvorio.Torrelio.Maps.Model.StreetViewSource p2)
		{
			// Three-argument overload: LatLng, Integer radius, then StreetViewSource, matching the
			// order in the signature.
			const string __id = "position.(Lcom/galvorio/torrelio/maps/model/LatLng;Ljava/lang/Integer;Lcom/galvorio/torrelio/maps/model/StreetViewSource;)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Each of the three wrappers is kept alive until the call ends.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='streetNamesEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("streetNamesEnabled", "(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokeStreetNamesEnabled (bool p0)
		{
			// Setter for the value read back by StreetNamesEnabled, built like
			// InvokePanningGesturesEnabled.
			const string __id = "streetNamesEnabled.(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='toString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toString", "()Ljava/lang/String;", "")]
		public override sealed unsafe string ToString ()
		{
			// Returns the Java toString result; override sealed replaces Object.ToString and
			// blocks any further override.
			const string __id = "toString.()Ljava/lang/String;";

			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the returned Java string and releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='useViewLifecycleInFragment' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("useViewLifecycleInFragment", "(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokeUseViewLifecycleInFragment (bool p0)
		{
			// Setter for the value read back by UseViewLifecycleInFragment, built like the other
			// boolean setters.
			const string __id = "useViewLifecycleInFragment.(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='userNavigationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("userNavigationEnabled", "(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokeUserNavigationEnabled (bool p0)
		{
			// Setter for the value read back by UserNavigationEnabled.
			const string __id = "userNavigationEnabled.(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			// Signature (Landroid/os/Parcel;I)V: a Parcel object and an int flag with no return
			// value, which is why InvokeNonvirtualVoidMethod is used below.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The ParcelableWriteFlags enum is cast to its int value because the JNI signature
			// declares a plain int.
			__args [1] = new JniArgumentValue ((int) p1);
			try {
				// Java writes this object's state into the given parcel; nothing is returned, so
				// there is no reference to wrap.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until Java has finished writing into it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='StreetViewPanoramaOptions']/method[@name='zoomGesturesEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("zoomGesturesEnabled", "(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions InvokeZoomGesturesEnabled (bool p0)
		{
			// Setter for the value read back by ZoomGesturesEnabled.
			const string __id = "zoomGesturesEnabled.(Z)Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the Java result as an options object so the call can be chained.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		/// <summary>
		/// Shared binding used by every member above: it pairs the Java class name with this
		/// managed type and resolves fields, constructors and methods by their string keys. As a
		/// static readonly initializer it is set up before any member of the type runs and is never
		/// reassigned.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/StreetViewPanoramaOptions", typeof (StreetViewPanoramaOptions));

	}
}
