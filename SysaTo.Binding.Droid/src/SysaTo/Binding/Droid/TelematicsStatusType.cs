/*
 * Exposes a Java enum to C# as a sealed class whose instances wrap Java objects rather than C#
 * enum values. One static _members record binds the class to the Java class
 * io/telematics/lib/TelematicsStatusType and carries every JNI call. The eight constant properties
 * read Java static fields, Description calls an instance method, and ValueOf and Values call
 * static methods. Each result comes back as a JNI local reference, and ownership of it passes to
 * GetObject, GetString or GetArray. No constant is cached on the C# side, so every property read
 * crosses into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib']/class[@name='TelematicsStatusType']"
	[global::Android.Runtime.Register ("io/telematics/lib/TelematicsStatusType", DoNotGenerateAcw=true)]
	public sealed class TelematicsStatusType : global::Java.Lang.Enum {
		/// <summary>
		/// Names the same Java class as the Register attribute above; every field and method lookup
		/// in this class is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/TelematicsStatusType", typeof (TelematicsStatusType));

		/// <summary>
		/// Register ties the property to the Java field name Active; the other seven constants
		/// follow the same pattern.
		/// </summary>
		[global::Android.Runtime.Register ("Active")]
		public static TelematicsStatusType Active {
			get {
				// The key is the field name, a dot, then the JNI type descriptor of the enum
				// itself (L...;). TransferLocalRef hands the returned local reference to
				// GetObject, so nothing here deletes it.
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("Active.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("AwaitingJourneyEnd")]
		public static TelematicsStatusType AwaitingJourneyEnd {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("AwaitingJourneyEnd.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("InError")]
		public static TelematicsStatusType InError {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("InError.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Installed")]
		public static TelematicsStatusType Installed {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("Installed.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Recording")]
		public static TelematicsStatusType Recording {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("Recording.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("RecordingStopped")]
		public static TelematicsStatusType RecordingStopped {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("RecordingStopped.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Setup")]
		public static TelematicsStatusType Setup {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("Setup.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Unauthenticated")]
		public static TelematicsStatusType Unauthenticated {
			get {
				return global::Java.Lang.Object.GetObject<TelematicsStatusType>(_members.StaticFields.GetObjectValue("Unauthenticated.Lio/telematics/lib/TelematicsStatusType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class. The new modifier hides the inherited class_ref, so code in
		/// this assembly gets this enum's class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-class helpers this type's own member table, so their calls resolve
			// against this Java enum.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This property and ThresholdType below report this class's Java class handle and
			// managed type to the base class, in place of the values it inherits.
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
		/// The only way to get an instance: it wraps an existing Java object handle, and transfer
		/// says whether the wrapper takes over that reference. There is no public constructor,
		/// because the constants exist only on the Java side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		internal TelematicsStatusType(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib']/class[@name='TelematicsStatusType']/method[@name='getDescription' and count(parameter)=0]"
		public unsafe string? Description {
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				// Method key: the method name, a dot, then the descriptor; here that means no
				// arguments and a java.lang.String result.
				const string __id = "getDescription.()Ljava/lang/String;";

				// Calls getDescription on this object's Java handle; the null argument pointer
				// matches the empty parameter list.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
				// Copies the returned Java string into a C# string, and TransferLocalRef lets
				// GetString release the local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib']/class[@name='TelematicsStatusType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/telematics/lib/TelematicsStatusType;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		public static unsafe global::SysaTo.Binding.Droid.TelematicsStatusType? ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lio/telematics/lib/TelematicsStatusType;";
			// Copies name into a new Java string. This code owns that local reference and frees it
			// in finally.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One stack slot, matching the single String parameter in the descriptor. Adding a
				// parameter would need a larger buffer and a new descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Calls the static Java valueOf. Java enum valueOf is case-sensitive and throws
				// for a name that matches no constant, so "ACTIVE" fails where "Active" succeeds.
				var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.TelematicsStatusType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so the Java string made by NewString is always
				// released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib']/class[@name='TelematicsStatusType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lio/telematics/lib/TelematicsStatusType;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Trimmer doesn't understand the JniPeerMembers formulation for this member.")]
		public static unsafe global::SysaTo.Binding.Droid.TelematicsStatusType?[]? Values ()
		{
			const string __id = "values.()[Lio/telematics/lib/TelematicsStatusType;";
			// Null argument pointer, because values takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
			// GetArray copies the Java array into a C# array of this type, wrapping each element,
			// and takes ownership of the array's local reference.
			return (global::SysaTo.Binding.Droid.TelematicsStatusType?[]?)global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::SysaTo.Binding.Droid.TelematicsStatusType));
		}

	}
}
