/*
 * Binds a Java class with seven instance methods, so managed code can call them and Java can reach
 * managed overrides of them. The Java names a and b each cover two overloads, so every call is
 * told apart by its full id, name plus JNI signature, in the __id constant. String arguments go to
 * Java as local references that are deleted after the call. List results are converted with
 * JavaList<T>.FromJniHandle for ItemDispatcher, string or VisualPoint elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='Jc']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/Jc", DoNotGenerateAcw=true)]
	public partial class RecordManager : global::Java.Lang.Object, global::Galvorio.Torrelio.Dtm.Core.IDtmMarker {
		/// <summary>
		/// Class handle from _members, for code that makes JNI calls against this Java class
		/// directly.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Resolves each __id below against the registered Java class. The overloads a() and
		/// a(String) are separate entries because each id includes its signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/Jc", typeof (RecordManager));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Type is Java compatible.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RecordManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns early when the runtime has already attached a Java object. Otherwise it creates
		/// one, attaches its local reference, and then completes construction, so this peer can be
		/// found while construction is still running.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe RecordManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the a() callback; it stays null until GetAHandler runs.
		/// </summary>
		static Delegate? cb_a;
#pragma warning disable 0169
		/// <summary>
		/// Built once, on the first call; the runtime uses it when binding a Java subclass's native
		/// a() to n_A.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_A);
			return cb_a;
		}

		static void n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Refresh ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java a() with no arguments. For a managed subclass the call is nonvirtual, so an
		/// override that calls base does not recurse.
		/// </summary>
		[Register ("a", "()V", "GetAHandler")]
		public unsafe virtual void Refresh ()
		{
			const string __id = "a.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_a_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_String_ == null)
				cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_A_Ljava_lang_String_);
			return cb_a_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string argument without taking its reference, which the JNI caller owns;
		/// a null reference gives a null p0.
		/// </summary>
		static bool n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Exists (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The argument goes to Java as a new local reference, or as null when p0 is null. The
		/// finally block deletes it whether or not the call throws, so repeated calls do not fill
		/// the JNI local reference table. The Java boolean is returned as is.
		/// </summary>
		[Register ("a", "(Ljava/lang/String;)Z", "GetA_Ljava_lang_String_Handler")]
		public unsafe virtual bool Exists (string? p0)
		{
			const string __id = "a.(Ljava/lang/String;)Z";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_B);
			return cb_b;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed list into a Java list local reference for the JNI
		/// return; null becomes a Java null.
		/// </summary>
		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Dtm.Core.ItemDispatcher>.ToLocalJniHandle (__this.GetRecords ());
		}
#pragma warning restore 0169

		/// <summary>
		/// FromJniHandle takes over the returned local reference (TransferLocalRef) and presents it
		/// as a managed IList of ItemDispatcher; a null Java list gives null.
		/// </summary>
		[Register ("b", "()Ljava/util/List;", "GetBHandler")]
		public unsafe virtual IList<global::Galvorio.Torrelio.Dtm.Core.ItemDispatcher>? GetRecords ()
		{
			const string __id = "b.()Ljava/util/List;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Dtm.Core.ItemDispatcher>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_b_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetB_Ljava_lang_String_Handler ()
		{
			if (cb_b_Ljava_lang_String_ == null)
				cb_b_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_B_Ljava_lang_String_);
			return cb_b_Ljava_lang_String_;
		}

		/// <summary>
		/// Unpacks the string argument the same way as n_A_Ljava_lang_String_, then calls the
		/// virtual RemoveRecord.
		/// </summary>
		static void n_B_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveRecord (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Handles the argument the same way as Exists, but returns nothing; the local reference is
		/// still released in finally.
		/// </summary>
		[Register ("b", "(Ljava/lang/String;)V", "GetB_Ljava_lang_String_Handler")]
		public unsafe virtual void RemoveRecord (string? p0)
		{
			const string __id = "b.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_d;
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_D);
			return cb_d;
		}

		/// <summary>
		/// Returns a new Java string built from the result of GetName to the JNI caller.
		/// </summary>
		static IntPtr n_D (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetName ());
		}
#pragma warning restore 0169

		/// <summary>
		/// GetString converts the returned Java string and releases its local reference; null stays
		/// null.
		/// </summary>
		[Register ("d", "()Ljava/lang/String;", "GetDHandler")]
		public unsafe virtual string? GetName ()
		{
			const string __id = "d.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_e;
#pragma warning disable 0169
		static Delegate GetEHandler ()
		{
			if (cb_e == null)
				cb_e = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_E);
			return cb_e;
		}

		/// <summary>
		/// Converts the managed string list into a Java list local reference for the JNI return.
		/// </summary>
		static IntPtr n_E (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.GetKeys ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Here the element type is string; JavaList&lt;string&gt; converts the result and takes
		/// over the local reference.
		/// </summary>
		[Register ("e", "()Ljava/util/List;", "GetEHandler")]
		public unsafe virtual IList<string>? GetKeys ()
		{
			const string __id = "e.()Ljava/util/List;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_f;
#pragma warning disable 0169
		static Delegate GetFHandler ()
		{
			if (cb_f == null)
				cb_f = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_F);
			return cb_f;
		}

		/// <summary>
		/// Works like n_E, but with VisualPoint elements.
		/// </summary>
		static IntPtr n_F (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Dtm.Core.RecordManager __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.RecordManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Dtm.Core.VisualPoint>.ToLocalJniHandle (__this.GetConfigs ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same conversion as GetRecords, with VisualPoint elements.
		/// </summary>
		[Register ("f", "()Ljava/util/List;", "GetFHandler")]
		public unsafe virtual IList<global::Galvorio.Torrelio.Dtm.Core.VisualPoint>? GetConfigs ()
		{
			const string __id = "f.()Ljava/util/List;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Dtm.Core.VisualPoint>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
