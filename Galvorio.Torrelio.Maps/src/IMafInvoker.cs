/*
 * Lets managed code call a Java object that implements com/galvorio/torrelio/maps/maf, and gives
 * Java static entry points into managed IMaf implementations. Every outbound call takes the same
 * path. It looks up a JNI method ID on class_ref and caches it, then packs each argument's handle
 * (zero for null) into a stack array. It invokes the method through JNIEnv and wraps any returned
 * local reference in a peer that takes ownership of it. Inbound n_ methods run that path in
 * reverse: they resolve handles to peers without taking ownership and turn the managed result back
 * into a local handle for Java. The constructor must finish before any call, because it rejects
 * handles of the wrong type and pins the class reference that every lookup needs and that Dispose
 * releases.
 */
using Android.OS;
using Android.Runtime;
using Galvorio.Torrelio.Feature.Dynamic;
using Java.Interop;
using Java.Lang;
using System;

namespace Galvorio.Torrelio.Maps
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.maps']/interface[@name='maf']"
	[global::Android.Runtime.Register("com/galvorio/torrelio/maps/maf", DoNotGenerateAcw = true)]
	internal class IMafInvoker : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.IMaf
	{
		/// <summary>
		/// Managed view of a Java object that implements com/galvorio/torrelio/maps/maf. Each public
		/// method forwards over JNI, and each n_ method is the entry Java uses to reach a managed
		/// implementation. Delegate fields are static so each delegate stays reachable for as long
		/// as the runtime holds its native entry point. A collected delegate would leave Java
		/// calling into freed code.
		/// </summary>
		private static Delegate cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that wraps n_A for the one-argument a. The first call creates it
		/// and stores it in the static field, and later calls return the stored instance. The cast
		/// fixes the delegate type to n_A's shape: three IntPtr arguments and no return value. A
		/// change to n_A's parameters has to be matched by the delegate type named here.
		/// </summary>
		static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
		{
			// The field starts out null and nothing in this class clears it, so once set, later
			// calls skip straight to the return.
			if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == null)
				cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);
			return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		}

		/// <summary>
		/// Java calls this for a with one IObjectWrapper argument. The JNI caller owns all three
		/// handles, so each lookup uses DoNotTransfer. The peers found here only borrow the
		/// references and must not delete them.
		/// </summary>
		static void n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds or creates the managed peer for the Java receiver. When the receiver is a
			// plain Java object, that peer can be an IMafInvoker, and the call below then goes
			// back out to Java through A.
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Interface dispatch picks the one-argument A. The Java method is void, so nothing
			// goes back to the caller.
			__this.A (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for a(IObjectWrapper); IntPtr.Zero means it has not been looked up
		/// yet. It is an instance field because it is resolved against this instance's class_ref,
		/// not the interface class.
		/// </summary>
		IntPtr id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		public unsafe void A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0)
		{
			// The name and descriptor must match the Java method exactly. The descriptor encodes
			// the one IObjectWrapper parameter and the V (void) return, and any mismatch fails
			// here on the first call, not at build time.
			if (id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == IntPtr.Zero)
				id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V");
			// One JValue slot per Java parameter. Stack memory is reclaimed when the method
			// returns, so the array never outlives the call.
			JValue* __args = stackalloc JValue [1];
			// A null argument goes across as a zero handle, which Java sees as null. A non-null
			// argument is cast to Java.Lang.Object to get its handle, so an IObjectWrapper
			// implementation that does not derive from Java.Lang.Object throws
			// InvalidCastException here.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The receiver is this invoker's own handle. A void call returns no reference, so
			// there is nothing to wrap or release.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_, __args);
		}

		/// <summary>
		/// Delegate cache for the two-argument a that takes GalvorioMapOptions. It is separate from
		/// the one-argument field because each Java overload is bound to its own native entry.
		/// </summary>
		private static Delegate cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the one-argument handler. The delegate shape here has four IntPtr
		/// parameters and an IntPtr return, matching this overload's n_ method.
		/// </summary>
		static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
		{
			if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
				cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
			return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		}

		/// <summary>
		/// Java's entry for a(IObjectWrapper, GalvorioMapOptions). Unlike the void form, it must
		/// hand back a handle, which Java receives as the mal the descriptor declares.
		/// </summary>
		static IntPtr n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second handle is resolved as GalvorioMapOptions. That static type makes the call
			// below bind to this overload instead of the StreetViewPanoramaOptions one.
			global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMal __ret = __this.A (p0, p1);
			// Turns the managed IMal result into a local JNI reference, which is what Java expects
			// from a native method returning an object.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for a with the GalvorioMapOptions parameter. JNI resolves overloads by full
		/// descriptor, so this ID differs from the one-argument a's ID even though both use the
		/// name "a".
		/// </summary>
		IntPtr id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		public unsafe global::Galvorio.Torrelio.Maps.IMal A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0, global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1)
		{
			if (id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == IntPtr.Zero)
				id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;");
			// Two slots for the descriptor's two parameters, IObjectWrapper then
			// GalvorioMapOptions, in declaration order.
			JValue* __args = stackalloc JValue [2];
			// The two slots are filled independently, so either argument can be null. Example:
			// A(w, null) puts w's handle in slot 0 and IntPtr.Zero in slot 1.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to the IMal
			// peer, which becomes responsible for deleting it, so there is no DeleteLocalRef call
			// here.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMal> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the a overload whose second parameter is StreetViewPanoramaOptions.
		/// Java sees it as a separate method that returns mbr.
		/// </summary>
		private static Delegate cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper for the StreetViewPanoramaOptions n_A on first request and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_Handler ()
		{
			if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ == null)
				cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_);
			return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
		}

		/// <summary>
		/// Java's entry for a(IObjectWrapper, StreetViewPanoramaOptions). It follows the
		/// GalvorioMapOptions entry step for step but returns the handle of an IMbr.
		/// </summary>
		static IntPtr n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Resolving the second handle as StreetViewPanoramaOptions is what selects the
			// IMbr-returning overload in the call below.
			global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMbr __ret = __this.A (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for this overload, kept apart from the GalvorioMapOptions ID even though both
		/// Java methods are named a.
		/// </summary>
		IntPtr id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
		public unsafe global::Galvorio.Torrelio.Maps.IMbr A (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0, global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions p1)
		{
			// This descriptor differs from the GalvorioMapOptions overload in both the second
			// parameter class and the return class (mbr), so the two lookups find different
			// methods.
			if (id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ == IntPtr.Zero)
				id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ = JNIEnv.GetMethodID (class_ref, "a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbr;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference is wrapped as IMbr, and that peer owns it from here on.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMbr> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the one-argument b, kept apart from a's one-argument cache because it
		/// is a different Java method.
		/// </summary>
		private static Delegate cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the other handlers. The delegate shape takes three IntPtr
		/// arguments and, unlike a's one-argument form, returns an IntPtr.
		/// </summary>
		static Delegate GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
		{
			if (cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == null)
				cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);
			return cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		}

		/// <summary>
		/// Java's entry for b(IObjectWrapper). It resolves the receiver and argument without taking
		/// ownership and returns the result as a local handle.
		/// </summary>
		static IntPtr n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMak __ret = __this.B (p0);
			// The IMak result becomes a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for b(IObjectWrapper), zero until the first call of B with one argument.
		/// </summary>
		IntPtr id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		public unsafe global::Galvorio.Torrelio.Maps.IMak B (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0)
		{
			// One-argument b returns mak, while one-argument a is void. The return part of the
			// descriptor is one of the things the lookup matches on.
			if (id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == IntPtr.Zero)
				id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNIEnv.GetMethodID (class_ref, "b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mak;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Wraps the returned reference as IMak and transfers ownership of the local reference
			// to that peer.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMak> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for b with a GalvorioMapOptions second parameter.
		/// </summary>
		private static Delegate cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapper for the GalvorioMapOptions n_B once and reuses it afterwards.
		/// </summary>
		static Delegate GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
		{
			if (cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
				cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
			return cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		}

		/// <summary>
		/// Java's entry for b(IObjectWrapper, GalvorioMapOptions). It forwards to the managed B
		/// overload that returns IMam.
		/// </summary>
		static IntPtr n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Because p1 has the static type GalvorioMapOptions, this resolves to the
			// IMam-returning B rather than the IMbq one.
			global::Galvorio.Torrelio.Maps.IMam __ret = __this.B (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for b with GalvorioMapOptions. The d method further down has the same
		/// parameters and return type but keeps its own ID.
		/// </summary>
		IntPtr id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		public unsafe global::Galvorio.Torrelio.Maps.IMam B (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0, global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1)
		{
			// The descriptor's return class is mam. Changing the Java return type would require
			// changing both this string and IMam.
			if (id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == IntPtr.Zero)
				id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNIEnv.GetMethodID (class_ref, "b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference passes to the new IMam peer, which releases it.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMam> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for b with a StreetViewPanoramaOptions second parameter.
		/// </summary>
		private static Delegate cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the wrapper for the StreetViewPanoramaOptions n_B.
		/// </summary>
		static Delegate GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_Handler ()
		{
			if (cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ == null)
				cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_);
			return cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
		}

		/// <summary>
		/// Java's entry for b(IObjectWrapper, StreetViewPanoramaOptions). It returns the handle of
		/// the managed IMbq result.
		/// </summary>
		static IntPtr n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMbq __ret = __this.B (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for this b overload, found by a descriptor ending in mbq.
		/// </summary>
		IntPtr id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
		public unsafe global::Galvorio.Torrelio.Maps.IMbq B (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0, global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions p1)
		{
			if (id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ == IntPtr.Zero)
				id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ = JNIEnv.GetMethodID (class_ref, "b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbq;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Wraps the result as IMbq, with ownership of the local reference transferred to that
			// peer.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMbq> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the one-argument c.
		/// </summary>
		private static Delegate cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the c wrapper on first use; its delegate takes three IntPtr arguments and
		/// returns an IntPtr.
		/// </summary>
		static Delegate GetC_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
		{
			if (cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == null)
				cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);
			return cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		}

		/// <summary>
		/// Java's entry for c(IObjectWrapper), returning the handle of the managed IMag result.
		/// </summary>
		static IntPtr n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMag __ret = __this.C (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for c(IObjectWrapper), zero until C is first called with one argument.
		/// </summary>
		IntPtr id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
		public unsafe global::Galvorio.Torrelio.Maps.IMag C (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0)
		{
			// Looks up c with an IObjectWrapper parameter and a mag return. Method IDs stay valid
			// while the class is loaded, and class_ref is a global reference held until Dispose,
			// which is why caching the ID is enough.
			if (id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == IntPtr.Zero)
				id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNIEnv.GetMethodID (class_ref, "c", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mag;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The IMag peer takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMag> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for c with a GalvorioMapOptions second parameter.
		/// </summary>
		private static Delegate cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
		static Delegate GetC_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
		{
			// Builds this overload's wrapper once and returns the stored delegate on later
			// requests.
			if (cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
				cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
			return cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		}

		/// <summary>
		/// Java's entry for c(IObjectWrapper, GalvorioMapOptions). Like a's matching overload, it
		/// returns an IMal handle, but it dispatches to C.
		/// </summary>
		static IntPtr n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMal __ret = __this.C (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for c with GalvorioMapOptions; the ID for a's identically shaped overload is
		/// stored separately.
		/// </summary>
		IntPtr id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		public unsafe global::Galvorio.Torrelio.Maps.IMal C (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0, global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1)
		{
			// Same parameter list and the same mal return type as A's GalvorioMapOptions overload,
			// but this calls a different Java method, c.
			if (id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == IntPtr.Zero)
				id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNIEnv.GetMethodID (class_ref, "c", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Wraps the returned reference as IMal and gives that peer ownership of it.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMal> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for d, which has only the GalvorioMapOptions form.
		/// </summary>
		private static Delegate cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
		static Delegate GetD_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
		{
			// Creates the wrapper for n_D on first request.
			if (cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
				cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_D_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
			return cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		}

		/// <summary>
		/// Java's entry for d(IObjectWrapper, GalvorioMapOptions). It forwards to the managed D and
		/// returns the resulting IMam as a local handle.
		/// </summary>
		static IntPtr n_D_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Galvorio.Torrelio.Maps.IMam __ret = __this.D (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for d, resolved against class_ref by the name "d" and its descriptor.
		/// </summary>
		IntPtr id_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
		public unsafe global::Galvorio.Torrelio.Maps.IMam D (global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0, global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1)
		{
			// d takes the same arguments as b's GalvorioMapOptions overload, and both return mam.
			// They remain distinct Java methods with separate IDs.
			if (id_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == IntPtr.Zero)
				id_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNIEnv.GetMethodID (class_ref, "d", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference becomes owned by the IMam peer.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMam> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for asBinder.
		/// </summary>
		private static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Its delegate takes only the environment and receiver pointers and returns an IntPtr,
		/// because asBinder has no parameters.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Java's entry for asBinder. There are no argument handles, so only the receiver is
		/// resolved before the call.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Maps.IMaf __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IBinder from the managed implementation goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for asBinder, zero until the first call.
		/// </summary>
		IntPtr id_asBinder;
		public global::Android.OS.IBinder AsBinder ()
		{
			// The descriptor has empty parentheses and an android/os/IBinder return.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// With no parameters, the CallObjectMethod overload without an argument array is used.
			// The resulting local reference is wrapped as IBinder and owned by that peer.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Describes the Java type com/galvorio/torrelio/maps/maf for Java.Interop. Its JniPeerType
		/// supplies java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/maf", typeof (IMafInvoker));

		/// <summary>
		/// Hidden from the debugger and editor completion because it is runtime plumbing rather
		/// than part of the IMaf API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static description, so every invoker instance reports the same
			// Java type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type comes from _members, so it is IMafInvoker for every instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Releases the class reference this instance owns before the base class releases the
		/// object's handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference made in the constructor. The check skips the delete
			// when it has already been released.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the delete instead of releasing the
			// same reference twice.
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after this class has cleaned up its own reference.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Global reference to the receiver's concrete class, set in the constructor and used for
		/// every GetMethodID lookup. It is zero before construction completes and after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Finds or creates the IMaf peer for a handle. The transfer value decides whether the peer
		/// takes over the caller's reference.
		/// </summary>
		public static global::Galvorio.Torrelio.Maps.IMaf GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so it can use only static state: java_class_ref, not
		/// the instance's class_ref.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Example: a handle to an object whose class does not implement maf fails this check.
			// The exception message then names that object's actual class, taken from the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galvorio.torrelio.maps.maf'.");
			// Returning the same handle lets Validate sit inline in the base-constructor argument.
			return handle;
		}

		/// <summary>
		/// Validate runs as the argument to the base constructor, so a handle whose object does not
		/// implement com/galvorio/torrelio/maps/maf is rejected with InvalidCastException before this
		/// peer takes ownership of it.
		/// </summary>
		public IMafInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the receiver's concrete class as a local reference, valid
			// only until the current JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// A global reference lets class_ref outlive this constructor, since later method-ID
			// lookups and ThresholdClass use it after the frame is gone.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Once the global reference exists the local one is not needed, and deleting it frees
			// its slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Class reference for the maf interface itself, taken from _members. In this class only
		/// Validate uses it, and it is shared by all instances, unlike class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	}
}
