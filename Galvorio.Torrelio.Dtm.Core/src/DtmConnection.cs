/*
 * Binds the Java class com/galvorio/torrelio/dtm/core/Hd as a managed peer with a boolean
 * IsConnected property and four void operations, two of which take a string. It has no public
 * constructor, so instances only come from the runtime wrapping existing Java objects. Outgoing
 * calls look up Java methods by name and JNI signature in _members; Connect and Initialize both
 * map to the Java name a and differ only in signature. Each registered member has a Get...Handler
 * connector that caches a delegate to an n_ method, and Java calls that method when a managed
 * subclass overrides the member.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Hd']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Hd", DoNotGenerateAcw=true)]
	public class DtmConnection : global::Java.Lang.Object {
		/// <summary>
		/// Holds the per-type Java class lookup and method IDs. Its class name string must stay in
		/// step with the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Hd", typeof (DtmConnection));

		/// <summary>
		/// Hides the inherited class_ref so this type reports the handle of Hd itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base class resolve members against Hd's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two members tell the runtime whether the instance is exactly DtmConnection or a
		/// managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor. The runtime calls it to wrap a Java object, and transfer
		/// decides whether this peer takes ownership of the reference.
		/// </summary>
		protected DtmConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each cb_ field caches the delegate one connector creates. The suffixes follow the Java
		/// name and signature, so the two overloads of a each keep their own delegate.
		/// </summary>
		static Delegate cb_isConnected;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Hd']/method[@name='isConnected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			// The Register attribute sits on the getter because Java exposes isConnected as a
			// method returning a boolean (Z).
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isConnected.()Z", this, null);
			}
		}

		static Delegate cb_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Hd']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler")]
		public virtual unsafe void Connect ()
		{
			// "a.()V" selects the zero-argument overload of Java a; Initialize uses the same name
			// with a String parameter.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("a.()V", this, null);
		}

		static Delegate cb_a_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Hd']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler")]
		public virtual unsafe void Initialize (string? p0)
		{
			// NewString makes a JNI local reference for the argument. The finally block deletes it
			// even when the Java call throws, so repeated calls do not fill the local reference
			// table.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				// This is a one-slot argument buffer on the stack, matching the single String
				// parameter in the signature.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("a.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_disconnect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Hd']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("disconnect.()V", this, null);
		}

		static Delegate cb_send_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Hd']/method[@name='send' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("send", "(Ljava/lang/String;)V", "GetSend_Ljava_lang_String_Handler")]
		public virtual unsafe void Send (string? p0)
		{
			// Send marshals its argument the same way Initialize does: it creates a local
			// reference, passes it in one slot and releases it in finally.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Creates the IsConnected callback delegate once and reuses it on later lookups.
		/// </summary>
		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java receiver, and the virtual property read reaches
			// any managed override.
			global::Galvorio.Torrelio.Dtm.Core.DtmConnection __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsConnected;
		}

		/// <summary>
		/// The connector for the zero-argument a. Its delegate targets n_Connect, not the string
		/// overload.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Connect);
			return cb_a;
		}

		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the receiver reference with the JNI frame that passed it.
			global::Galvorio.Torrelio.Dtm.Core.DtmConnection __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Connect ();
		}

		/// <summary>
		/// The connector for a(String). It is kept separate from GetAHandler because the native
		/// signature has an extra reference parameter.
		/// </summary>
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_String_ == null)
				cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Ljava_lang_String_);
			return cb_a_Ljava_lang_String_;
		}

		static void n_Initialize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmConnection __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming string reference is owned by the calling frame, so GetString reads it
			// without freeing it.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}

		/// <summary>
		/// Creates the Disconnect callback delegate on first use.
		/// </summary>
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmConnection __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disconnect ();
		}

		/// <summary>
		/// Creates the Send callback delegate on first use.
		/// </summary>
		static Delegate GetSend_Ljava_lang_String_Handler ()
		{
			if (cb_send_Ljava_lang_String_ == null)
				cb_send_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Send_Ljava_lang_String_);
			return cb_send_Ljava_lang_String_;
		}

		static void n_Send_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmConnection __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string argument into a managed string before the virtual Send
			// call, which may reach an override.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Send (p0);
		}

	}
}
