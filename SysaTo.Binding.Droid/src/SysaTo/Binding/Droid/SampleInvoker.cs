/*
 * Supplies a concrete type for wrapping existing Java Sample objects, since Sample is abstract and
 * cannot be instantiated. It adds no getters, so reads go through Sample's members to the Java
 * methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid {
	[global::Android.Runtime.Register ("io/telematics/lib/entity/Sample", DoNotGenerateAcw=true)]
	internal class SampleInvoker : Sample {

		/// <summary>
		/// Its own table is bound to typeof(SampleInvoker), so ThresholdType reports this type
		/// rather than Sample.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/Sample", typeof (SampleInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public SampleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

	}
}
