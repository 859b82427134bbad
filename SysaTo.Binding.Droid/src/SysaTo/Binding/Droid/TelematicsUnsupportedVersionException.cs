/*
 * Wraps a Java exception class so it can be thrown and caught as a Java.Lang.Exception in C#. One
 * _members record names the Java class and serves both the threshold overrides and the public
 * constructor. The string constructor creates the Java object in three steps: StartCreateInstance,
 * SetHandle, then FinishCreateInstance. The protected constructor only wraps a Java object that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.exceptionHandling']/class[@name='TelematicsUnsupportedVersionException']"
	[global::Android.Runtime.Register ("io/telematics/lib/exceptionHandling/TelematicsUnsupportedVersionException", DoNotGenerateAcw=true)]
	public class TelematicsUnsupportedVersionException : global::Java.Lang.Exception {
		/// <summary>
		/// Java class name used for every JNI lookup; it is the same string as in the Register
		/// attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/exceptionHandling/TelematicsUnsupportedVersionException", typeof (TelematicsUnsupportedVersionException));

		internal static new IntPtr class_ref {
			get {
				// Handle of the Java class, hiding the inherited class_ref so code in this
				// assembly gets this class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base exception machinery this class's member table instead of the
			// inherited one. ThresholdClass and ThresholdType below do the same for the Java class
			// handle and the managed type.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception handle without creating a new Java object. It is
		/// protected, so only this class and its subclasses can call it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		protected TelematicsUnsupportedVersionException(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.exceptionHandling']/class[@name='TelematicsUnsupportedVersionException']/constructor[@name='TelematicsUnsupportedVersionException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		public unsafe TelematicsUnsupportedVersionException (string? unsupportedVersion)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves no handle. If one is already set at this point, the Java object
			// exists already, so a second one is not created.
			if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
				return;

			// The parameter is nullable. Whatever NewString returns is a local reference owned
			// here and released in finally.
			IntPtr native_unsupportedVersion = global::Android.Runtime.JNIEnv.NewString (unsupportedVersion);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_unsupportedVersion);
				// Allocates the Java object for the (String)V constructor. It passes the runtime
				// type rather than this class, so a subclass is accounted for.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// Binds the new Java object to this wrapper and takes over its local reference.
				// This has to happen before FinishCreateInstance, which is given this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and the same argument buffer
				// used to allocate the object.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the Java string whether construction succeeds or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unsupportedVersion);
			}
		}

	}
}
