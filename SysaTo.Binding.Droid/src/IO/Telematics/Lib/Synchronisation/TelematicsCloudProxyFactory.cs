/*
 * Binds a Java factory that hands out and replaces the cloud proxy used for synchronisation.
 * Callers reach the shared factory through the static Instance property. From there, GetProxy
 * takes an Android context and a configuration manager, and SetProxy installs a proxy. Both
 * instance methods are virtual and registered with connector handlers, so a managed subclass may
 * override them. Java then reaches the override through the n_ callbacks, which look up managed
 * peers for each incoming handle and forward the call. Arguments travel as raw JNI handles and are
 * kept alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Synchronisation {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsCloudProxyFactory']"
	[global::Android.Runtime.Register ("io/telematics/lib/synchronisation/TelematicsCloudProxyFactory", DoNotGenerateAcw=true)]
	public class TelematicsCloudProxyFactory : global::Java.Lang.Object {
		/// <summary>
		/// Peer member table for the Java class; it resolves and caches the class and the method
		/// IDs used by the calls below, keyed by the name-plus-signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/synchronisation/TelematicsCloudProxyFactory", typeof (TelematicsCloudProxyFactory));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class used to decide whether an instance call is dispatched virtually or
			// straight to this class's Java implementation.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected TelematicsCloudProxyFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsCloudProxyFactory']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe static global::IO.Telematics.Lib.Synchronisation.TelematicsCloudProxyFactory Instance {
			[Register ("getInstance", "()Lio/telematics/lib/synchronisation/TelematicsCloudProxyFactory;", "")]
			get {
				const string __id = "getInstance.()Lio/telematics/lib/synchronisation/TelematicsCloudProxyFactory;";
				try {

					// Calls the static Java getInstance with no arguments; TransferLocalRef makes
					// the wrapper own and release the returned local reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsCloudProxyFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_;
#pragma warning disable 0169
		static Delegate GetGetProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_Handler ()
		{
			// Built once on first request and cached, so registering the getProxy callback reuses
			// one delegate.
			if (cb_getProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_ == null)
				cb_getProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_);
			return cb_getProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_;
		}

		static IntPtr n_GetProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurationManger)
		{
			// DoNotTransfer is used for every incoming handle because Java still owns these
			// references for the length of the callback.
			global::IO.Telematics.Lib.Synchronisation.TelematicsCloudProxyFactory __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsCloudProxyFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::SysaTo.Binding.Droid.ITelematicsConfigurationManager configurationManger = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.ITelematicsConfigurationManager> (native_configurationManger, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference, which Java receives as the
			// method's return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetProxy (context, configurationManger));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsCloudProxyFactory']/method[@name='getProxy' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.telematics.lib.configuration.TelematicsConfigurationManager']]"
		[Register ("getProxy", "(Landroid/content/Context;Lio/telematics/lib/configuration/TelematicsConfigurationManager;)Lio/telematics/lib/synchronisation/TelematicsCloudProxy;", "GetGetProxy_Landroid_content_Context_Lio_telematics_lib_configuration_TelematicsConfigurationManager_Handler")]
		public virtual unsafe global::IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxy GetProxy (global::Android.Content.Context context, global::SysaTo.Binding.Droid.ITelematicsConfigurationManager configurationManger)
		{
			const string __id = "getProxy.(Landroid/content/Context;Lio/telematics/lib/configuration/TelematicsConfigurationManager;)Lio/telematics/lib/synchronisation/TelematicsCloudProxy;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null context or configuration manager is sent as IntPtr.Zero, which Java sees
				// as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((configurationManger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configurationManger).Handle);
				// When this object's type is a managed subclass, the call goes non-virtually to
				// the Java implementation, so a base call from an override does not loop back into
				// the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers, and so their handles, from being collected while
				// Java still uses them.
				GC.KeepAlive (context);
				GC.KeepAlive (configurationManger);
			}
		}

		static Delegate cb_setProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_;
#pragma warning disable 0169
		static Delegate GetSetProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_Handler ()
		{
			if (cb_setProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_ == null)
				cb_setProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_);
			return cb_setProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_;
		}

		static void n_SetProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cloudProxy)
		{
			global::IO.Telematics.Lib.Synchronisation.TelematicsCloudProxyFactory __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsCloudProxyFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxy cloudProxy = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxy> (native_cloudProxy, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed SetProxy, which may be an override; a zero cloudProxy handle
			// arrives as a null reference.
			__this.SetProxy (cloudProxy);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsCloudProxyFactory']/method[@name='setProxy' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.synchronisation.TelematicsCloudProxy']]"
		[Register ("setProxy", "(Lio/telematics/lib/synchronisation/TelematicsCloudProxy;)V", "GetSetProxy_Lio_telematics_lib_synchronisation_TelematicsCloudProxy_Handler")]
		public virtual unsafe void SetProxy (global::IO.Telematics.Lib.Synchronisation.ITelematicsCloudProxy cloudProxy)
		{
			const string __id = "setProxy.(Lio/telematics/lib/synchronisation/TelematicsCloudProxy;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null proxy is passed as a Java null.
				__args [0] = new JniArgumentValue ((cloudProxy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cloudProxy).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the proxy wrapper alive until the void call completes.
				GC.KeepAlive (cloudProxy);
			}
		}

	}
}
