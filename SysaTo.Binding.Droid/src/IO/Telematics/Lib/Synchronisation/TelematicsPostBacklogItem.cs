/*
 * Binds a Java item that pairs an integer database ID and a creation calendar with a post string.
 * Managed code can build one through the three-argument constructor, then read or change
 * DatabaseId and Post through properties that call the Java getters and setters. The properties
 * are virtual and registered with connector handlers, so a managed subclass can override them.
 * Java then reaches the override through the n_ callbacks, which resolve the managed peer and read
 * or write the property. String values cross as local references, and each side releases the
 * references it creates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Synchronisation {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsPostBacklogItem']"
	[global::Android.Runtime.Register ("io/telematics/lib/synchronisation/TelematicsPostBacklogItem", DoNotGenerateAcw=true)]
	public class TelematicsPostBacklogItem : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/synchronisation/TelematicsPostBacklogItem", typeof (TelematicsPostBacklogItem));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TelematicsPostBacklogItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsPostBacklogItem']/constructor[@name='TelematicsPostBacklogItem' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.util.Calendar'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/util/Calendar;Ljava/lang/String;)V", "")]
		public unsafe TelematicsPostBacklogItem (int databaseId, global::Java.Util.Calendar creationDate, string post) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means Java already created this object and only the managed peer is
			// being built, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The post string becomes a local reference up front so the finally block frees it
			// even if construction throws.
			IntPtr native_post = JNIEnv.NewString (post);
			const string __id = "(ILjava/util/Calendar;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				// databaseId goes across as a Java int; a null creationDate is sent as a Java
				// null.
				__args [0] = new JniArgumentValue (databaseId);
				__args [1] = new JniArgumentValue ((creationDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) creationDate).Handle);
				__args [2] = new JniArgumentValue (native_post);
				// The runtime type selects which Java class to instantiate, so a managed subclass
				// gets its own Java counterpart. FinishCreateInstance then runs the constructor
				// with the same arguments where that is still needed.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_post);
				// Keeps the calendar wrapper alive until the Java constructor has used its handle.
				GC.KeepAlive (creationDate);
			}
		}

		static Delegate cb_getDatabaseId;
#pragma warning disable 0169
		static Delegate GetGetDatabaseIdHandler ()
		{
			if (cb_getDatabaseId == null)
				cb_getDatabaseId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDatabaseId);
			return cb_getDatabaseId;
		}

		static int n_GetDatabaseId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the managed property, so an override in a subclass supplies the value
			// Java sees.
			return __this.DatabaseId;
		}
#pragma warning restore 0169

		static Delegate cb_setDatabaseId_I;
#pragma warning disable 0169
		static Delegate GetSetDatabaseId_IHandler ()
		{
			if (cb_setDatabaseId_I == null)
				cb_setDatabaseId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDatabaseId_I);
			return cb_setDatabaseId_I;
		}

		static void n_SetDatabaseId_I (IntPtr jnienv, IntPtr native__this, int databaseId)
		{
			global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the managed property, letting a subclass override intercept values
			// set from Java.
			__this.DatabaseId = databaseId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsPostBacklogItem']/method[@name='getDatabaseId' and count(parameter)=0]"
		public virtual unsafe int DatabaseId {
			[Register ("getDatabaseId", "()I", "GetGetDatabaseIdHandler")]
			get {
				const string __id = "getDatabaseId.()I";
				try {

					// Virtual Java getter; the int comes back directly, with no reference to
					// release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDatabaseId", "(I)V", "GetSetDatabaseId_IHandler")]
			set {
				const string __id = "setDatabaseId.(I)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// The assigned value is passed as a single Java int argument.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getPost;
#pragma warning disable 0169
		static Delegate GetGetPostHandler ()
		{
			if (cb_getPost == null)
				cb_getPost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPost);
			return cb_getPost;
		}

		static IntPtr n_GetPost (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a new local reference to a new Java string built from the managed Post
			// value.
			return JNIEnv.NewString (__this.Post);
		}
#pragma warning restore 0169

		static Delegate cb_setPost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPost_Ljava_lang_String_Handler ()
		{
			if (cb_setPost_Ljava_lang_String_ == null)
				cb_setPost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPost_Ljava_lang_String_);
			return cb_setPost_Ljava_lang_String_;
		}

		static void n_SetPost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_post)
		{
			global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem __this = global::Java.Lang.Object.GetObject<global::IO.Telematics.Lib.Synchronisation.TelematicsPostBacklogItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because Java still owns the incoming string reference; it is only read
			// here.
			string? post = JNIEnv.GetString (native_post, JniHandleOwnership.DoNotTransfer);
			__this.Post = post;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.synchronisation']/class[@name='TelematicsPostBacklogItem']/method[@name='getPost' and count(parameter)=0]"
		public virtual unsafe string? Post {
			[Register ("getPost", "()Ljava/lang/String;", "GetGetPostHandler")]
			get {
				const string __id = "getPost.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the returned Java string and, with TransferLocalRef,
					// deletes the local reference; a Java null comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPost", "(Ljava/lang/String;)V", "GetSetPost_Ljava_lang_String_Handler")]
			set {
				// Converted before the try so the finally block can delete the local reference
				// after the Java setter returns.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setPost.(Ljava/lang/String;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
