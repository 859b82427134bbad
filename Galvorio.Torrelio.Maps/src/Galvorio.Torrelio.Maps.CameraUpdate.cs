/*
 * Wraps a Java CameraUpdate object so managed code can create one from a CameraUpdateParam and
 * read that parameter back. The constructor creates the Java instance through JNI and binds its
 * handle to this wrapper. Both getters call a Java method nonvirtually on that instance and wrap
 * the returned reference. The static _members table ties the managed type to the Java class name
 * and supplies the class handle, the peer members and the threshold values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Maps {

	[global::Android.Runtime.Register ("com/galvorio/torrelio/maps/CameraUpdate", DoNotGenerateAcw=true)]
	public sealed class CameraUpdate : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps an existing Java reference instead of creating a new object; transfer decides
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		internal CameraUpdate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;)V", "")]
		public unsafe CameraUpdate (global::Galvorio.Torrelio.Maps.Model.CameraUpdateParam p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound to this wrapper, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed to Java as a null reference rather than failing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The signature string must match the Java constructor exactly, or the constructor
				// lookup fails. The handle is set between the start and finish calls so the finish
				// step can run against this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;)V", this, __args);
			} finally {
				// Keeps p0 from being collected until the JNI call has finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared by every instance; all handles and method calls in this class go through this one
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/maps/CameraUpdate", typeof (CameraUpdate));

		public unsafe global::Galvorio.Torrelio.Maps.Model.CameraUpdateParam CameraUpdateParam {
			[global::Android.Runtime.Register ("getCameraUpdateParam", "()Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;", "")]
			get {
				const string __id = "getCameraUpdateParam.()Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;";
				// TransferLocalRef makes the returned wrapper own the local reference that the
				// Java call produced.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.CameraUpdateParam> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls getCameraUpdate, a different Java method from the property's getCameraUpdateParam,
		/// though both return a CameraUpdateParam.
		/// </summary>
		[global::Android.Runtime.Register ("getCameraUpdate", "()Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;", "")]
		public unsafe global::Galvorio.Torrelio.Maps.Model.CameraUpdateParam GetCameraUpdate ()
		{
			const string __id = "getCameraUpdate.()Lcom/galvorio/torrelio/maps/model/CameraUpdateParam;";
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Maps.Model.CameraUpdateParam> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
