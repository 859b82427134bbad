/*
 * Lets .NET code use three Java classes: a motion sample that exposes sensor readings, a rotation
 * matrix and quaternion arrays, its nested builder, and a broadcast receiver. Each class keeps one
 * static JniPeerMembers table, _members. Every managed call goes through that table, which finds
 * the Java method by name and JNI signature and calls it on the object's Java handle. Java
 * references that come back are wrapped as managed peers again. The builder's setters return a
 * builder reference so calls can be chained, ending in Build, which gives a MotionSample. For the
 * builder's virtual methods and the receiver's OnReceive, static n_ callbacks route calls from
 * Java to managed overrides, using delegates that the Get...Handler methods create on first use
 * and cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw means no Java callable
	/// wrapper is emitted, so the existing Java class is used as is. Being sealed with only an
	/// internal handle constructor, it cannot be created directly by outside code; instances come
	/// from Build or from Java.
	/// </summary>
	[Register ("io/telematics/lib/entity/MotionSample", DoNotGenerateAcw = true)]
	public sealed class MotionSample : global::SysaTo.Binding.Droid.Sample {
		/// <summary>
		/// Handle of the Java class reference held by _members; the new modifier hides the base
		/// Sample's class_ref, so code in this type resolves against MotionSample's Java class
		/// rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's own member table instead of the base Sample's, so calls
		/// made through inherited code resolve against the MotionSample Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read the same _members entry, so the Java class
		/// and managed type the runtime uses to decide how to dispatch for this binding stay
		/// paired.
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
		/// Wraps an existing Java object handle; transfer tells the peer whether it takes over the
		/// JNI reference or must leave it with the caller.
		/// </summary>
		internal MotionSample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each read makes a fresh JNI call to getAttitude; nothing is cached in the managed
		/// object, so a value changed on the Java side is seen on the next read.
		/// </summary>
		public unsafe global::SysaTo.Binding.Droid.SensorReading Attitude {
			[Register ("getAttitude", "()Lio/telematics/lib/entity/SensorReading;", "")]
			get {
				const string __id = "getAttitude.()Lio/telematics/lib/entity/SensorReading;";
				// The abstract-style invoke dispatches to whatever Java implementation the object
				// has and returns a JNI local reference to the result.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the wrapper, which then owns and
				// releases it; a null Java result becomes null here.
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Attitude, reading getGravitySample on each access.
		/// </summary>
		public unsafe global::SysaTo.Binding.Droid.SensorReading GravitySample {
			[Register ("getGravitySample", "()Lio/telematics/lib/entity/SensorReading;", "")]
			get {
				const string __id = "getGravitySample.()Lio/telematics/lib/entity/SensorReading;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Attitude, reading getMagneticFieldSample on each access.
		/// </summary>
		public unsafe global::SysaTo.Binding.Droid.SensorReading MagneticFieldSample {
			[Register ("getMagneticFieldSample", "()Lio/telematics/lib/entity/SensorReading;", "")]
			get {
				const string __id = "getMagneticFieldSample.()Lio/telematics/lib/entity/SensorReading;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Attitude, reading getUserAccelerationSample on each access.
		/// </summary>
		public unsafe global::SysaTo.Binding.Droid.SensorReading UserAccelerationSample {
			[Register ("getUserAccelerationSample", "()Lio/telematics/lib/entity/SensorReading;", "")]
			get {
				const string __id = "getUserAccelerationSample.()Lio/telematics/lib/entity/SensorReading;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns a managed copy: JNIEnv.GetArray copies the Java float array's elements into a
		/// new float[], so writing into the returned array does not change the sample held by Java.
		/// Each call copies again.
		/// </summary>
		[Register ("getRotationMatrix", "()[F", "")]
		public unsafe float[] GetRotationMatrix ()
		{
			const string __id = "getRotationMatrix.()[F";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// Same copying as GetRotationMatrix but for getmQuaternions; the signature ()[F means no
		/// arguments and a float array result.
		/// </summary>
		[Register ("getmQuaternions", "()[F", "")]
		public unsafe float[] GetmQuaternions ()
		{
			const string __id = "getmQuaternions.()[F";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// One member table for all MotionSample instances, keyed by the Java class name; it looks
		/// up method IDs by their name and signature strings. class_ref, the threshold properties
		/// and every getter depend on it being initialised.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/telematics/lib/entity/MotionSample", typeof (global::SysaTo.Binding.Droid.MotionSample));

		/// <summary>
		/// Wraps the nested Java builder ($ marks a nested class in the JNI name). Unlike
		/// MotionSample it is not sealed and its methods are virtual, so a managed subclass can
		/// override them, and Java calls on such a subclass reach the overrides through the n_
		/// callbacks.
		/// </summary>
		[Register ("io/telematics/lib/entity/MotionSample$MotionSampleBuilder", DoNotGenerateAcw = true)]
		public class MotionSampleBuilder : global::Java.Lang.Object {
			/// <summary>
			/// Hides the outer class's class_ref so builder code resolves against the nested Java
			/// class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the runtime the builder's own member table, separate from MotionSample's.
			/// </summary>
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
			/// Used by the runtime when wrapping an existing Java builder, such as the reference
			/// each setter returns.
			/// </summary>
			protected MotionSampleBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/constructor[@name='MotionSample.MotionSampleBuilder' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
			[Register (".ctor", "(JJ)V", "")]
			public unsafe MotionSampleBuilder (long timestamp, long sampleTimestamp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object is already attached to this peer, so
				// creating a second one would leave it unused; construction stops here.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The two long timestamps are packed to match the (JJ)V signature, two longs and a
				// void return; the stack buffer lives only for this constructor call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (timestamp);
				__args [1] = new JniArgumentValue (sampleTimestamp);
				// Creation runs in three steps that must stay in this order: the Java object is
				// created for the runtime type of this (so a managed subclass gets its own Java
				// class), the peer takes ownership of the returned local reference, then
				// FinishCreateInstance completes construction with the same signature and
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
			}

			/// <summary>
			/// Cached callback for Java calls to build; null until GetBuildHandler first runs.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in Build's Register attribute; the runtime calls it when
			/// binding the Java native method and gets the same delegate on every later call.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs when Java calls build on a managed subclass: finds the managed peer for
			/// native__this without taking ownership of that reference, calls the virtual Build,
			/// and returns a new local reference to the result so Java receives a reference of its
			/// own.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/telematics/lib/entity/MotionSample;", "GetBuildHandler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample Build ()
			{
				// The virtual-style invoke, unlike the abstract form in MotionSample's getters,
				// lets the runtime call the Java implementation non-virtually when this is a
				// managed subclass, so a base.Build call from an override does not loop back into
				// the override.
				const string __id = "build.()Lio/telematics/lib/entity/MotionSample;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback for Java calls to setAttitude.
			/// </summary>
			static Delegate cb_setAttitude_Lio_telematics_lib_entity_SensorReading_;
#pragma warning disable 0169
			static Delegate GetSetAttitude_Lio_telematics_lib_entity_SensorReading_Handler ()
			{
				if (cb_setAttitude_Lio_telematics_lib_entity_SensorReading_ == null)
					cb_setAttitude_Lio_telematics_lib_entity_SensorReading_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAttitude_Lio_telematics_lib_entity_SensorReading_);
				return cb_setAttitude_Lio_telematics_lib_entity_SensorReading_;
			}

			/// <summary>
			/// Wraps the incoming reading handle as a managed peer without owning it, since Java
			/// still holds that reference, then forwards to the virtual SetAttitude and hands Java
			/// a new local reference to the result.
			/// </summary>
			static IntPtr n_SetAttitude_Lio_telematics_lib_entity_SensorReading_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mAttitude)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::SysaTo.Binding.Droid.SensorReading? mAttitude = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (native_mAttitude, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAttitude (mAttitude));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setAttitude' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.SensorReading']]"
			[Register ("setAttitude", "(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetAttitude_Lio_telematics_lib_entity_SensorReading_Handler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetAttitude (global::SysaTo.Binding.Droid.SensorReading? mAttitude)
			{
				// Only the raw handle of mAttitude is passed to Java, so the finally keeps the
				// managed peer reachable until the call returns; without it the peer could be
				// collected and its handle released during the call.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null reading reaches Java as a null reference.
					__args [0] = new JniArgumentValue ((mAttitude == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mAttitude).Handle);
					const string __id = "setAttitude.(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						// Chaining uses whatever builder reference Java returns, wrapped as a
						// managed peer.
						return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mAttitude);
				}
			}

			/// <summary>
			/// Cached callback for Java calls to setDatabaseId.
			/// </summary>
			static Delegate cb_setDatabaseId_I;
#pragma warning disable 0169
			static Delegate GetSetDatabaseId_IHandler ()
			{
				if (cb_setDatabaseId_I == null)
					cb_setDatabaseId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDatabaseId_I);
				return cb_setDatabaseId_I;
			}

			/// <summary>
			/// The int arrives as a plain JNI value, so there is no handle to convert before
			/// forwarding to SetDatabaseId.
			/// </summary>
			static IntPtr n_SetDatabaseId_I (IntPtr jnienv, IntPtr native__this, int mDatabaseId)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDatabaseId (mDatabaseId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setDatabaseId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDatabaseId", "(I)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetDatabaseId_IHandler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetDatabaseId (int mDatabaseId)
			{
				// With only a primitive argument there is no managed object to keep alive, so no
				// try/finally is needed; the (I) in the signature means one 32-bit int.
				const string __id = "setDatabaseId.(I)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mDatabaseId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback for Java calls to setGravitySample.
			/// </summary>
			static Delegate cb_setGravitySample_Lio_telematics_lib_entity_SensorReading_;
#pragma warning disable 0169
			static Delegate GetSetGravitySample_Lio_telematics_lib_entity_SensorReading_Handler ()
			{
				if (cb_setGravitySample_Lio_telematics_lib_entity_SensorReading_ == null)
					cb_setGravitySample_Lio_telematics_lib_entity_SensorReading_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetGravitySample_Lio_telematics_lib_entity_SensorReading_);
				return cb_setGravitySample_Lio_telematics_lib_entity_SensorReading_;
			}

			/// <summary>
			/// Wraps the gravity reading without owning its reference and forwards to the virtual
			/// SetGravitySample.
			/// </summary>
			static IntPtr n_SetGravitySample_Lio_telematics_lib_entity_SensorReading_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mGravitySample)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::SysaTo.Binding.Droid.SensorReading? mGravitySample = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (native_mGravitySample, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetGravitySample (mGravitySample));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setGravitySample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.SensorReading']]"
			[Register ("setGravitySample", "(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetGravitySample_Lio_telematics_lib_entity_SensorReading_Handler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetGravitySample (global::SysaTo.Binding.Droid.SensorReading? mGravitySample)
			{
				// As in SetAttitude, the finally keeps mGravitySample alive while Java uses its
				// handle; null is passed as a null reference.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((mGravitySample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mGravitySample).Handle);
					const string __id = "setGravitySample.(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mGravitySample);
				}
			}

			/// <summary>
			/// Cached callback for Java calls to setIsSynchronised.
			/// </summary>
			static Delegate cb_setIsSynchronised_Z;
#pragma warning disable 0169
			static Delegate GetSetIsSynchronised_ZHandler ()
			{
				if (cb_setIsSynchronised_Z == null)
					cb_setIsSynchronised_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetIsSynchronised_Z);
				return cb_setIsSynchronised_Z;
			}

			/// <summary>
			/// The Java boolean arrives already marshalled as a managed bool.
			/// </summary>
			static IntPtr n_SetIsSynchronised_Z (IntPtr jnienv, IntPtr native__this, bool mIsSynchronised)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIsSynchronised (mIsSynchronised));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setIsSynchronised' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIsSynchronised", "(Z)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetIsSynchronised_ZHandler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetIsSynchronised (bool mIsSynchronised)
			{
				// Primitive argument only, so like SetDatabaseId it needs no keep-alive; Z in the
				// signature is the JNI code for boolean.
				const string __id = "setIsSynchronised.(Z)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mIsSynchronised);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached callback for Java calls to setMagneticFieldSample.
			/// </summary>
			static Delegate cb_setMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_;
#pragma warning disable 0169
			static Delegate GetSetMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_Handler ()
			{
				if (cb_setMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_ == null)
					cb_setMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_);
				return cb_setMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_;
			}

			/// <summary>
			/// Wraps the magnetic field reading without owning its reference and forwards to the
			/// virtual SetMagneticFieldSample.
			/// </summary>
			static IntPtr n_SetMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mMagneticFieldSample)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::SysaTo.Binding.Droid.SensorReading? mMagneticFieldSample = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (native_mMagneticFieldSample, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMagneticFieldSample (mMagneticFieldSample));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setMagneticFieldSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.SensorReading']]"
			[Register ("setMagneticFieldSample", "(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetMagneticFieldSample_Lio_telematics_lib_entity_SensorReading_Handler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetMagneticFieldSample (global::SysaTo.Binding.Droid.SensorReading? mMagneticFieldSample)
			{
				// The finally keeps mMagneticFieldSample reachable until Java returns, because
				// only its handle crosses to Java.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((mMagneticFieldSample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mMagneticFieldSample).Handle);
					const string __id = "setMagneticFieldSample.(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mMagneticFieldSample);
				}
			}

			/// <summary>
			/// Cached callback for Java calls to setQuaternions; the array parameter travels as a
			/// reference, hence the same delegate shape as the reading setters.
			/// </summary>
			static Delegate cb_setQuaternions_arrayF;
#pragma warning disable 0169
			static Delegate GetSetQuaternions_arrayFHandler ()
			{
				if (cb_setQuaternions_arrayF == null)
					cb_setQuaternions_arrayF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetQuaternions_arrayF);
				return cb_setQuaternions_arrayF;
			}

			/// <summary>
			/// Copies the Java array into a new managed array, runs the virtual setter, then writes
			/// the managed array back into the Java one, so edits an override makes in place become
			/// visible to the Java caller. The return handle is taken before the write-back.
			/// </summary>
			static IntPtr n_SetQuaternions_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_mQuaternions)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				float[] mQuaternions = (float[]) JNIEnv.GetArray (native_mQuaternions, JniHandleOwnership.DoNotTransfer, typeof (float));
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetQuaternions (mQuaternions));
				// A null Java array gives a null managed array, and then there is nothing to copy
				// back.
				if (mQuaternions != null)
					JNIEnv.CopyArray (mQuaternions, native_mQuaternions);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setQuaternions' and count(parameter)=1 and parameter[1][@type='float[]']]"
			[Register ("setQuaternions", "([F)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetQuaternions_arrayFHandler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetQuaternions (float[] mQuaternions)
			{
				// The managed array is copied into a new Java float array and that copy is what
				// Java receives. Afterwards its contents are copied back, so in-place edits by
				// Java reach the caller: passing {1,0,0,0} and having Java set element 0 to 0.5
				// leaves the caller holding {0.5,0,0,0}.
				IntPtr native_mQuaternions = JNIEnv.NewArray (mQuaternions);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_mQuaternions);
					const string __id = "setQuaternions.([F)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copy-back and deleting the local reference happen only for a non-null input,
					// and in finally so the reference is freed even if the Java call throws. If
					// Java keeps the array, it keeps this copy, so later edits to mQuaternions do
					// not reach it.
					if (mQuaternions != null) {
						JNIEnv.CopyArray (native_mQuaternions, mQuaternions);
						JNIEnv.DeleteLocalRef (native_mQuaternions);
					}
					GC.KeepAlive (mQuaternions);
				}
			}

			/// <summary>
			/// Cached callback for Java calls to setRotationMatrix.
			/// </summary>
			static Delegate cb_setRotationMatrix_arrayF;
#pragma warning disable 0169
			static Delegate GetSetRotationMatrix_arrayFHandler ()
			{
				if (cb_setRotationMatrix_arrayF == null)
					cb_setRotationMatrix_arrayF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetRotationMatrix_arrayF);
				return cb_setRotationMatrix_arrayF;
			}

			/// <summary>
			/// Same copy-in, call, copy-back sequence as n_SetQuaternions_arrayF, applied to the
			/// rotation matrix array.
			/// </summary>
			static IntPtr n_SetRotationMatrix_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_mRotationMatrix)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				float[] mRotationMatrix = (float[]) JNIEnv.GetArray (native_mRotationMatrix, JniHandleOwnership.DoNotTransfer, typeof (float));
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetRotationMatrix (mRotationMatrix));
				if (mRotationMatrix != null)
					JNIEnv.CopyArray (mRotationMatrix, native_mRotationMatrix);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setRotationMatrix' and count(parameter)=1 and parameter[1][@type='float[]']]"
			[Register ("setRotationMatrix", "([F)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetRotationMatrix_arrayFHandler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetRotationMatrix (float[] mRotationMatrix)
			{
				// Same round trip as SetQuaternions: Java works on a fresh Java copy whose
				// contents are copied back into mRotationMatrix once the call ends.
				IntPtr native_mRotationMatrix = JNIEnv.NewArray (mRotationMatrix);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_mRotationMatrix);
					const string __id = "setRotationMatrix.([F)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Write-back and release of the temporary Java array run only when a managed
					// array was given.
					if (mRotationMatrix != null) {
						JNIEnv.CopyArray (native_mRotationMatrix, mRotationMatrix);
						JNIEnv.DeleteLocalRef (native_mRotationMatrix);
					}
					GC.KeepAlive (mRotationMatrix);
				}
			}

			/// <summary>
			/// Cached callback for Java calls to setUserAccelerationSample.
			/// </summary>
			static Delegate cb_setUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_;
#pragma warning disable 0169
			static Delegate GetSetUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_Handler ()
			{
				if (cb_setUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_ == null)
					cb_setUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_);
				return cb_setUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_;
			}

			/// <summary>
			/// Wraps the user acceleration reading without owning its reference and forwards to the
			/// virtual SetUserAccelerationSample.
			/// </summary>
			static IntPtr n_SetUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mUserAccelerationSample)
			{
				global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::SysaTo.Binding.Droid.SensorReading? mUserAccelerationSample = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.SensorReading> (native_mUserAccelerationSample, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetUserAccelerationSample (mUserAccelerationSample));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='MotionSample.MotionSampleBuilder']/method[@name='setUserAccelerationSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.SensorReading']]"
			[Register ("setUserAccelerationSample", "(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;", "GetSetUserAccelerationSample_Lio_telematics_lib_entity_SensorReading_Handler")]
			public virtual unsafe global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder SetUserAccelerationSample (global::SysaTo.Binding.Droid.SensorReading? mUserAccelerationSample)
			{
				// The finally keeps mUserAccelerationSample reachable for the length of the Java
				// call; a null argument reaches Java as a null reference.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((mUserAccelerationSample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mUserAccelerationSample).Handle);
					const string __id = "setUserAccelerationSample.(Lio/telematics/lib/entity/SensorReading;)Lio/telematics/lib/entity/MotionSample$MotionSampleBuilder;";
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mUserAccelerationSample);
				}
			}

			/// <summary>
			/// The builder's own member table, keyed by the nested Java class name and shared by
			/// every builder instance.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/telematics/lib/entity/MotionSample$MotionSampleBuilder", typeof (global::SysaTo.Binding.Droid.MotionSample.MotionSampleBuilder));
		}
	}
}

namespace SysaTo.Binding.Droid
{
	/// <summary>
	/// Binds this receiver to the named Java class without emitting a Java callable wrapper for it;
	/// unlike MotionSample it is not sealed, so it can be subclassed in managed code.
	/// </summary>
	[global::Android.Runtime.Register ("io/telematics/lib/configuration/NotificationCloseButtonReceiver", DoNotGenerateAcw=true)]
	public class NotificationCloseButtonReceiver : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// Hides BroadcastReceiver's class_ref so this type resolves against its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this receiver's own member table in place of BroadcastReceiver's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle and managed type for dispatch both come from the same _members.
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
		/// Used by the runtime to wrap an existing Java receiver object.
		/// </summary>
		protected NotificationCloseButtonReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Registers this constructor as the Java no-argument constructor, ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NotificationCloseButtonReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists for this peer and must not be
			// created a second time.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// No arguments, so both creation steps get a null argument pointer; as in the builder
			// constructor, SetHandle sits between them.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback for Java calls to onReceive.
		/// </summary>
		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Runs when Java delivers a broadcast to a managed subclass: wraps context and intent
		/// without owning their references and calls the virtual OnReceive, which a subclass may
		/// override. Nothing is returned, matching the void signature.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
		{
			global::SysaTo.Binding.Droid.NotificationCloseButtonReceiver __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.NotificationCloseButtonReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (context, intent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/class[@name='NotificationCloseButtonReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
		{
			// Calling this, including base.OnReceive from an override, runs the Java class's
			// onReceive with both handles; the finally keeps context and intent alive until the
			// Java call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null context or intent reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Member table for the receiver, keyed by its Java class name and shared by every
		/// instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("io/telematics/lib/configuration/NotificationCloseButtonReceiver", typeof (global::SysaTo.Binding.Droid.NotificationCloseButtonReceiver));
	}
}
