/*
 * Connects a Java binder class and its nested Java class to .NET over JNI, in both directions.
 * Calls from Java to the abstract MafMaa, which extends Android.OS.Binder, arrive at the static n_
 * callbacks. Each callback turns the raw JNI handles into managed wrappers, calls the matching
 * abstract override and returns any result as a new local JNI reference. A lazily cached delegate
 * reaches each callback, and the Register attribute on the override names that delegate's getter.
 * The static A(IBinder) and the nested Maa work the other way: they pack managed arguments into
 * JNI argument arrays and call Java methods through a static JniPeerMembers table, keyed by
 * "name.signature".
 */
using Android.Runtime;
using Galvorio.Torrelio.Feature.Dynamic;
using Java.Interop;
using System;

namespace Galvorio.Torrelio.Maps
{
   // Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='maf.maa']"
   [global::Android.Runtime.Register ("com/galvorio/torrelio/maps/maf$maa", DoNotGenerateAcw=true)]
   public abstract class MafMaa : global::Android.OS.Binder, global::Galvorio.Torrelio.Maps.IMaf
   {
      /// <summary>
      /// Returns the JNI class handle held by _members, so it is valid only after the static
      /// _members initializer has run. The handle belongs to _members and callers should not
      /// release it.
      /// </summary>
      internal static IntPtr class_ref {
         get {
            return _members.JniPeerType.PeerReference.Handle;
         }
      }

      /// <summary>
      /// Binds to the Java class maf$maa and serves every static and instance JNI lookup in the
      /// outer class. Member IDs are resolved by the "name.signature" strings passed to it.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/maf$maa", typeof (MafMaa));

      // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.maps']/class[@name='maf$maa']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
      [global::Android.Runtime.Register ("a", "(Landroid/os/IBinder;)Lcom/galvorio/torrelio/maps/maf;", "")]
      public static unsafe global::Galvorio.Torrelio.Maps.IMaf A (global::Android.OS.IBinder p0)
      {
         // The key is the Java method name, a dot, then its JNI signature. It must match the Java
         // declaration exactly, or the lookup fails at run time.
         const string __id = "a.(Landroid/os/IBinder;)Lcom/galvorio/torrelio/maps/maf;";
         try {
            // One slot, because the Java static method a takes a single IBinder. The stack buffer
            // lives only for the duration of this call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null binder becomes IntPtr.Zero, which Java receives as null. Any other value is
            // cast to Java.Lang.Object to get its handle, so an IBinder implementation that does
            // not derive from Java.Lang.Object throws InvalidCastException here.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Calls the static Java method, and the result is a local JNI reference that the next
            // line takes over.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // With TransferLocalRef the wrapper takes ownership of the local reference and
            // releases it itself. When Java returns null, the handle is IntPtr.Zero and the method
            // returns null.
            return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMaf> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
         } finally {
            // Once its handle has been copied into __args, nothing else references p0. Without
            // KeepAlive the collector could finalize the wrapper and release that handle while
            // Java is still using it.
            global::System.GC.KeepAlive (p0);
         }
      }

      /// <summary>
      /// Cache for the native-callback delegate of A(IObjectWrapper). It stays null until its
      /// getter first runs.
      /// </summary>
      private static Delegate cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
#pragma warning disable 0169
      /// <summary>
      /// The runtime finds this getter through the third argument of the Register attribute on the
      /// abstract A(IObjectWrapper) when it registers Java natives for a managed subclass.
      /// </summary>
      static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
      {
         // The delegate is created on the first request only, and every later request reuses the
         // cached instance.
         if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == null)
            cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);
         return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
      }

      /// <summary>
      /// Java's void a(IObjectWrapper) lands here. The delegate type _JniMarshal_PPL_V matches this
      /// shape: two pointer arguments (env and this), one object reference and a void return.
      /// </summary>
      static void n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
         // DoNotTransfer is used because these references belong to the calling Java frame and the
         // wrapper must not release them. The ! only silences nullable analysis and adds no
         // runtime check.
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         // A Java null argument arrives as IntPtr.Zero and reaches the override as null despite
         // the !, so overrides should expect a null p0.
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         // Dispatches virtually to the managed subclass's override. Because the Java method is
         // void, nothing is returned.
         __this.A (p0);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for the a(IObjectWrapper, GalvorioMapOptions) callback. Overloads that share the
      /// Java name a each need their own cache, because Java registers each signature separately.
      /// </summary>
      private static Delegate cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
      /// <summary>
      /// The cast to _JniMarshal_PPLL_L matches the target: env and this, two object references and
      /// an object return. The one-argument overloads use PPL_L instead.
      /// </summary>
      static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
      {
         if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
            cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
         return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
      }

      /// <summary>
      /// The JNI signature in the Register attribute, not the name a, decides that Java calls with
      /// an options argument arrive here rather than at the one-argument callback.
      /// </summary>
      static IntPtr n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         // The options object is wrapped as its concrete class. As with p0, a Java null stays
         // null.
         global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
         // The override's result type is fixed by the Java signature, which ends in mal.
         global::Galvorio.Torrelio.Maps.IMal __ret = __this.A (p0, p1);
         // ToLocalJniHandle gives Java a new local reference to the result's Java peer, and Java
         // owns it after return. A null result goes back as a Java null.
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for the StreetViewPanoramaOptions overload of a. It is separate from the
      /// GalvorioMapOptions one even though both take two references and return an object.
      /// </summary>
      private static Delegate cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
#pragma warning disable 0169
      static Delegate GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_Handler ()
      {
         if (cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ == null)
            cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_);
         return cb_a_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
      }

      /// <summary>
      /// Same native shape as the GalvorioMapOptions callback. The runtime tells the two apart only
      /// by the options type in the registered signature.
      /// </summary>
      static IntPtr n_A_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
         // This overload returns a different interface than the GalvorioMapOptions one, so each
         // needs its own callback and delegate.
         global::Galvorio.Torrelio.Maps.IMbr __ret = __this.A (p0, p1);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for the one-argument b callback. It stays null until the matching getter is first
      /// requested.
      /// </summary>
      private static Delegate cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
#pragma warning disable 0169
      static Delegate GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
      {
         if (cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == null)
            cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);
         return cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
      }

      /// <summary>
      /// Java's b(IObjectWrapper) lands here. Unlike the one-argument a, it returns an object,
      /// hence PPL_L rather than PPL_V.
      /// </summary>
      static IntPtr n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         // The result is converted to a local reference on the next line, or to a Java null if the
         // override returns null.
         global::Galvorio.Torrelio.Maps.IMak __ret = __this.B (p0);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for b(IObjectWrapper, GalvorioMapOptions), registered under its own signature.
      /// </summary>
      private static Delegate cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
      static Delegate GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
      {
         if (cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
            cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
         return cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
      }

      /// <summary>
      /// Wraps both Java arguments without taking ownership, calls the two-argument B override and
      /// returns its result to Java.
      /// </summary>
      static IntPtr n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
         // The result type follows the Java signature, which ends in mam.
         global::Galvorio.Torrelio.Maps.IMam __ret = __this.B (p0, p1);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for the StreetViewPanoramaOptions overload of b.
      /// </summary>
      private static Delegate cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
#pragma warning disable 0169
      static Delegate GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_Handler ()
      {
         if (cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ == null)
            cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_);
         return cb_b_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_;
      }

      /// <summary>
      /// Mirrors the GalvorioMapOptions callback above. Only the options type and the override's
      /// result type differ.
      /// </summary>
      static IntPtr n_B_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.StreetViewPanoramaOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
         // The result type follows the Java signature, which ends in mbq.
         global::Galvorio.Torrelio.Maps.IMbq __ret = __this.B (p0, p1);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for the one-argument c callback.
      /// </summary>
      private static Delegate cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
#pragma warning disable 0169
      static Delegate GetC_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler ()
      {
         if (cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ == null)
            cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_);
         return cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_;
      }

      /// <summary>
      /// Java's c(IObjectWrapper) lands here. It is wrapped the same way as the one-argument b, but
      /// dispatches to C.
      /// </summary>
      static IntPtr n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         // The result type follows the Java signature, which ends in mag.
         global::Galvorio.Torrelio.Maps.IMag __ret = __this.C (p0);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for c(IObjectWrapper, GalvorioMapOptions). It has the same parameter and result
      /// types as the matching a overload but is a different Java method, so it needs its own
      /// entry.
      /// </summary>
      private static Delegate cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
      static Delegate GetC_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
      {
         if (cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
            cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
         return cb_c_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
      }

      /// <summary>
      /// Identical in shape to the a callback that takes GalvorioMapOptions. Only the dispatch
      /// target, C instead of A, differs.
      /// </summary>
      static IntPtr n_C_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
         // Returns the same interface type as A(IObjectWrapper, GalvorioMapOptions), but the
         // override decides the actual value.
         global::Galvorio.Torrelio.Maps.IMal __ret = __this.C (p0, p1);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for d(IObjectWrapper, GalvorioMapOptions), the only d overload declared here.
      /// </summary>
      private static Delegate cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
#pragma warning disable 0169
      static Delegate GetD_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler ()
      {
         if (cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ == null)
            cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_D_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_);
         return cb_d_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_;
      }

      /// <summary>
      /// Same shape as the b callback with GalvorioMapOptions, but it dispatches to D.
      /// </summary>
      static IntPtr n_D_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Feature.Dynamic.IObjectWrapper> (native_p0, JniHandleOwnership.DoNotTransfer)!;
         global::Galvorio.Torrelio.Maps.GalvorioMapOptions p1 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.GalvorioMapOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
         // The result type follows the Java signature, which ends in mam.
         global::Galvorio.Torrelio.Maps.IMam __ret = __this.D (p0, p1);
         return JNIEnv.ToLocalJniHandle (__ret);
      }
#pragma warning restore 0169

      /// <summary>
      /// Cache for the asBinder callback delegate.
      /// </summary>
      private static Delegate cb_asBinder;
#pragma warning disable 0169
      /// <summary>
      /// The delegate is cast to _JniMarshal_PP_L because asBinder takes nothing beyond env and
      /// this and returns an object.
      /// </summary>
      static Delegate GetAsBinderHandler ()
      {
         if (cb_asBinder == null)
            cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
         return cb_asBinder;
      }

      /// <summary>
      /// Java's asBinder lands here. Since MafMaa itself extends Binder, an override can return
      /// this.
      /// </summary>
      static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
      {
         global::Galvorio.Torrelio.Maps.MafMaa __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.MafMaa> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
         // The binder from the override goes back to Java as a fresh local reference.
         return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
      }
#pragma warning restore 0169

      /// <summary>
      /// Points the Java.Lang.Object machinery at this class's lookup table, so inherited members
      /// resolve against maf$maa and not the Binder base.
      /// </summary>
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
         get { return _members; }
      }

      /// <summary>
      /// Reports the JNI class of maf$maa itself. Together with ThresholdType, Java.Lang.Object
      /// uses it to tell this exact type apart from a managed subclass.
      /// </summary>
      protected override IntPtr ThresholdClass {
         get { return _members.JniPeerType.PeerReference.Handle; }
      }

      /// <summary>
      /// The managed type bound to _members, which is MafMaa as given in the XAPeerMembers
      /// constructor.
      /// </summary>
      protected override global::System.Type ThresholdType {
         get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// Used when a managed wrapper is made for an existing Java object. The transfer argument
      /// tells the base whether to take over javaReference or only reference it.
      /// </summary>
      protected MafMaa (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

      /// <summary>
      /// The third Register argument names the getter that produces the n_A callback for this void
      /// signature, which is how Java calls reach a subclass override.
      /// </summary>
      [Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V", "GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler")]
      public abstract void A (IObjectWrapper p0);

      /// <summary>
      /// Linked to the GalvorioMapOptions callback for a. Changing the JNI signature string without
      /// changing the matching n_ method breaks that link.
      /// </summary>
      [Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;", "GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler")]
      public abstract IMal A (IObjectWrapper p0, GalvorioMapOptions p1);

      /// <summary>
      /// Linked to the StreetViewPanoramaOptions callback for a through the getter named in its
      /// attribute.
      /// </summary>
      [Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbr;", "GetA_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_Handler")]
      public abstract IMbr A (IObjectWrapper p0, StreetViewPanoramaOptions p1);

      /// <summary>
      /// One-argument b, linked through its handler getter. The Java method returns mak.
      /// </summary>
      [Register ("b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mak;", "GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler")]
      public abstract IMak B (IObjectWrapper p0);

      /// <summary>
      /// Two-argument b with GalvorioMapOptions, routed through its own getter and callback.
      /// </summary>
      [Register ("b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;", "GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler")]
      public abstract IMam B (IObjectWrapper p0, GalvorioMapOptions p1);

      /// <summary>
      /// Two-argument b with StreetViewPanoramaOptions. The result type follows the Java signature,
      /// which ends in mbq.
      /// </summary>
      [Register ("b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbq;", "GetB_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_StreetViewPanoramaOptions_Handler")]
      public abstract IMbq B (IObjectWrapper p0, StreetViewPanoramaOptions p1);

      /// <summary>
      /// One-argument c, linked through its handler getter. The Java method returns mag.
      /// </summary>
      [Register ("c", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mag;", "GetC_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Handler")]
      public abstract IMag C (IObjectWrapper p0);

      /// <summary>
      /// c with GalvorioMapOptions. It has the same parameter and result types as A's overload but
      /// is a separate Java method with a separate callback.
      /// </summary>
      [Register ("c", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;", "GetC_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler")]
      public abstract IMal C (IObjectWrapper p0, GalvorioMapOptions p1);

      /// <summary>
      /// The only d overload. It has the same parameters and result type as b with
      /// GalvorioMapOptions but uses its own getter.
      /// </summary>
      [Register ("d", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;", "GetD_Lcom_galvorio_torrelio_feature_dynamic_IObjectWrapper_Lcom_galvorio_torrelio_maps_GalvorioMapOptions_Handler")]
      public abstract IMam D (IObjectWrapper p0, GalvorioMapOptions p1);

      /// <summary>
      /// asBinder has no parameters, and its handler getter is GetAsBinderHandler.
      /// </summary>
      [Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
      public abstract global::Android.OS.IBinder AsBinder ();

      /// <summary>
      /// A sealed wrapper for an existing Java object of maf$maa$maa. Unlike the outer class it
      /// extends Java.Lang.Object rather than Binder, and it implements IMaf by forwarding each
      /// call to Java.
      /// </summary>
      [global::Android.Runtime.Register ("com/galvorio/torrelio/maps/maf$maa$maa", DoNotGenerateAcw=true)]
      public sealed class Maa : global::Java.Lang.Object, global::Galvorio.Torrelio.Maps.IMaf
      {
         /// <summary>
         /// Inside Maa, _members is Maa's own field, so this returns the maf$maa$maa class handle
         /// and not the outer one.
         /// </summary>
         internal static IntPtr class_ref {
            get {
               return _members.JniPeerType.PeerReference.Handle;
            }
         }

         /// <summary>
         /// This field hides the outer class's _members within Maa, so every lookup below targets
         /// maf$maa$maa.
         /// </summary>
         static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/maf$maa$maa", typeof (MafMaa.Maa));

         /// <summary>
         /// Makes Java.Lang.Object use Maa's table for inherited member lookups.
         /// </summary>
         public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
         }

         /// <summary>
         /// Together with ThresholdType, identifies maf$maa$maa and MafMaa.Maa as this wrapper's
         /// exact Java and managed types.
         /// </summary>
         protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
         }

         protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
         }

         /// <summary>
         /// Internal, so code outside this assembly cannot construct a Maa. The (IntPtr,
         /// JniHandleOwnership) shape is the one Java.Lang.Object.GetObject uses when it wraps a
         /// handle as this type.
         /// </summary>
         internal Maa (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
         {
         }

         /// <summary>
         /// An empty connector string means no Java-to-managed callback is registered, and calls go
         /// only from .NET to Java.
         /// </summary>
         [Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V", "")]
         public unsafe void A (IObjectWrapper p0)
         {
            try {
               // One slot for the single IObjectWrapper argument.
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
               // The interface-typed argument has to be cast to Java.Lang.Object to reach its
               // handle, so a non-Java implementation throws InvalidCastException. A null becomes
               // a Java null.
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               // A nonvirtual call runs exactly maf$maa$maa's a, skipping any override in a Java
               // subclass of the wrapped object.
               _members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)V", this, __args);
            } finally {
               // Keeps p0's wrapper alive until Java returns, because only its raw handle was
               // passed on.
               global::System.GC.KeepAlive (p0);
            }
         }

         /// <summary>
         /// Forwards to Java's a(IObjectWrapper, GalvorioMapOptions) and wraps the object Java
         /// returns.
         /// </summary>
         [Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;", "")]
         public unsafe IMal A (IObjectWrapper p0, GalvorioMapOptions p1)
         {
            try {
               // Two slots, in the same order as the JNI signature: the wrapper first, then the
               // options.
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               // GalvorioMapOptions is a class with its own Handle, so no cast is needed, unlike
               // for the interface-typed p0.
               __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
               // Returns a local reference, which is passed on to the wrapper on the next line.
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("a.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;", this, __args);
               // The wrapper owns the local reference from here on. A Java null gives a null
               // result.
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               // Both arguments stay reachable until the call ends, so neither handle can be
               // released mid-call.
               global::System.GC.KeepAlive (p0);
               global::System.GC.KeepAlive (p1);
            }
         }

         /// <summary>
         /// Same pattern as the GalvorioMapOptions overload, but for StreetViewPanoramaOptions,
         /// with mbr as the Java result type.
         /// </summary>
         [Register ("a", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbr;", "")]
         public unsafe IMbr A (IObjectWrapper p0, StreetViewPanoramaOptions p1)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
               // The key's signature must match the Java overload exactly. It differs from the
               // previous one only in the options type and the result type.
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("a.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbr;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMbr> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
               global::System.GC.KeepAlive (p1);
            }
         }

         /// <summary>
         /// Forwards to Java's one-argument b and wraps its mak result.
         /// </summary>
         [Register ("b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mak;", "")]
         public unsafe IMak B (IObjectWrapper p0)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               // The local reference from this call is taken over by GetObject with
               // TransferLocalRef on the next line.
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("b.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mak;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMak> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
            }
         }

         /// <summary>
         /// Forwards to b(IObjectWrapper, GalvorioMapOptions). Argument order, null handling and
         /// KeepAlive follow the pattern above.
         /// </summary>
         [Register ("b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;", "")]
         public unsafe IMam B (IObjectWrapper p0, GalvorioMapOptions p1)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("b.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMam> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
               global::System.GC.KeepAlive (p1);
            }
         }

         /// <summary>
         /// Forwards to b(IObjectWrapper, StreetViewPanoramaOptions) and wraps the mbq result the
         /// Java method returns.
         /// </summary>
         [Register ("b", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbq;", "")]
         public unsafe IMbq B (IObjectWrapper p0, StreetViewPanoramaOptions p1)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("b.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/StreetViewPanoramaOptions;)Lcom/galvorio/torrelio/maps/mbq;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMbq> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
               global::System.GC.KeepAlive (p1);
            }
         }

         /// <summary>
         /// Forwards to Java's one-argument c and wraps its mag result.
         /// </summary>
         [Register ("c", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mag;", "")]
         public unsafe IMag C (IObjectWrapper p0)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("c.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;)Lcom/galvorio/torrelio/maps/mag;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMag> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
            }
         }

         /// <summary>
         /// Forwards to c(IObjectWrapper, GalvorioMapOptions). Its signature matches the a overload
         /// apart from the name, so the key string is the only thing that selects c.
         /// </summary>
         [Register ("c", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;", "")]
         public unsafe IMal C (IObjectWrapper p0, GalvorioMapOptions p1)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("c.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mal;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
               global::System.GC.KeepAlive (p1);
            }
         }

         /// <summary>
         /// Forwards to d(IObjectWrapper, GalvorioMapOptions) and wraps the mam result.
         /// </summary>
         [Register ("d", "(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;", "")]
         public unsafe IMam D (IObjectWrapper p0, GalvorioMapOptions p1)
         {
            try {
               Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
               __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
               __args [1] = new Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
               var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("d.(Lcom/galvorio/torrelio/feature/dynamic/IObjectWrapper;Lcom/galvorio/torrelio/maps/GalvorioMapOptions;)Lcom/galvorio/torrelio/maps/mam;", this, __args);
               return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.IMam> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
               global::System.GC.KeepAlive (p0);
               global::System.GC.KeepAlive (p1);
            }
         }

         /// <summary>
         /// Returns the Java object's binder as a managed IBinder.
         /// </summary>
         [Register ("asBinder", "()Landroid/os/IBinder;", "")]
         public unsafe global::Android.OS.IBinder AsBinder ()
         {
            // There are no arguments, so null is passed for the argument pointer, and no KeepAlive
            // is needed because no managed argument is handed over.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("asBinder.()Landroid/os/IBinder;", this, null);
            // TransferLocalRef hands the returned local reference to the new wrapper. A Java null
            // gives a null IBinder.
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
         }
      }
   }
}
