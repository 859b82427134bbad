/*
 * Managed peers for a Java class and two nested classes. Together they let managed code create
 * those Java objects and read one table's column names as string constants. Each class holds its
 * own static JniPeerMembers for its Java type. Its class_ref, JniPeerMembers, ThresholdClass and
 * ThresholdType members all read from that one object, so the base Java.Lang.Object resolves calls
 * against the right Java class. The parameterless constructors allocate the Java object, attach
 * its handle to the peer and then run the Java constructor, in that order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telematics.Lib.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='TelematicsDbSchema']"
	[global::Android.Runtime.Register ("io/telematics/lib/data/TelematicsDbSchema", DoNotGenerateAcw=true)]
	public class TelematicsDbSchema : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle read from the peer members, available to other bound code in this
		/// assembly that needs this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// The base Object compares ThresholdClass and ThresholdType with the instance's real types
		/// to tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given reference or only borrows it.
		/// </summary>
		protected TelematicsDbSchema (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='TelematicsDbSchema']/constructor[@name='TelematicsDbSchema' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelematicsDbSchema () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already backs this peer, so creating a second
			// one would leave one of them unbound.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass be created through its own Java type
			// rather than this base class; SetHandle must run before FinishCreateInstance so the
			// peer is already bound when the Java constructor runs.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// The '$' in the JNI name marks a nested Java class; this instance is shared by every
		/// TelematicsDbSchema object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/data/TelematicsDbSchema", typeof (TelematicsDbSchema));

		// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='TelematicsDbSchema.TelematicsPostTable']"
		[global::Android.Runtime.Register ("io/telematics/lib/data/TelematicsDbSchema$TelematicsPostTable", DoNotGenerateAcw=true)]
		public sealed class TelematicsPostTable : global::Java.Lang.Object {

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only this assembly can wrap an existing Java reference as this sealed
			/// type.
			/// </summary>
			internal TelematicsPostTable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='TelematicsDbSchema.TelematicsPostTable']/constructor[@name='TelematicsDbSchema.TelematicsPostTable' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe TelematicsPostTable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			/// <summary>
			/// Separate peer members per nested class, because each nested class is its own Java
			/// type with its own class handle.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/data/TelematicsDbSchema$TelematicsPostTable", typeof (TelematicsPostTable));

			// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='TelematicsDbSchema.TelematicsPostTable.Columns']"
			[global::Android.Runtime.Register ("io/telematics/lib/data/TelematicsDbSchema$TelematicsPostTable$Columns", DoNotGenerateAcw=true)]
			public sealed class Columns : global::Java.Lang.Object {
				/// <summary>
				/// Register maps each constant to its Java field; being C# const, the value is
				/// copied into callers at compile time, so a change only reaches callers that are
				/// rebuilt.
				/// </summary>
				[Register ("CREATION_DATE")]
				public const string CreationDate = "creationDate";

				[Register ("ID")]
				public const string Id = "id";

				[Register ("POST")]
				public const string Post = "post";

				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Same wrapping constructor as the outer classes, kept internal like
				/// TelematicsPostTable's.
				/// </summary>
				internal Columns (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.data']/class[@name='TelematicsDbSchema.TelematicsPostTable.Columns']/constructor[@name='TelematicsDbSchema.TelematicsPostTable.Columns' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Columns () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}
				/// <summary>
				/// Two '$' separators: Columns sits inside TelematicsPostTable inside
				/// TelematicsDbSchema.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/data/TelematicsDbSchema$TelematicsPostTable$Columns", typeof (Columns));
			}

		}

	}
}
