/*
 * Wraps the Java class io/telematics/lib/entity/Journey so managed code can construct it, read its
 * fields and append sample objects to it over JNI. Constructors turn managed strings into Java
 * local references, pack them with the primitives into a stack argument array in signature order,
 * and run the Java constructor in two steps. Each public property and Add method forwards to one
 * Java virtual method through the shared static _members table, converting the returned handle
 * into a managed string, Calendar or list. Each registered Java method also has a cached static
 * delegate and a static n_ callback, which route calls coming from Java back into the managed
 * virtual member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Java.Util;

namespace SysaTo.Binding.Droid
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']"
    [global::Android.Runtime.Register("io/telematics/lib/entity/Journey", DoNotGenerateAcw = true)]
    public class Journey : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Per-type lookup table for this Java class. Every constructor, getter, setter and Add
        /// method resolves its Java method here by a "name.signature" string, and the type argument
        /// gives ManagedPeerType for ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/telematics/lib/entity/Journey", typeof(Journey));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same _members table, so it refers to
        /// the class that the rest of this wrapper calls into.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the Java.Lang.Object base, so base-class helpers
        /// resolve methods against io/telematics/lib/entity/Journey and not against
        /// java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports the Java class handle that this wrapper covers. It is read from the same peer
        /// type as class_ref, so the two always agree.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass. It is the type that was registered with _members,
        /// which is Journey, not any subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when a Java reference already exists and only needs a managed wrapper. transfer
        /// decides whether the wrapper takes ownership of javaReference. No Java constructor runs
        /// here.
        /// </summary>
        protected Journey(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Full constructor with thirteen arguments. It is the only constructor that sets
        /// journeyId, the server-sync flag and both date strings when the Java object is created.
        /// </summary>
        [Register(".ctor", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe Journey(int journeyId, int journeyTriggerTypeId, string userId, string startSuburb, string phoneId, string phoneModel, string phoneOS, string telematicsVersion, string startReason, bool isGPSEnabled, bool isSynchronisedWithServer, string startDateString, string endDateString)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer already exists for this object. Going on would
            // build a second Java instance and overwrite the handle, so the constructor stops
            // here.
            if (Handle != IntPtr.Zero)
                return;

            // Each string becomes a Java local reference. The nine references made here are
            // released in the finally block below, whether or not construction succeeds.
            IntPtr native_userId = JNIEnv.NewString (userId);
            IntPtr native_startSuburb = JNIEnv.NewString (startSuburb);
            IntPtr native_phoneId = JNIEnv.NewString (phoneId);
            IntPtr native_phoneModel = JNIEnv.NewString (phoneModel);
            IntPtr native_phoneOS = JNIEnv.NewString (phoneOS);
            IntPtr native_telematicsVersion = JNIEnv.NewString (telematicsVersion);
            IntPtr native_startReason = JNIEnv.NewString (startReason);
            IntPtr native_startDateString = JNIEnv.NewString (startDateString);
            IntPtr native_endDateString = JNIEnv.NewString (endDateString);
            try {
                // The thirteen slots must follow the JNI signature exactly: I, I, seven Strings,
                // Z, Z, then two Strings. For example, slot 9 is isGPSEnabled because it is the
                // first Z after two ints and seven strings.
                JniArgumentValue* __args = stackalloc JniArgumentValue [13];
                __args [0] = new JniArgumentValue (journeyId);
                __args [1] = new JniArgumentValue (journeyTriggerTypeId);
                __args [2] = new JniArgumentValue (native_userId);
                __args [3] = new JniArgumentValue (native_startSuburb);
                __args [4] = new JniArgumentValue (native_phoneId);
                __args [5] = new JniArgumentValue (native_phoneModel);
                __args [6] = new JniArgumentValue (native_phoneOS);
                __args [7] = new JniArgumentValue (native_telematicsVersion);
                __args [8] = new JniArgumentValue (native_startReason);
                __args [9] = new JniArgumentValue (isGPSEnabled);
                __args [10] = new JniArgumentValue (isSynchronisedWithServer);
                __args [11] = new JniArgumentValue (native_startDateString);
                __args [12] = new JniArgumentValue (native_endDateString);
                // Allocates the Java object without running its constructor yet. Passing GetType()
                // lets a managed subclass be created as its own Java type instead of as a plain
                // Journey.
                var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;)V", GetType (), __args);
                // TransferLocalRef hands the local reference from StartCreateInstance to this
                // wrapper, which then owns it. After this the Handle check in any nested
                // constructor call sees a non-zero value.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object that was already allocated, with the
                // same signature and arguments. Because the handle was set first, Java code that
                // calls back into overridden methods during construction finds this managed peer.
                _members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees only the temporary string references this constructor created. The Java
                // object keeps its own references to any string it stores, so deleting these does
                // not affect the constructed fields.
                JNIEnv.DeleteLocalRef (native_userId);
                JNIEnv.DeleteLocalRef (native_startSuburb);
                JNIEnv.DeleteLocalRef (native_phoneId);
                JNIEnv.DeleteLocalRef (native_phoneModel);
                JNIEnv.DeleteLocalRef (native_phoneOS);
                JNIEnv.DeleteLocalRef (native_telematicsVersion);
                JNIEnv.DeleteLocalRef (native_startReason);
                JNIEnv.DeleteLocalRef (native_startDateString);
                JNIEnv.DeleteLocalRef (native_endDateString);
            }
        }

        /// <summary>
        /// Shorter constructor with nine arguments: no journeyId, no sync flag and no date strings.
        /// JourneyId can be assigned afterwards through its setter, and IsSyncedWithServer through
        /// its own setter.
        /// </summary>
        [Register(".ctor", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
        public unsafe Journey(int journeyTriggerTypeId, string userId, string startSuburb, string phoneId, string phoneModel, string phoneOS, string telematicsVersion, string startReason, bool isGPSEnabled)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the full constructor. An existing peer means the Java object must not
            // be created again.
            if (Handle != IntPtr.Zero)
                return;

            // Seven string local references, one per String in the signature, each released in the
            // finally block.
            IntPtr native_userId = JNIEnv.NewString (userId);
            IntPtr native_startSuburb = JNIEnv.NewString (startSuburb);
            IntPtr native_phoneId = JNIEnv.NewString (phoneId);
            IntPtr native_phoneModel = JNIEnv.NewString (phoneModel);
            IntPtr native_phoneOS = JNIEnv.NewString (phoneOS);
            IntPtr native_telematicsVersion = JNIEnv.NewString (telematicsVersion);
            IntPtr native_startReason = JNIEnv.NewString (startReason);
            try {
                // Slot order follows "(ILjava/lang/String;...Z)V": the trigger type id at 0, the
                // seven strings at 1 to 7 in parameter order, and isGPSEnabled last at 8.
                JniArgumentValue* __args = stackalloc JniArgumentValue [9];
                __args [0] = new JniArgumentValue (journeyTriggerTypeId);
                __args [1] = new JniArgumentValue (native_userId);
                __args [2] = new JniArgumentValue (native_startSuburb);
                __args [3] = new JniArgumentValue (native_phoneId);
                __args [4] = new JniArgumentValue (native_phoneModel);
                __args [5] = new JniArgumentValue (native_phoneOS);
                __args [6] = new JniArgumentValue (native_telematicsVersion);
                __args [7] = new JniArgumentValue (native_startReason);
                __args [8] = new JniArgumentValue (isGPSEnabled);
                // Two-step creation as in the full constructor: allocate, take ownership of the
                // handle, then run the Java constructor with the nine arguments.
                var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
            } finally {
                // Releases the seven string references from above. The ints and the boolean were
                // passed by value and need no cleanup.
                JNIEnv.DeleteLocalRef (native_userId);
                JNIEnv.DeleteLocalRef (native_startSuburb);
                JNIEnv.DeleteLocalRef (native_phoneId);
                JNIEnv.DeleteLocalRef (native_phoneModel);
                JNIEnv.DeleteLocalRef (native_phoneOS);
                JNIEnv.DeleteLocalRef (native_telematicsVersion);
                JNIEnv.DeleteLocalRef (native_startReason);
            }
        }

        /// <summary>
        /// Builds this Journey from an object of a different Java class,
        /// io/telematics/telematicsClient/model/Journey, which shares the simple name. The copying
        /// itself is done by the Java constructor.
        /// </summary>
        [Register(".ctor", "(Lio/telematics/telematicsClient/model/Journey;)V", "")]
        public unsafe Journey(global::IO.Telematics.TelematicsClient.Model.Journey journeyData)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already attached, as the other constructors do.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null journeyData is passed to Java as a null reference (IntPtr.Zero).
                // Otherwise the existing handle is passed directly, so no temporary reference
                // needs to be created or deleted.
                __args [0] = new JniArgumentValue ((journeyData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) journeyData).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/telematics/telematicsClient/model/Journey;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lio/telematics/telematicsClient/model/Journey;)V", this, __args);
            } finally {
                // Keeps journeyData reachable until the Java constructor has returned, so its
                // finalizer cannot release the handle that was passed in slot 0 while Java is
                // still using it.
                GC.KeepAlive (journeyData);
            }
        }

        /// <summary>
        /// Cached marshalling delegate for getBatteryLevelSamples. It is null until its connector
        /// below is first asked for it.
        /// </summary>
        static Delegate? cb_getBatteryLevelSamples;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the Register attribute on BatteryLevelSamples. It builds the delegate
        /// on first use and returns the cached one on later calls.
        /// </summary>
        static Delegate GetGetBatteryLevelSamplesHandler ()
        {
            if (cb_getBatteryLevelSamples == null)
                cb_getBatteryLevelSamples = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetBatteryLevelSamples);
            return cb_getBatteryLevelSamples;
        }

        /// <summary>
        /// Callback entered from Java. It finds the managed peer for native__this without taking
        /// over Java's reference, reads the managed property (which a subclass may override), and
        /// returns the list to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetBatteryLevelSamples (IntPtr jnienv, IntPtr native__this)
        {
            return JavaList<SysaTo.Binding.Droid.BatteryLevelSample>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BatteryLevelSamples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only view of the Java object's battery level samples. Entries are added through
        /// AddBatteryLevelSample, not through a setter.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<SysaTo.Binding.Droid.BatteryLevelSample> BatteryLevelSamples {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getBatteryLevelSamples' and count(parameter)=0]"
            [Register ("getBatteryLevelSamples", "()Ljava/util/List;", "GetGetBatteryLevelSamplesHandler")]
            get {
                 // Calls getBatteryLevelSamples and wraps the returned java.util.List.
                 // TransferLocalRef makes the wrapper own the reference, so the result refers to
                 // the Java list itself rather than to a managed copy.
                 return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.BatteryLevelSample>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBatteryLevelSamples.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getBatteryStateSamples, filled by the connector below on first
        /// request.
        /// </summary>
        static Delegate? cb_getBatteryStateSamples;
#pragma warning disable 0169
        /// <summary>
        /// Connector referenced by the Register attribute on BatteryStateSamples. The null check
        /// means CreateDelegate runs once per field while the value stays cached.
        /// </summary>
        static Delegate GetGetBatteryStateSamplesHandler ()
        {
            if (cb_getBatteryStateSamples == null)
                cb_getBatteryStateSamples = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetBatteryStateSamples);
            return cb_getBatteryStateSamples;
        }

        /// <summary>
        /// Java-to-managed entry for getBatteryStateSamples. It resolves the peer without taking
        /// ownership and converts the managed IList back into a Java local reference as the return
        /// value.
        /// </summary>
        static IntPtr n_GetBatteryStateSamples (IntPtr jnienv, IntPtr native__this)
        {
            return JavaList<SysaTo.Binding.Droid.BatteryStateSample>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BatteryStateSamples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Battery state samples held by the Java object. Like the other sample lists it has no
        /// setter, and AddBatteryStateSample is the bound way to append.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<SysaTo.Binding.Droid.BatteryStateSample> BatteryStateSamples {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getBatteryStateSamples' and count(parameter)=0]"
            [Register ("getBatteryStateSamples", "()Ljava/util/List;", "GetGetBatteryStateSamplesHandler")]
            get {
                 // Same wrapping as BatteryLevelSamples. Only the element type and the Java method
                 // name differ.
                 return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.BatteryStateSample>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBatteryStateSamples.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getEndDate callback.
        /// </summary>
        static Delegate? cb_getEndDate;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the EndDate getter. It uses the object-returning delegate shape,
        /// _JniMarshal_PP_L, because the Java return type is a Calendar reference.
        /// </summary>
        static Delegate GetGetEndDateHandler ()
        {
            if (cb_getEndDate == null)
                cb_getEndDate = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetEndDate);
            return cb_getEndDate;
        }

        /// <summary>
        /// Returns EndDate to Java. ToLocalJniHandle gives Java a fresh local reference, leaving
        /// the managed Calendar wrapper's own reference untouched.
        /// </summary>
        static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the calling Java frame. Taking it over
            // would delete a reference Java still owns.
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.EndDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for setEndDate, whose marshalling shape is (env, this, object) returning
        /// void.
        /// </summary>
        static Delegate? cb_setEndDate_Ljava_util_Calendar_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by the Register attribute on the EndDate setter. It is built once and
        /// then reused.
        /// </summary>
        static Delegate GetSetEndDate_Ljava_util_Calendar_Handler ()
        {
            if (cb_setEndDate_Ljava_util_Calendar_ == null)
                cb_setEndDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetEndDate_Ljava_util_Calendar_);
            return cb_setEndDate_Ljava_util_Calendar_;
        }

        /// <summary>
        /// Java-to-managed entry for setEndDate. Both the target and the Calendar argument are
        /// wrapped with DoNotTransfer, since Java still owns both references for the duration of
        /// the call.
        /// </summary>
        static void n_SetEndDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var value = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_value, JniHandleOwnership.DoNotTransfer);
            __this.EndDate = value;
        }
#pragma warning restore 0169

        /// <summary>
        /// End time of the journey as a java.util.Calendar. Unlike StartDate, it can be changed
        /// after construction.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar EndDate {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getEndDate' and count(parameter)=0]"
            [Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler")]
            get {
                // Wraps the returned Calendar and takes ownership of the local reference. When
                // Java returns null the handle is zero and the result is null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndDate.()Ljava/util/Calendar;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='setEndDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
            [Register ("setEndDate", "(Ljava/util/Calendar;)V", "GetSetEndDate_Ljava_util_Calendar_Handler")]
            set {
                // A null value is sent to Java as a null reference. KeepAlive in the finally block
                // keeps a non-null Calendar wrapper alive until setEndDate has returned.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                     _members.InstanceMethods.InvokeVirtualVoidMethod ("setEndDate.(Ljava/util/Calendar;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for getEndSuburb.
        /// </summary>
        static Delegate? cb_getEndSuburb;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the EndSuburb getter, created once on demand.
        /// </summary>
        static Delegate GetGetEndSuburbHandler ()
        {
            if (cb_getEndSuburb == null)
                cb_getEndSuburb = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetEndSuburb);
            return cb_getEndSuburb;
        }

        /// <summary>
        /// Converts the managed string to a new Java string reference, which Java receives as the
        /// method's return value.
        /// </summary>
        static IntPtr n_GetEndSuburb (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.EndSuburb);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for setEndSuburb, shape (env, this, String) returning void.
        /// </summary>
        static Delegate? cb_setEndSuburb_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the EndSuburb setter. It is used when Java calls setEndSuburb on an object
        /// whose managed type provides the implementation.
        /// </summary>
        static Delegate GetSetEndSuburb_Ljava_lang_String_Handler ()
        {
            if (cb_setEndSuburb_Ljava_lang_String_ == null)
                cb_setEndSuburb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetEndSuburb_Ljava_lang_String_);
            return cb_setEndSuburb_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the incoming Java string into a managed string without taking ownership, then
        /// assigns it through the virtual property.
        /// </summary>
        static void n_SetEndSuburb_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            __this.EndSuburb = value;
        }
#pragma warning restore 0169

        /// <summary>
        /// Suburb name at the end of the journey. It is the only string property here with a
        /// setter; the start suburb is fixed by a constructor.
        /// </summary>
        public virtual unsafe string EndSuburb {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getEndSuburb' and count(parameter)=0]"
            [Register ("getEndSuburb", "()Ljava/lang/String;", "GetGetEndSuburbHandler")]
            get {
                // GetString with TransferLocalRef copies the Java string into a managed string and
                // releases the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndSuburb.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='setEndSuburb' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setEndSuburb", "(Ljava/lang/String;)V", "GetSetEndSuburb_Ljava_lang_String_Handler")]
            set {
                // A temporary Java string is created for the call and deleted in the finally
                // block. If Java keeps the value, it holds its own reference to it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                     _members.InstanceMethods.InvokeVirtualVoidMethod ("setEndSuburb.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for getErrorNotes.
        /// </summary>
        static Delegate? cb_getErrorNotes;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the ErrorNotes getter.
        /// </summary>
        static Delegate GetGetErrorNotesHandler ()
        {
            if (cb_getErrorNotes == null)
                cb_getErrorNotes = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetErrorNotes);
            return cb_getErrorNotes;
        }

        /// <summary>
        /// Returns ErrorNotes to Java as a newly created Java string reference.
        /// </summary>
        static IntPtr n_GetErrorNotes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ErrorNotes);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only text from the Java object. No setter is bound, and no constructor here takes
        /// this value.
        /// </summary>
        public virtual unsafe string ErrorNotes {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getErrorNotes' and count(parameter)=0]"
            [Register ("getErrorNotes", "()Ljava/lang/String;", "GetGetErrorNotesHandler")]
            get {
                // Copies the Java string into a managed string and frees the local reference
                // returned by the call.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorNotes.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getHeadingSamples.
        /// </summary>
        static Delegate? cb_getHeadingSamples;
#pragma warning disable 0169
        /// <summary>
        /// Connector for HeadingSamples, using the same object-returning shape as the other list
        /// getters.
        /// </summary>
        static Delegate GetGetHeadingSamplesHandler ()
        {
            if (cb_getHeadingSamples == null)
                cb_getHeadingSamples = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetHeadingSamples);
            return cb_getHeadingSamples;
        }

        /// <summary>
        /// Hands the managed HeadingSamples list back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetHeadingSamples (IntPtr jnienv, IntPtr native__this)
        {
            return JavaList<SysaTo.Binding.Droid.HeadingSample>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HeadingSamples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Heading samples of the journey. New entries go through AddHeadingSample.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<SysaTo.Binding.Droid.HeadingSample> HeadingSamples {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getHeadingSamples' and count(parameter)=0]"
            [Register ("getHeadingSamples", "()Ljava/util/List;", "GetGetHeadingSamplesHandler")]
            get {
                 // Wraps the Java list returned by getHeadingSamples and takes ownership of its
                 // local reference.
                 return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.HeadingSample>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeadingSamples.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getIsGPSEnabled, shape (env, this) returning a boolean.
        /// </summary>
        static Delegate? cb_getIsGPSEnabled;
#pragma warning disable 0169
        /// <summary>
        /// Connector for IsGPSEnabled. It uses _JniMarshal_PP_Z because the Java method returns a
        /// primitive boolean.
        /// </summary>
        static Delegate GetGetIsGPSEnabledHandler ()
        {
            if (cb_getIsGPSEnabled == null)
                cb_getIsGPSEnabled = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_GetIsGPSEnabled);
            return cb_getIsGPSEnabled;
        }

        /// <summary>
        /// Returns the managed IsGPSEnabled value to Java. A primitive boolean crosses JNI directly
        /// and needs no reference handling.
        /// </summary>
        static bool n_GetIsGPSEnabled (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsGPSEnabled;
        }
#pragma warning restore 0169

        /// <summary>
        /// GPS flag, set only through the constructors (isGPSEnabled) because no setter is bound.
        /// The Java getter is named getIsGPSEnabled rather than isGPSEnabled.
        /// </summary>
        public virtual unsafe bool IsGPSEnabled {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getIsGPSEnabled' and count(parameter)=0]"
            [Register ("getIsGPSEnabled", "()Z", "GetGetIsGPSEnabledHandler")]
            get {
                // Primitive boolean call. There is no handle to convert or release.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getIsGPSEnabled.()Z", this, null);
            }
        }

        /// <summary>
        /// Cached delegate for the Java method isSyncedWithServer.
        /// </summary>
        static Delegate? cb_isSyncedWithServer;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the IsSyncedWithServer getter, created on first request.
        /// </summary>
        static Delegate GetIsSyncedWithServerHandler ()
        {
            if (cb_isSyncedWithServer == null)
                cb_isSyncedWithServer = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsSyncedWithServer);
            return cb_isSyncedWithServer;
        }

        /// <summary>
        /// Passes the managed sync flag back to Java as a primitive.
        /// </summary>
        static bool n_IsSyncedWithServer (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSyncedWithServer;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for setIsSyncedWithServer, shape (env, this, boolean) returning void.
        /// </summary>
        static Delegate? cb_setIsSyncedWithServer_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by the Register attribute on the IsSyncedWithServer setter.
        /// </summary>
        static Delegate GetSetIsSyncedWithServer_ZHandler ()
        {
            if (cb_setIsSyncedWithServer_Z == null)
                cb_setIsSyncedWithServer_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V) n_SetIsSyncedWithServer_Z);
            return cb_setIsSyncedWithServer_Z;
        }

        /// <summary>
        /// Java-to-managed entry for setIsSyncedWithServer. The boolean arrives by value and is
        /// assigned through the virtual property.
        /// </summary>
        static void n_SetIsSyncedWithServer_Z (IntPtr jnienv, IntPtr native__this, bool mIsSyncedWithServer)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.IsSyncedWithServer = mIsSyncedWithServer;
        }
#pragma warning restore 0169

        /// <summary>
        /// Whether the journey is marked as synchronised with a server. The full constructor's
        /// isSynchronisedWithServer parameter sets its first value, and this setter can change it
        /// later.
        /// </summary>
        public virtual unsafe bool IsSyncedWithServer {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='isSyncedWithServer' and count(parameter)=0]"
            [Register ("isSyncedWithServer", "()Z", "GetIsSyncedWithServerHandler")]
            get {
                // The Java getter is isSyncedWithServer, not getIsSyncedWithServer, which is why
                // the registered name differs from the other getters.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSyncedWithServer.()Z", this, null);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='setIsSyncedWithServer' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("setIsSyncedWithServer", "(Z)V", "GetSetIsSyncedWithServer_ZHandler")]
            set {
                // There is no try/finally here: a boolean argument creates no JNI reference and no
                // managed object that must be kept alive.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setIsSyncedWithServer.(Z)V", this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for getJourneyId.
        /// </summary>
        static Delegate? cb_getJourneyId;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the JourneyId getter, using the int-returning shape _JniMarshal_PP_I.
        /// </summary>
        static Delegate GetGetJourneyIdHandler ()
        {
            if (cb_getJourneyId == null)
                cb_getJourneyId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetJourneyId);
            return cb_getJourneyId;
        }

        /// <summary>
        /// Returns the managed JourneyId to Java as a primitive int.
        /// </summary>
        static int n_GetJourneyId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.JourneyId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for setJourneyId.
        /// </summary>
        static Delegate? cb_setJourneyId_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the JourneyId setter.
        /// </summary>
        static Delegate GetSetJourneyId_IHandler ()
        {
            if (cb_setJourneyId_I == null)
                cb_setJourneyId_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_SetJourneyId_I);
            return cb_setJourneyId_I;
        }

        /// <summary>
        /// Java-to-managed entry for setJourneyId. The int is passed on unchanged to the virtual
        /// setter.
        /// </summary>
        static void n_SetJourneyId_I (IntPtr jnienv, IntPtr native__this, int journeyId)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.JourneyId = journeyId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Integer journey id. It comes from the full constructor, or can be assigned later through
        /// this setter when the nine-argument constructor was used.
        /// </summary>
        public virtual unsafe int JourneyId {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getJourneyId' and count(parameter)=0]"
            [Register ("getJourneyId", "()I", "GetGetJourneyIdHandler")]
            get {
                // Primitive int call with no arguments and nothing to release.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getJourneyId.()I", this, null);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='setJourneyId' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setJourneyId", "(I)V", "GetSetJourneyId_IHandler")]
            set {
                // One by-value int slot. No references are created, so no cleanup is needed.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setJourneyId.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for getJourneyTriggerTypeId.
        /// </summary>
        static Delegate? cb_getJourneyTriggerTypeId;
#pragma warning disable 0169
        /// <summary>
        /// Connector for JourneyTriggerTypeId.
        /// </summary>
        static Delegate GetGetJourneyTriggerTypeIdHandler ()
        {
            if (cb_getJourneyTriggerTypeId == null)
                cb_getJourneyTriggerTypeId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetJourneyTriggerTypeId);
            return cb_getJourneyTriggerTypeId;
        }

        /// <summary>
        /// Returns the managed trigger type id to Java.
        /// </summary>
        static int n_GetJourneyTriggerTypeId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.JourneyTriggerTypeId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Trigger type id, passed as the first int of both field-based constructors. It is
        /// read-only because no setter is bound.
        /// </summary>
        public virtual unsafe int JourneyTriggerTypeId {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getJourneyTriggerTypeId' and count(parameter)=0]"
            [Register ("getJourneyTriggerTypeId", "()I", "GetGetJourneyTriggerTypeIdHandler")]
            get {
                // Primitive int call with no arguments.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getJourneyTriggerTypeId.()I", this, null);
            }
        }

        /// <summary>
        /// Cached delegate for getLocationSamples.
        /// </summary>
        static Delegate? cb_getLocationSamples;
#pragma warning disable 0169
        /// <summary>
        /// Connector for LocationSamples.
        /// </summary>
        static Delegate GetGetLocationSamplesHandler ()
        {
            if (cb_getLocationSamples == null)
                cb_getLocationSamples = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetLocationSamples);
            return cb_getLocationSamples;
        }

        /// <summary>
        /// Returns the managed LocationSamples list to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetLocationSamples (IntPtr jnienv, IntPtr native__this)
        {
            return JavaList<SysaTo.Binding.Droid.LocationSample>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationSamples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Location samples of the journey. AddLocationSample appends to them.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<SysaTo.Binding.Droid.LocationSample> LocationSamples {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getLocationSamples' and count(parameter)=0]"
            [Register ("getLocationSamples", "()Ljava/util/List;", "GetGetLocationSamplesHandler")]
            get {
                 // Wraps the Java list and takes ownership of the returned local reference.
                 return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.LocationSample>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocationSamples.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getMotionSamples.
        /// </summary>
        static Delegate? cb_getMotionSamples;
#pragma warning disable 0169
        /// <summary>
        /// Connector for MotionSamples.
        /// </summary>
        static Delegate GetGetMotionSamplesHandler ()
        {
            if (cb_getMotionSamples == null)
                cb_getMotionSamples = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetMotionSamples);
            return cb_getMotionSamples;
        }

        /// <summary>
        /// Returns the managed MotionSamples list to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetMotionSamples (IntPtr jnienv, IntPtr native__this)
        {
            return JavaList<SysaTo.Binding.Droid.MotionSample>.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MotionSamples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Motion samples of the journey. AddMotionSample appends to them.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<SysaTo.Binding.Droid.MotionSample> MotionSamples {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getMotionSamples' and count(parameter)=0]"
            [Register ("getMotionSamples", "()Ljava/util/List;", "GetGetMotionSamplesHandler")]
            get {
                 // Same list wrapping as the other sample getters, here with MotionSample
                 // elements.
                 return global::Android.Runtime.JavaList<SysaTo.Binding.Droid.MotionSample>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMotionSamples.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getPhoneId.
        /// </summary>
        static Delegate? cb_getPhoneId;
#pragma warning disable 0169
        /// <summary>
        /// Connector for PhoneId.
        /// </summary>
        static Delegate GetGetPhoneIdHandler ()
        {
            if (cb_getPhoneId == null)
                cb_getPhoneId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPhoneId);
            return cb_getPhoneId;
        }

        /// <summary>
        /// Returns PhoneId to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetPhoneId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.PhoneId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only device id string, supplied through the phoneId constructor argument.
        /// </summary>
        public virtual unsafe string PhoneId {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getPhoneId' and count(parameter)=0]"
            [Register ("getPhoneId", "()Ljava/lang/String;", "GetGetPhoneIdHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPhoneId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getPhoneModel.
        /// </summary>
        static Delegate? cb_getPhoneModel;
#pragma warning disable 0169
        /// <summary>
        /// Connector for PhoneModel.
        /// </summary>
        static Delegate GetGetPhoneModelHandler ()
        {
            if (cb_getPhoneModel == null)
                cb_getPhoneModel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPhoneModel);
            return cb_getPhoneModel;
        }

        /// <summary>
        /// Returns PhoneModel to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetPhoneModel (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.PhoneModel);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only value from the phoneModel constructor argument.
        /// </summary>
        public virtual unsafe string PhoneModel {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getPhoneModel' and count(parameter)=0]"
            [Register ("getPhoneModel", "()Ljava/lang/String;", "GetGetPhoneModelHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPhoneModel.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getPhoneOS.
        /// </summary>
        static Delegate? cb_getPhoneOS;
#pragma warning disable 0169
        /// <summary>
        /// Connector for PhoneOS.
        /// </summary>
        static Delegate GetGetPhoneOSHandler ()
        {
            if (cb_getPhoneOS == null)
                cb_getPhoneOS = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetPhoneOS);
            return cb_getPhoneOS;
        }

        /// <summary>
        /// Returns PhoneOS to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetPhoneOS (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.PhoneOS);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only value from the phoneOS constructor argument.
        /// </summary>
        public virtual unsafe string PhoneOS {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getPhoneOS' and count(parameter)=0]"
            [Register ("getPhoneOS", "()Ljava/lang/String;", "GetGetPhoneOSHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPhoneOS.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getStartDate.
        /// </summary>
        static Delegate? cb_getStartDate;
#pragma warning disable 0169
        /// <summary>
        /// Connector for StartDate, using the object-returning shape because the result is a
        /// Calendar.
        /// </summary>
        static Delegate GetGetStartDateHandler ()
        {
            if (cb_getStartDate == null)
                cb_getStartDate = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetStartDate);
            return cb_getStartDate;
        }

        /// <summary>
        /// Gives Java a fresh local reference to the managed StartDate Calendar.
        /// </summary>
        static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.StartDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Start time as a java.util.Calendar. It has no setter, unlike EndDate.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar StartDate {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getStartDate' and count(parameter)=0]"
            [Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler")]
            get {
                // Wraps the returned Calendar and takes ownership of its reference. A zero handle
                // gives null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartDate.()Ljava/util/Calendar;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getStartReason.
        /// </summary>
        static Delegate? cb_getStartReason;
#pragma warning disable 0169
        /// <summary>
        /// Connector for StartReason.
        /// </summary>
        static Delegate GetGetStartReasonHandler ()
        {
            if (cb_getStartReason == null)
                cb_getStartReason = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetStartReason);
            return cb_getStartReason;
        }

        /// <summary>
        /// Returns StartReason to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetStartReason (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.StartReason);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only value from the startReason constructor argument.
        /// </summary>
        public virtual unsafe string StartReason {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getStartReason' and count(parameter)=0]"
            [Register ("getStartReason", "()Ljava/lang/String;", "GetGetStartReasonHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartReason.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getStartSuburb.
        /// </summary>
        static Delegate? cb_getStartSuburb;
#pragma warning disable 0169
        /// <summary>
        /// Connector for StartSuburb.
        /// </summary>
        static Delegate GetGetStartSuburbHandler ()
        {
            if (cb_getStartSuburb == null)
                cb_getStartSuburb = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetStartSuburb);
            return cb_getStartSuburb;
        }

        /// <summary>
        /// Returns StartSuburb to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetStartSuburb (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.StartSuburb);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only start suburb. Only EndSuburb has a setter.
        /// </summary>
        public virtual unsafe string StartSuburb {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getStartSuburb' and count(parameter)=0]"
            [Register ("getStartSuburb", "()Ljava/lang/String;", "GetGetStartSuburbHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartSuburb.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getTelematicsVersion.
        /// </summary>
        static Delegate? cb_getTelematicsVersion;
#pragma warning disable 0169
        /// <summary>
        /// Connector for TelematicsVersion.
        /// </summary>
        static Delegate GetGetTelematicsVersionHandler ()
        {
            if (cb_getTelematicsVersion == null)
                cb_getTelematicsVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetTelematicsVersion);
            return cb_getTelematicsVersion;
        }

        /// <summary>
        /// Returns TelematicsVersion to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTelematicsVersion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.TelematicsVersion);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only value from the telematicsVersion constructor argument.
        /// </summary>
        public virtual unsafe string TelematicsVersion {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getTelematicsVersion' and count(parameter)=0]"
            [Register ("getTelematicsVersion", "()Ljava/lang/String;", "GetGetTelematicsVersionHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTelematicsVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for getUserId.
        /// </summary>
        static Delegate? cb_getUserId;
#pragma warning disable 0169
        /// <summary>
        /// Connector for UserId.
        /// </summary>
        static Delegate GetGetUserIdHandler ()
        {
            if (cb_getUserId == null)
                cb_getUserId = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetUserId);
            return cb_getUserId;
        }

        /// <summary>
        /// Returns UserId to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.UserId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only value from the userId constructor argument.
        /// </summary>
        public virtual unsafe string UserId {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='getUserId' and count(parameter)=0]"
            [Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
            get {
                // Copies the Java string and frees the returned local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for addBatteryLevelSample, shape (env, this, object) returning void.
        /// </summary>
        static Delegate? cb_addBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named by the Register attribute on AddBatteryLevelSample. It is built on first
        /// use.
        /// </summary>
        static Delegate GetAddBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_Handler ()
        {
            if (cb_addBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_ == null)
                cb_addBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_);
            return cb_addBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_;
        }

        /// <summary>
        /// Java-to-managed entry for addBatteryLevelSample. The sample wrapper is looked up with
        /// DoNotTransfer because the argument reference belongs to the Java caller.
        /// </summary>
        static void n_AddBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sample = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.BatteryLevelSample> (native_sample, JniHandleOwnership.DoNotTransfer);
            __this.AddBatteryLevelSample (sample);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='addBatteryLevelSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.BatteryLevelSample']]"
        [Register ("addBatteryLevelSample", "(Lio/telematics/lib/entity/BatteryLevelSample;)V", "GetAddBatteryLevelSample_Lio_telematics_lib_entity_BatteryLevelSample_Handler")]
        public virtual unsafe void AddBatteryLevelSample (global::SysaTo.Binding.Droid.BatteryLevelSample sample)
        {
            // Appends one battery level sample on the Java side. A null sample is passed as a Java
            // null, and KeepAlive holds a non-null sample until the call returns so its handle
            // stays valid.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sample).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("addBatteryLevelSample.(Lio/telematics/lib/entity/BatteryLevelSample;)V", this, __args);
            } finally {
                GC.KeepAlive (sample);
            }
        }

        /// <summary>
        /// Cached delegate for addBatteryStateSample.
        /// </summary>
        static Delegate? cb_addBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddBatteryStateSample.
        /// </summary>
        static Delegate GetAddBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_Handler ()
        {
            if (cb_addBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_ == null)
                cb_addBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_);
            return cb_addBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_;
        }

        /// <summary>
        /// Java-to-managed entry for addBatteryStateSample. It wraps both references without taking
        /// ownership and calls the virtual method.
        /// </summary>
        static void n_AddBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sample = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.BatteryStateSample> (native_sample, JniHandleOwnership.DoNotTransfer);
            __this.AddBatteryStateSample (sample);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='addBatteryStateSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.BatteryStateSample']]"
        [Register ("addBatteryStateSample", "(Lio/telematics/lib/entity/BatteryStateSample;)V", "GetAddBatteryStateSample_Lio_telematics_lib_entity_BatteryStateSample_Handler")]
        public virtual unsafe void AddBatteryStateSample (global::SysaTo.Binding.Droid.BatteryStateSample sample)
        {
            // Appends a battery state sample. Null becomes IntPtr.Zero, and KeepAlive protects the
            // sample's handle during the call.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sample).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("addBatteryStateSample.(Lio/telematics/lib/entity/BatteryStateSample;)V", this, __args);
            } finally {
                GC.KeepAlive (sample);
            }
        }

        /// <summary>
        /// Cached delegate for addHeadingSample.
        /// </summary>
        static Delegate? cb_addHeadingSample_Lio_telematics_lib_entity_HeadingSample_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddHeadingSample.
        /// </summary>
        static Delegate GetAddHeadingSample_Lio_telematics_lib_entity_HeadingSample_Handler ()
        {
            if (cb_addHeadingSample_Lio_telematics_lib_entity_HeadingSample_ == null)
                cb_addHeadingSample_Lio_telematics_lib_entity_HeadingSample_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddHeadingSample_Lio_telematics_lib_entity_HeadingSample_);
            return cb_addHeadingSample_Lio_telematics_lib_entity_HeadingSample_;
        }

        /// <summary>
        /// Java-to-managed entry for addHeadingSample. The target and the sample are resolved
        /// without transferring ownership.
        /// </summary>
        static void n_AddHeadingSample_Lio_telematics_lib_entity_HeadingSample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sample = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.HeadingSample> (native_sample, JniHandleOwnership.DoNotTransfer);
            __this.AddHeadingSample (sample);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='addHeadingSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.HeadingSample']]"
        [Register ("addHeadingSample", "(Lio/telematics/lib/entity/HeadingSample;)V", "GetAddHeadingSample_Lio_telematics_lib_entity_HeadingSample_Handler")]
        public virtual unsafe void AddHeadingSample (global::SysaTo.Binding.Droid.HeadingSample sample)
        {
            // Appends a heading sample on the Java object. The handle is passed directly, so there
            // is no local reference to delete, only the KeepAlive below.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sample).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("addHeadingSample.(Lio/telematics/lib/entity/HeadingSample;)V", this, __args);
            } finally {
                GC.KeepAlive (sample);
            }
        }

        /// <summary>
        /// Cached delegate for addLocationSample.
        /// </summary>
        static Delegate? cb_addLocationSample_Lio_telematics_lib_entity_LocationSample_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddLocationSample.
        /// </summary>
        static Delegate GetAddLocationSample_Lio_telematics_lib_entity_LocationSample_Handler ()
        {
            if (cb_addLocationSample_Lio_telematics_lib_entity_LocationSample_ == null)
                cb_addLocationSample_Lio_telematics_lib_entity_LocationSample_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddLocationSample_Lio_telematics_lib_entity_LocationSample_);
            return cb_addLocationSample_Lio_telematics_lib_entity_LocationSample_;
        }

        /// <summary>
        /// Java-to-managed entry for addLocationSample. It forwards the wrapped sample to the
        /// virtual method.
        /// </summary>
        static void n_AddLocationSample_Lio_telematics_lib_entity_LocationSample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sample = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.LocationSample> (native_sample, JniHandleOwnership.DoNotTransfer);
            __this.AddLocationSample (sample);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='addLocationSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.LocationSample']]"
        [Register ("addLocationSample", "(Lio/telematics/lib/entity/LocationSample;)V", "GetAddLocationSample_Lio_telematics_lib_entity_LocationSample_Handler")]
        public virtual unsafe void AddLocationSample (global::SysaTo.Binding.Droid.LocationSample sample)
        {
            // Appends a location sample. Null is sent as a Java null, and KeepAlive keeps a live
            // sample from being finalized mid-call.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sample).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("addLocationSample.(Lio/telematics/lib/entity/LocationSample;)V", this, __args);
            } finally {
                GC.KeepAlive (sample);
            }
        }

        /// <summary>
        /// Cached delegate for addMotionSample.
        /// </summary>
        static Delegate? cb_addMotionSample_Lio_telematics_lib_entity_MotionSample_;
#pragma warning disable 0169
        /// <summary>
        /// Connector for AddMotionSample.
        /// </summary>
        static Delegate GetAddMotionSample_Lio_telematics_lib_entity_MotionSample_Handler ()
        {
            if (cb_addMotionSample_Lio_telematics_lib_entity_MotionSample_ == null)
                cb_addMotionSample_Lio_telematics_lib_entity_MotionSample_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_AddMotionSample_Lio_telematics_lib_entity_MotionSample_);
            return cb_addMotionSample_Lio_telematics_lib_entity_MotionSample_;
        }

        /// <summary>
        /// Java-to-managed entry for addMotionSample. Both references stay owned by the Java
        /// caller.
        /// </summary>
        static void n_AddMotionSample_Lio_telematics_lib_entity_MotionSample_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sample)
        {
            var __this = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.Journey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sample = global::Java.Lang.Object.GetObject<SysaTo.Binding.Droid.MotionSample> (native_sample, JniHandleOwnership.DoNotTransfer);
            __this.AddMotionSample (sample);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='Journey']/method[@name='addMotionSample' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.MotionSample']]"
        [Register ("addMotionSample", "(Lio/telematics/lib/entity/MotionSample;)V", "GetAddMotionSample_Lio_telematics_lib_entity_MotionSample_Handler")]
        public virtual unsafe void AddMotionSample (global::SysaTo.Binding.Droid.MotionSample sample)
        {
            // Appends a motion sample, following the same handle passing and KeepAlive pattern as
            // the other Add methods.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((sample == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sample).Handle);
                 _members.InstanceMethods.InvokeVirtualVoidMethod ("addMotionSample.(Lio/telematics/lib/entity/MotionSample;)V", this, __args);
            } finally {
                GC.KeepAlive (sample);
            }
        }

    }
}
