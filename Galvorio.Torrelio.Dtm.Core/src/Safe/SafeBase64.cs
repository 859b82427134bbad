/*
 * Exposes static Base64 encode and decode routines of a Java class to managed code, each overload
 * marshalling its arguments across JNI and converting the Java result back. Every byte-array
 * overload follows the same sequence: copy the managed array into a new Java array, invoke the
 * static Java method through the shared `_members` lookup, turn the returned Java object into a
 * managed value, then copy the Java array back into the caller's array and release it. The string
 * overload copies its input into a Java string, which is released but not copied back. All calls
 * resolve their Java method through `_members`, which binds this type to one Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core.Safe {
	//Metadata.xml XPath reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/safe/SafeBase64", DoNotGenerateAcw=true)]
	public class SafeBase64 : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle of the bound Java class, taken from `_members`, for code that needs
		/// the class reference directly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared `_members`, so the base `Java.Lang.Object` machinery resolves field
		/// and method IDs against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle the runtime compares against when deciding whether a call targets
		/// this exact type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in `_members`; paired with `ThresholdClass` to identify the
		/// peer type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This protected constructor is the only one, so managed code never creates a new Java
		/// instance; it wraps an existing Java reference, with `transfer` saying who owns that
		/// reference.
		/// </summary>
		protected SafeBase64 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='decode' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("decode", "([BI)[B", "")]
		public unsafe static byte[]? Decode (byte[]? p0, int p1)
		{
			// The key is the Java method name plus its JNI descriptor: `([BI)[B` means a byte
			// array and an int in, a byte array out. It must match the Java method exactly or the
			// lookup fails.
			const string __id = "decode.([BI)[B";

			// Copies the managed bytes into a new Java array; the local reference held in `jnienv`
			// is what the Java method receives as its first argument.
			IntPtr jnienv = Android.Runtime.JNIEnv.NewArray (p0);
			try {
				// Argument slots are filled in descriptor order: the Java array first, then `p1`.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				// Static call on the bound class; `__rm` holds a local reference to the returned
				// Java byte array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Copies the Java result into a new managed `byte[]`, and `TransferLocalRef` hands
				// the local reference over to be released.
				return (byte[]?) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs only for a non-null `p0`. It copies the Java array back, so any bytes the
				// Java side changed show up in the caller's array, then deletes the local
				// reference.
				if (p0 != null) {
					Android.Runtime.JNIEnv.CopyArray (jnienv, p0);
					Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
				}
				// Keeps `p0` reachable until the call and the copy-back have finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='decode' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("decode", "([BIII)[B", "")]
		public unsafe static byte[]? Decode (byte[]? p0, int p1, int p2, int p3)
		{
			// Descriptor `([BIII)[B`: a byte array followed by three ints, which receive `p1`,
			// `p2` and `p3` in that order.
			const string __id = "decode.([BIII)[B";

			IntPtr jnienv = Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					Android.Runtime.JNIEnv.CopyArray (jnienv, p0);
					Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='decode' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("decode", "(Ljava/lang/String;I)[B", "")]
		public unsafe static byte[]? Decode (string? p0, int p1)
		{
			const string __id = "decode.(Ljava/lang/String;I)[B";

			// String input is copied into a Java string. There is no copy-back step because
			// nothing is read back into `p0`, and the local reference is deleted unconditionally
			// in `finally`.
			IntPtr jnienv = Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='encode' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("encode", "([BI)[B", "")]
		public unsafe static byte[]? Encode (byte[]? p0, int p1)
		{
			// Same marshalling path as the two-argument `Decode`, but it calls the Java `encode`
			// method, which returns the encoded bytes as a new array.
			const string __id = "encode.([BI)[B";

			IntPtr jnienv = Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					Android.Runtime.JNIEnv.CopyArray (jnienv, p0);
					Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='encode' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("encode", "([BIII)[B", "")]
		public unsafe static byte[]? Encode (byte[]? p0, int p1, int p2, int p3)
		{
			// Four-argument `encode`: the three ints go to the Java method in parameter order
			// after the array.
			const string __id = "encode.([BIII)[B";

			IntPtr jnienv = Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (byte[]?) Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					Android.Runtime.JNIEnv.CopyArray (jnienv, p0);
					Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='encodeToString' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("encodeToString", "([BI)Ljava/lang/String;", "")]
		public unsafe static string? EncodeToString (byte[]? p0, int p1)
		{
			// Same input marshalling as `Encode`, but the descriptor's return type is
			// `java.lang.String`, so the result is read as a string.
			const string __id = "encodeToString.([BI)Ljava/lang/String;";

			IntPtr jnienv = Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts the returned Java string to a managed `string` and releases its local
				// reference.
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					Android.Runtime.JNIEnv.CopyArray (jnienv, p0);
					Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core.safe']/class[@name='SafeBase64']/method[@name='encodeToString' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("encodeToString", "([BIII)Ljava/lang/String;", "")]
		public unsafe static string? EncodeToString (byte[]? p0, int p1, int p2, int p3)
		{
			const string __id = "encodeToString.([BIII)Ljava/lang/String;";

			IntPtr jnienv = Android.Runtime.JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (jnienv);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (p0 != null) {
					Android.Runtime.JNIEnv.CopyArray (jnienv, p0);
					Android.Runtime.JNIEnv.DeleteLocalRef (jnienv);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// A single static lookup table per type that caches the Java class and method IDs used by
		/// every call above; it is initialized before any of them can run.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members =
			 new XAPeerMembers ("com/galvorio/torrelio/dtm/core/safe/SafeBase64", typeof (SafeBase64));
	}
}
