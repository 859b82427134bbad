/*
 * Exposes a static Java routine that sorts a list of JourneySummary objects, plus a constructor
 * for Java-side instances. Every member goes through the single _members table bound to the Java
 * class. That table supplies the JNI class handle, the constructor calls and the static method
 * call. SortReverseChronological turns the managed list into a JNI list reference, passes it to
 * the Java method, then frees the reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

using Android.Runtime;
using Java.Interop;

using COLLECTIONS = System.Collections;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Nio;
using Android.Graphics;
using Java.Nio.Channels;
using Java.IO;
using Android.Database;
using Java.Sql;
using Android.Util;
using Android.Animation;
namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummarySorter']"
	[global::Android.Runtime.Register ("io/telematics/lib/entity/JourneySummarySorter", DoNotGenerateAcw=true)]
	public sealed class JourneySummarySorter : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to its Java class by JNI name. Each method lookup below resolves through
		/// this table, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/JourneySummarySorter", typeof (JourneySummarySorter));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal JourneySummarySorter (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe JourneySummarySorter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already attached to this object, so
			// creating a second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so a managed subclass gets its own Java counterpart. The local
			// reference is then given to this object, and FinishCreateInstance runs the Java
			// no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummarySorter']/method[@name='sortReverseChronological' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.telematics.lib.entity.JourneySummary&gt;']]"
		[Register ("sortReverseChronological", "(Ljava/util/List;)V", "")]
		public static unsafe void SortReverseChronological (global::System.Collections.Generic.IList<global::SysaTo.Binding.Droid.JourneySummary> result)
		{
			// The Java method takes a java.util.List, so the managed list is turned into a local
			// JNI reference that has to be freed below.
			IntPtr native_result = global::Android.Runtime.JavaList<global::SysaTo.Binding.Droid.JourneySummary>.ToLocalJniHandle (result);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_result);
				_members.StaticMethods.InvokeVoidMethod ("sortReverseChronological.(Ljava/util/List;)V", __args);
			} finally {
				// Freeing in finally releases the local reference even if the Java call throws.
				// KeepAlive keeps result reachable until the call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_result);
				global::System.GC.KeepAlive (result);
			}
		}

	}
}
