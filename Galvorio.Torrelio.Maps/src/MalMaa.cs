/*
 * Connects Java and .NET across the Java class mal$maa and its nested class mal$maa$maa. Java
 * calls into the abstract MalMaa, which extends Binder, arrive at n_ methods; the runtime binds
 * these through the Get…Handler names in each Register attribute. Each n_ method finds the managed
 * peer for the Java this and makes a virtual call to an override that a subclass supplies. The
 * static A(IBinder) calls the other way: it runs a static Java method and wraps the result as an
 * IMal. The nested Maa wraps an existing Java object and forwards each IMal call to Java without
 * virtual dispatch.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/maps/mal$maa", DoNotGenerateAcw=true)]
	public abstract class MalMaa : global::Android.OS.Binder, global::Galvorio.Torrelio.Maps.IMal {
		/// <summary>
		/// Binds this type to the Java class com/galvorio/torrelio/maps/mal$maa. Every method and field
		/// lookup below resolves against this name, so it must match the Java class exactly. A
		/// mismatch fails at run time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/mal$maa", typeof (MalMaa));

		/// <summary>
		/// Returns the JNI class reference that _members resolved for mal$maa. That reference stays
		/// owned by _members, so code using class_ref must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Java.Interop looks up this instance's Java methods and fields through this table.
			// Returning the per-class _members ties every such lookup to the mal$maa name.
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report what _members holds: the Java class handle here and the
		/// managed type below. They must stay consistent with the Register name on the class,
		/// because the base object code uses them when deciding how to dispatch calls on an
		/// instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is implemented and is preserved.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is preserved.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is implemented and is preserved.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is preserved.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. javaReference is its JNI
		/// handle, and transfer says whether this wrapper takes over that reference or leaves it
		/// with the caller. Subclasses pass both through unchanged.
		/// </summary>
		protected MalMaa (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[global::Android.Runtime.Register ("a", "(Landroid/os/IBinder;)Lcom/galvorio/torrelio/maps/mal;", "")]
		public static unsafe global::Galvorio.Torrelio.Maps.IMal A (global::Android.OS.IBinder p0)
		{
			// The key is the Java method name, a dot, then its JNI signature. It must equal the
			// signature in the Register attribute above, or the method lookup fails when the call
			// is made rather than at build time.
			const string __id = "a.(Landroid/os/IBinder;)Lcom/galvorio/torrelio/maps/mal;";
			try {
				// One slot per Java parameter. stackalloc places the array on the stack, so it
				// lives only for this call and needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder goes to Java as a zero handle, which Java reads as null. A
				// non-null p0 that is not a Java.Lang.Object makes the cast throw
				// InvalidCastException before any Java call happens.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the static Java method on mal$maa with no instance. The result is a JNI
				// object reference, which the next line turns into a managed wrapper.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// releases it, so it must not also be deleted here. The trailing ! only silences
				// the nullable warning; it adds no run-time check.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMal> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0's managed wrapper reachable until the Java call has returned. Without
				// this, the collector could finalize the wrapper and release its handle while Java
				// is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Starts null and is filled on first use, so each later request for the handler reuses the
		/// same delegate instead of allocating a new one.
		/// </summary>
		static Delegate? cb_a;

		/// <summary>
		/// The Register attribute on A() names this method as a string, and that is how the runtime
		/// finds it when binding the Java native method. Renaming it without updating the string
		/// breaks the link at run time.
		/// </summary>
		static Delegate GetAHandler ()
		{
			// CreateDelegate wraps n_A in a delegate that can be handed to JNI, adding the
			// runtime's handling for exceptions that escape managed code. The cast type
			// _JniMarshal_PP_V must fit n_A exactly: two pointer parameters and a void result.
			if (cb_a is null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_A);

			return cb_a;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in A(...) is repackaged native handle.")]
		static void n_A (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls in with its JNIEnv pointer and the Java this, and GetObject finds or
			// creates the managed MalMaa peer for that handle. DoNotTransfer is used because Java
			// still owns that reference for the length of the call.
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// This is a virtual call, so it reaches the subclass override that belongs to the peer
			// found above.
			__this.A ();
		}

		/// <summary>
		/// The third argument names the handler, which is what lets a Java call to a() reach an
		/// override of this abstract method. The signature ()V means no parameters and no result.
		/// </summary>
		[global::Android.Runtime.Register ("a", "()V", "GetAHandler")]
		public abstract void A ();

		static Delegate? cb_a_Landroid_os_Bundle_;

		static Delegate GetA_Landroid_os_Bundle_Handler ()
		{
			// _JniMarshal_PPL_V adds one object reference after the two pointers, which matches
			// native_p0 in n_A_Landroid_os_Bundle_.
			if (cb_a_Landroid_os_Bundle_ is null)
				cb_a_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Landroid_os_Bundle_);

			return cb_a_Landroid_os_Bundle_;
		}

		static void n_A_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_p0 from Java becomes a null Bundle, so overrides of A(Bundle?) must
			// accept null.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);

			// The compiler picks A(Bundle?) from p0's static type. The other one-argument
			// overloads take IObjectWrapper and IMbb, so the parameter types keep the calls apart.
			__this.A (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("a", "(Landroid/os/Bundle;)V", "GetA_Landroid_os_Bundle_Handler")]
		public abstract void A (global::Android.OS.Bundle? p0);

		/// <summary>
		/// Every A overload shares the Java name a. Each cache field and handler therefore carries
		/// its parameter types in its name to stay distinct, and the matching Register strings
		/// differ only in their signatures.
		/// </summary>
		static Delegate? cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;

		static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
		{
			if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ is null)
				cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);

			return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		}

		static void n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The same ownership rule applies as for Bundle: the reference is borrowed with
			// DoNotTransfer, and a zero handle gives a null p0.
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);

			// Dispatches to the A(IObjectWrapper?) override. A subclass that wants to handle this
			// Java call must override this overload specifically.
			__this.A (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper']]"
		[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V", "GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler")]
		public abstract void A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p0);

		static Delegate? cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_;

		static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_Handler ()
		{
			// _JniMarshal_PPLLL_L takes env, this and three object references, and returns one
			// reference. Apart from n_AsBinder, this is the only handler in MalMaa whose n_ method
			// returns a value.
			if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_ is null)
				cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_);

			return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_;
		}

		static IntPtr n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The three handles are wrapped in Java parameter order, each without taking
			// ownership. The override's parameter order must match, or values land in the wrong
			// argument.
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);

			// ToLocalJniHandle turns the override's result into a new local reference for Java to
			// receive. A null result goes back as a zero handle, which Java reads as null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.A (p0, p1, p2));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper'] and parameter[2][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper'] and parameter[3][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Landroid/os/Bundle;)Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;", "GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Landroid_os_Bundle_Handler")]
		public abstract global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p0, global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p1, global::Android.OS.Bundle? p2);

		static Delegate? cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_;

		static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_Handler ()
		{
			// _JniMarshal_PPLLL_V takes the same three references as the handler above but returns
			// nothing, because this overload of a is void.
			if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_ is null)
				cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_);

			return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_;
		}

		static void n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p1 is wrapped as GalvorioMapOptions. A null from Java yields a null p1.
			var p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);

			// The GalvorioMapOptions-typed p1 is what separates this call from the three-argument
			// overload that returns an IObjectWrapper.
			__this.A (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper'] and parameter[2][@type='com.galvorio.torrelio.maps.GalvorioMapOptions'] and parameter[3][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;Landroid/os/Bundle;)V", "GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Landroid_os_Bundle_Handler")]
		public abstract void A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p0, global::Galvorio.Torrelio.Maps.GalvorioMapOptions? p1, global::Android.OS.Bundle? p2);

		static Delegate? cb_a_Lcom_galvorio_torrelio_maps_mbb_;

		static Delegate GetA_Lcom_galvorio_torrelio_maps_mbb_Handler ()
		{
			// Same single-reference delegate shape as the Bundle and IObjectWrapper handlers; only
			// the wrapped n_ method differs.
			if (cb_a_Lcom_galvorio_torrelio_maps_mbb_ is null)
				cb_a_Lcom_galvorio_torrelio_maps_mbb_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_galvorio_torrelio_maps_mbb_);

			return cb_a_Lcom_galvorio_torrelio_maps_mbb_;
		}

		static void n_A_Lcom_galvorio_torrelio_maps_mbb_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The mbb parameter arrives through the IMbb interface type. A zero handle from Java
			// gives a null p0.
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMbb> (native_p0, JniHandleOwnership.DoNotTransfer);

			__this.A (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.maps.mbb']]"
		[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/maps/mbb;)V", "GetA_Lcom_galvorio_torrelio_maps_mbb_Handler")]
		public abstract void A (global::Galvorio.Torrelio.Maps.IMbb? p0);

		/// <summary>
		/// B through H follow one pattern: a cached delegate, a handler named in the Register
		/// attribute, and an n_ method that finds the peer and makes a virtual call with no
		/// arguments. Each method needs its own cache field, because sharing one would hand Java
		/// the wrong target.
		/// </summary>
		static Delegate? cb_b;

		static Delegate GetBHandler ()
		{
			// _JniMarshal_PP_V fits every no-argument handler here, because each takes only the
			// env and this pointers and returns nothing.
			if (cb_b is null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_B);

			return cb_b;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='b' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in B(...) is repackaged native handle.")]
		static void n_B (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			__this.B ();
		}

		/// <summary>
		/// Java name b with signature ()V. Java calls reach this override only through the delegate
		/// that GetBHandler returns once the runtime has registered it.
		/// </summary>
		[global::Android.Runtime.Register ("b", "()V", "GetBHandler")]
		public abstract void B ();

		static Delegate? cb_c;

		static Delegate GetCHandler ()
		{
			if (cb_c is null)
				cb_c = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_C);

			return cb_c;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='c' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in C(...) is repackaged native handle.")]
		static void n_C (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// Virtual dispatch again: the peer's own override of C runs, not anything on MalMaa.
			__this.C ();
		}

		[global::Android.Runtime.Register ("c", "()V", "GetCHandler")]
		public abstract void C ();

		static Delegate? cb_d;

		static Delegate GetDHandler ()
		{
			if (cb_d is null)
				cb_d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_D);

			return cb_d;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='d' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in D(...) is repackaged native handle.")]
		static void n_D (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// Any exception from the override passes back through the wrapper built in
			// GetDHandler, not straight into the native caller.
			__this.D ();
		}

		[global::Android.Runtime.Register ("d", "()V", "GetDHandler")]
		public abstract void D ();

		static Delegate? cb_e;

		static Delegate GetEHandler ()
		{
			if (cb_e is null)
				cb_e = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_E);

			return cb_e;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='e' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in E(...) is repackaged native handle.")]
		static void n_E (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// E takes nothing from Java except the this handle, so the only lookup needed is the
			// peer.
			__this.E ();
		}

		[global::Android.Runtime.Register ("e", "()V", "GetEHandler")]
		public abstract void E ();

		static Delegate? cb_f;

		static Delegate GetFHandler ()
		{
			if (cb_f is null)
				cb_f = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_F);

			return cb_f;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='f' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in F(...) is repackaged native handle.")]
		static void n_F (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// Same shape as the handlers above it. Only the Java name f and the GetFHandler string
			// tie this method to its Java counterpart.
			__this.F ();
		}

		[global::Android.Runtime.Register ("f", "()V", "GetFHandler")]
		public abstract void F ();

		static Delegate? cb_g;

		static Delegate GetGHandler ()
		{
			if (cb_g is null)
				cb_g = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_G);

			return cb_g;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='g' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in G(...) is repackaged native handle.")]
		static void n_G (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// G uses the same pattern with Java name g; the handler string in its Register
			// attribute must stay GetGHandler.
			__this.G ();
		}

		[global::Android.Runtime.Register ("g", "()V", "GetGHandler")]
		public abstract void G ();

		static Delegate? cb_h;

		static Delegate GetHHandler ()
		{
			if (cb_h is null)
				cb_h = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_H);

			return cb_h;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='h' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in H(...) is repackaged native handle.")]
		static void n_H (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;

			// H is the last of the no-argument methods. A new Java method added to this class
			// needs all three parts, namely the cache field, the handler and the n_ method, plus a
			// Register entry that names the handler.
			__this.H ();
		}

		[global::Android.Runtime.Register ("h", "()V", "GetHHandler")]
		public abstract void H ();

		static Delegate? cb_asBinder;

		static Delegate GetAsBinderHandler ()
		{
			// Unlike the void handlers, this one uses _JniMarshal_PP_L because n_AsBinder returns
			// an object reference.
			if (cb_asBinder is null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);

			return cb_asBinder;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa']/method[@name='asBinder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public abstract global::Android.OS.IBinder? AsBinder ();
		/// <summary>
		/// n_AsBinder finds the peer with DoNotTransfer, calls the AsBinder override, and returns
		/// the IBinder as a new local reference. A null binder becomes a zero handle.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMemberTypes.PublicMethods' in call to 'Galvorio.Torrelio.Maps.MalMaa.AsBinder()'. The 'this' parameter of the method that contains this call does not have matching annotations.", Justification = "Implementation detail of JCW generator; 'this' argument in AsBinder(...) is repackaged native handle.")]
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MalMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AsBinder ());
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']"
		[global::Android.Runtime.Register ("com/galvorio/torrelio/maps/mal$maa$maa", DoNotGenerateAcw=true)]
		public sealed class Maa : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.IMal {
			/// <summary>
			/// Maa has its own _members, bound to mal$maa$maa, so its method IDs come from that
			/// nested Java class and not from the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/mal$maa$maa", typeof (Maa));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is implemented and is preserved.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is preserved.")]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is implemented and is preserved.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "We know that the Constructor(System.IntPtr, JniHandleOwnership) is preserved.")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot construct a Maa directly. Each
			/// instance wraps an existing Java object handle passed in with its ownership mode.
			/// </summary>
			internal Maa (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='a' and count(parameter)=0]"
			[global::Android.Runtime.Register ("a", "()V", "")]
			public unsafe void A ()
			{
				// The handler in each Register attribute of Maa is empty, so these methods only
				// call out to Java and give Java no path back into managed code.
				const string __id = "a.()V";
			try {
				// A nonvirtual call runs mal$maa$maa's own a() even if the Java object belongs to
				// a subclass that overrides it. Passing null for the arguments fits a method with
				// no parameters.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[global::Android.Runtime.Register ("a", "(Landroid/os/Bundle;)V", "")]
			public unsafe void A (global::Android.OS.Bundle? p0)
			{
				const string __id = "a.(Landroid/os/Bundle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same rule as in the static A: null becomes a zero handle, and any other
					// value must be a Java.Lang.Object or the cast throws.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Because KeepAlive runs in finally, the wrapper stays reachable even if the
					// Java call throws.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper']]"
			[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V", "")]
			public unsafe void A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p0)
			{
				const string __id = "a.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Same single-argument pattern as the Bundle overload; only the __id and the
					// parameter's interface type differ.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper'] and parameter[2][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper'] and parameter[3][@type='android.os.Bundle']]"
			[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Landroid/os/Bundle;)Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;", "")]
			public unsafe global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p0, global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p1, global::Android.OS.Bundle? p2)
			{
				const string __id = "a.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Landroid/os/Bundle;)Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;";
				try {
					// Three slots, filled in Java parameter order. Swapping any two would pass
					// values to the wrong Java parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					// InvokeNonvirtualObjectMethod returns a JniObjectReference whose Handle is a
					// local reference. The next line hands that reference over with
					// TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// There is no ! here, so a null Java result comes back as a null
					// IObjectWrapper, matching the nullable return type.
					return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// All three wrappers are kept alive until after the call; for a null argument,
					// KeepAlive has nothing to hold.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
					global::System.GC.KeepAlive (p2);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.galvorio.torrelio.feature.dynamic.IObjectWrapper'] and parameter[2][@type='com.galvorio.torrelio.maps.GalvorioMapOptions'] and parameter[3][@type='android.os.Bundle']]"
			[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;Landroid/os/Bundle;)V", "")]
			public unsafe void A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper? p0, global::Galvorio.Torrelio.Maps.GalvorioMapOptions? p1, global::Android.OS.Bundle? p2)
			{
				const string __id = "a.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;Landroid/os/Bundle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// p1 is sent as a GalvorioMapOptions handle, or as a zero handle when null.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					// The result is void, so nothing is wrapped. Compare the overload above, which
					// returns an IObjectWrapper.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
					global::System.GC.KeepAlive (p2);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.maps.mbb']]"
			[global::Android.Runtime.Register ("a", "(Lcom/galvorio/torrelio/maps/mbb;)V", "")]
			public unsafe void A (global::Galvorio.Torrelio.Maps.IMbb? p0)
			{
				const string __id = "a.(Lcom/galvorio/torrelio/maps/mbb;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Written with ?. and ?? instead of the ternary used elsewhere, but the handle
					// is the same: zero for null, otherwise the object's Handle.
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0)?.Handle ?? IntPtr.Zero);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='asBinder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "")]
			public unsafe global::Android.OS.IBinder? AsBinder ()
			{
				const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				// The returned reference goes to the IBinder wrapper with TransferLocalRef, which
				// makes the wrapper responsible for releasing it. A null result yields null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='b' and count(parameter)=0]"
			[global::Android.Runtime.Register ("b", "()V", "")]
			public unsafe void B ()
			{
				const string __id = "b.()V";
			try {
				// B through H each make a nonvirtual void call with no arguments, so there is no
				// argument to keep alive and their finally blocks have nothing to do.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='c' and count(parameter)=0]"
			[global::Android.Runtime.Register ("c", "()V", "")]
			public unsafe void C ()
			{
				const string __id = "c.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='d' and count(parameter)=0]"
			[global::Android.Runtime.Register ("d", "()V", "")]
			public unsafe void D ()
			{
				const string __id = "d.()V";
			try {
				// The __id string, d.()V, must match the Register signature; changing one without
				// the other makes the method lookup fail at the call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='e' and count(parameter)=0]"
			[global::Android.Runtime.Register ("e", "()V", "")]
			public unsafe void E ()
			{
				const string __id = "e.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='f' and count(parameter)=0]"
			[global::Android.Runtime.Register ("f", "()V", "")]
			public unsafe void F ()
			{
				const string __id = "f.()V";
			try {
				// As with the other calls, this runs the Java class's own f even when a subclass
				// overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='g' and count(parameter)=0]"
			[global::Android.Runtime.Register ("g", "()V", "")]
			public unsafe void G ()
			{
				const string __id = "g.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='mal.maa.maa']/method[@name='h' and count(parameter)=0]"
			[global::Android.Runtime.Register ("h", "()V", "")]
			public unsafe void H ()
			{
				const string __id = "h.()V";
			try {
				// The Java name h is case-sensitive, so the lowercase h in __id must stay
				// lowercase even though the C# method is H.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
			}

		}
	}
}
