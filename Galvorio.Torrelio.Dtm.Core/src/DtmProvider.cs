/*
 * Binds the Java class com/galvorio/torrelio/dtm/core/I, whose methods take ints, longs or
 * DtmMessage objects and return booleans, a long or lists of DtmMessage. Its Java overloads share
 * the names a, b and c and are told apart only by the JNI signature strings passed to _members, so
 * each managed method must keep exactly the string in its Register attribute. Size and the static
 * Default have empty connectors and no callback. Every other method has a cached delegate and an
 * n_ callback that Java uses to reach a managed override. Instances come from the wrapping
 * constructor or from Default, as no public constructor exists.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/dtm/core/I", DoNotGenerateAcw=true)]
	public class DtmProvider : global::Java.Lang.Object
	{
		/// <summary>
		/// The lookup table for I's method IDs, keyed by strings of the form "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/I", typeof (DtmProvider));
		/// <summary>
		/// Hides the base class_ref so the handle returned is that of I.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class resolves calls against I's table through this override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell an exact DtmProvider from a managed subclass.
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
		/// The runtime calls this to wrap a Java object it already holds, with transfer deciding
		/// ownership of the reference.
		/// </summary>
		protected DtmProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()J", "")]
		public unsafe long Size ()
		{
			// InvokeNonvirtualInt64Method always runs I's own a(), even for a subclass. The empty
			// connector and the non-virtual C# declaration also mean Size cannot be overridden
			// from either side.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method ("a.()J", this, null);
		}

		/// <summary>
		/// This cached delegate serves the a(M) overload only; the other overloads of a each have
		/// their own field.
		/// </summary>
		static Delegate cb_a_Lcom_galvorio_torrelio_dtm_core_M_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.dtm.core.M']]"
		[Register ("a", "(Lcom/galvorio/torrelio/dtm/core/M;)Z", "GetA_Lcom_galvorio_torrelio_dtm_core_M_Handler")]
		public virtual unsafe bool Accept (global::DtmMessage? p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			// A null message is passed to Java as a null reference (IntPtr.Zero). Otherwise the
			// wrapper is cast to Java.Lang.Object and its handle is passed.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("a.(Lcom/galvorio/torrelio/dtm/core/M;)Z", this, __args);
			} finally {
				// KeepAlive keeps p0 reachable until the Java call returns, so the collector
				// cannot finalize the wrapper and release the handle while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_a_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='a' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("a", "(I)Z", "GetA_IHandler")]
		public virtual unsafe bool Contains (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("a.(I)Z", this, __args);
		}

		static Delegate cb_a_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='a' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("a", "(II)Ljava/util/List;", "GetA_IIHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::DtmMessage>? Range (int p0, int p1)
		{
			// Two int slots are filled in order, p0 then p1, to match the (II) signature.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// FromJniHandle builds the managed list from the returned Java list and takes over its
			// local reference.
			return global::Android.Runtime.JavaList<global::DtmMessage>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("a.(II)Ljava/util/List;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_a_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)Z", "GetA_JHandler")]
		public virtual unsafe bool Exists (long p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			// The long is stored as a J argument, which selects a(J)Z over a(I)Z.
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("a.(J)Z", this, __args);
		}

		static Delegate cb_b_Lcom_galvorio_torrelio_dtm_core_M_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='b' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.dtm.core.M']]"
		[Register ("b", "(Lcom/galvorio/torrelio/dtm/core/M;)Z", "GetB_Lcom_galvorio_torrelio_dtm_core_M_Handler")]
		public virtual unsafe bool Remove (global::DtmMessage? p0)
		{
			// Remove handles null and object lifetime the same way Accept does, but it targets
			// Java b with the message signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("b.(Lcom/galvorio/torrelio/dtm/core/M;)Z", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Lcom/galvorio/torrelio/dtm/core/I;", "")]
		public static unsafe global::Galvorio.Torrelio.Dtm.Core.DtmProvider Default ()
		{
			// This is a static call with no receiver. GetObject wraps the returned reference and
			// takes it over. The ! operator only silences the compiler and does not check the
			// value.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (_members.StaticMethods.InvokeObjectMethod ("b.()Lcom/galvorio/torrelio/dtm/core/I;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate cb_b_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='b' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("b", "(I)Z", "GetB_IHandler")]
		public virtual unsafe bool RemoveAt (int p0)
		{
			// RemoveAt(int) maps to b(I)Z and RemoveById(long) maps to b(J)Z, so an int passed to
			// RemoveById widens and goes to the J overload.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("b.(I)Z", this, __args);
		}

		static Delegate cb_b_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='b' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("b", "(J)Z", "GetB_JHandler")]
		public virtual unsafe bool RemoveById (long p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("b.(J)Z", this, __args);
		}

		static Delegate cb_c_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.dtm.core']/class[@name='I']/method[@name='c' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("c", "(I)Ljava/util/List;", "GetC_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::DtmMessage>? Fetch (int p0)
		{
			// The single int argument selects c(I), the only overload of c bound here.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Android.Runtime.JavaList<global::DtmMessage>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("c.(I)Ljava/util/List;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Creates the a(M) callback delegate once; its native signature takes a reference argument
		/// and returns a boolean.
		/// </summary>
		static Delegate GetA_Lcom_galvorio_torrelio_dtm_core_M_Handler ()
		{
			if (cb_a_Lcom_galvorio_torrelio_dtm_core_M_ == null)
				cb_a_Lcom_galvorio_torrelio_dtm_core_M_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Accept_Lcom_galvorio_torrelio_dtm_core_M_);
			return cb_a_Lcom_galvorio_torrelio_dtm_core_M_;
		}

		static bool n_Accept_Lcom_galvorio_torrelio_dtm_core_M_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The message argument is wrapped without taking its reference and is declared
			// nullable, so an override must accept null.
			global::DtmMessage? p0 = global::Java.Lang.Object.GetObject<global::DtmMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.Accept (p0);
			return __result;
		}

		/// <summary>
		/// The a(I) connector; its delegate type takes an int, which is what separates it from the
		/// a(J) one.
		/// </summary>
		static Delegate GetA_IHandler ()
		{
			if (cb_a_I == null)
				cb_a_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_Contains_I);
			return cb_a_I;
		}

		static bool n_Contains_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Looks up the receiver's peer and forwards to the virtual Contains so any override
			// runs.
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.Contains (p0);
			return __result;
		}

		/// <summary>
		/// Creates the Range callback delegate, which takes two ints and returns a reference.
		/// </summary>
		static Delegate GetA_IIHandler ()
		{
			if (cb_a_II == null)
				cb_a_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_Range_II);
			return cb_a_II;
		}

		static IntPtr n_Range_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::DtmMessage>? __result = __this.Range (p0, p1);
			// ToLocalJniHandle turns the managed list returned by Range into a Java local
			// reference that goes back to the caller.
			return global::Android.Runtime.JavaList<global::DtmMessage>.ToLocalJniHandle (__result);
		}

		/// <summary>
		/// The a(J) connector, which wraps n_Exists_J for a long argument.
		/// </summary>
		static Delegate GetA_JHandler ()
		{
			if (cb_a_J == null)
				cb_a_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_Exists_J);
			return cb_a_J;
		}

		static bool n_Exists_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.Exists (p0);
			return __result;
		}

		/// <summary>
		/// The b(M) connector; Java's b(M) call reaches the managed Remove through it.
		/// </summary>
		static Delegate GetB_Lcom_galvorio_torrelio_dtm_core_M_Handler ()
		{
			if (cb_b_Lcom_galvorio_torrelio_dtm_core_M_ == null)
				cb_b_Lcom_galvorio_torrelio_dtm_core_M_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Remove_Lcom_galvorio_torrelio_dtm_core_M_);
			return cb_b_Lcom_galvorio_torrelio_dtm_core_M_;
		}

		static bool n_Remove_Lcom_galvorio_torrelio_dtm_core_M_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming message is wrapped without taking ownership, because the calling frame
			// still holds the reference.
			global::DtmMessage? p0 = global::Java.Lang.Object.GetObject<global::DtmMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.Remove (p0);
			return __result;
		}

		/// <summary>
		/// Creates the b(I) callback delegate on first use.
		/// </summary>
		static Delegate GetB_IHandler ()
		{
			if (cb_b_I == null)
				cb_b_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_RemoveAt_I);
			return cb_b_I;
		}

		static bool n_RemoveAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.RemoveAt (p0);
			return __result;
		}

		/// <summary>
		/// Creates the b(J) callback delegate on first use.
		/// </summary>
		static Delegate GetB_JHandler ()
		{
			if (cb_b_J == null)
				cb_b_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_Z) n_RemoveById_J);
			return cb_b_J;
		}

		static bool n_RemoveById_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.RemoveById (p0);
			return __result;
		}

		/// <summary>
		/// The c(I) connector, whose delegate returns a reference for the list.
		/// </summary>
		static Delegate GetC_IHandler ()
		{
			if (cb_c_I == null)
				cb_c_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Fetch_I);
			return cb_c_I;
		}

		static IntPtr n_Fetch_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Dtm.Core.DtmProvider __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.DtmProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The virtual Fetch call may reach a managed override. Its list is turned into a Java
			// local reference, as in n_Range_II.
			global::System.Collections.Generic.IList<global::DtmMessage>? __result = __this.Fetch (p0);
			return global::Android.Runtime.JavaList<global::DtmMessage>.ToLocalJniHandle (__result);
		}

	}
}
