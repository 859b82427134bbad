/*
 * Exposes a Java journey-summary object to .NET as a managed peer. Every property, method and
 * constructor forwards through JNI to the Java class named in the Register attribute, and a
 * parallel set of static callbacks lets Java reach managed overrides. Calls from .NET go through
 * the shared static _members table, which looks up each Java member by a "name.signature" key.
 * They pack arguments into a stack-allocated JniArgumentValue array and turn returned local
 * references into .NET strings or managed peers. Calls from Java arrive at the n_ functions, whose
 * delegates the Get...Handler methods named in each Register attribute create lazily. An instance
 * is usable only after a constructor has set its Handle, either by creating the Java object or by
 * wrapping one that already exists.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace SysaTo.Binding.Droid
{
    [Register ("io/telematics/lib/entity/JourneySummary", DoNotGenerateAcw=true)]
    public partial class JourneySummary : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.IO.ISerializable
    {

        /// <summary>
        /// Reads the Java class's static CREATOR field on every access, with nothing cached.
        /// Android's Parcelable convention uses this factory to rebuild a JourneySummary from a
        /// Parcel filled by WriteToParcel.
        /// </summary>
        [Register ("CREATOR")]
        public static global::Android.OS.IParcelableCreator? Creator { // field
            get {
                var __v = _members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;");
                // The field read yields a local reference. TransferLocalRef hands it to the
                // wrapper, which releases it once the managed IParcelableCreator exists, so
                // repeated reads do not pile up local references.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    
    
        /// <summary>
        /// Holds the delegate for Java-to-managed calls of getDistanceInMeters, built on first
        /// request and reused afterwards. Two threads racing on first use can at worst build two
        /// equivalent delegates, and either one works.
        /// </summary>
        static Delegate? cb_getDistanceInMeters;
#pragma warning disable 0169
        /// <summary>
        /// The getter's Register attribute names this method. The runtime calls it when it binds
        /// the Java method to managed code for a managed subclass that overrides DistanceInMeters.
        /// The _JniMarshal_PP_I cast fixes the native shape: JNI environment pointer, object
        /// reference, int result.
        /// </summary>
        static Delegate GetGetDistanceInMetersHandler ()
        {
            if (cb_getDistanceInMeters == null)
                cb_getDistanceInMeters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDistanceInMeters);
            return cb_getDistanceInMeters;
        }

        /// <summary>
        /// Java calls this entry point. It finds or creates the managed peer for the borrowed Java
        /// reference without taking ownership, then reads the property, which runs a managed
        /// override when one exists.
        /// </summary>
        static int n_GetDistanceInMeters (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DistanceInMeters;
        }
#pragma warning restore 0169

        static Delegate? cb_setDistanceInMeters_I;
#pragma warning disable 0169
        static Delegate GetSetDistanceInMeters_IHandler ()
        {
            if (cb_setDistanceInMeters_I == null)
                cb_setDistanceInMeters_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDistanceInMeters_I);
            return cb_setDistanceInMeters_I;
        }

        /// <summary>
        /// The value arrives as a plain JNI int, so no conversion or reference cleanup is needed
        /// before assigning.
        /// </summary>
        static void n_SetDistanceInMeters_I (IntPtr jnienv, IntPtr native__this, int distanceInMeters)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.DistanceInMeters = distanceInMeters;
        }
#pragma warning restore 0169

        /// <summary>
        /// Every read and write crosses into Java and nothing is cached here, so two reads can
        /// differ if Java code changes the value in between.
        /// </summary>
        public virtual unsafe int DistanceInMeters {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getDistanceInMeters' and count(parameter)=0]"
            [Register ("getDistanceInMeters", "()I", "GetGetDistanceInMetersHandler")]
            get {
                // When this object is exactly a JourneySummary the Java method is called
                // virtually. For a managed subclass it is called non-virtually on this Java class,
                // so an override that calls base does not loop back into itself. The key must
                // match the Java name and descriptor exactly, or the lookup fails on first use.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getDistanceInMeters.()I", this, null);
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='setDistanceInMeters' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setDistanceInMeters", "(I)V", "GetSetDistanceInMeters_IHandler")]
            set {
                // A single argument slot on the stack, valid only for this call, which is all the
                // JNI invocation needs.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDistanceInMeters.(I)V", this, __args);
            }
        }
        
    
        /// <summary>
        /// Callback cache for getDurationString. The _JniMarshal_PP_L shape returns a JNI object
        /// reference instead of a primitive.
        /// </summary>
        static Delegate? cb_getDurationString;
#pragma warning disable 0169
        static Delegate GetGetDurationStringHandler ()
        {
            if (cb_getDurationString == null)
                cb_getDurationString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDurationString);
            return cb_getDurationString;
        }

        static IntPtr n_GetDurationString (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString creates a fresh Java string as a local reference, and that reference is
            // handed back to the Java caller as the return value.
            return JNIEnv.NewString (__this.DurationString);
        }
#pragma warning restore 0169

        /// <summary>
        /// Only a getter is bound. From .NET the duration text can be supplied only through the
        /// nine-argument constructor.
        /// </summary>
        public virtual unsafe string DurationString {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getDurationString' and count(parameter)=0]"
            [Register ("getDurationString", "()Ljava/lang/String;", "GetGetDurationStringHandler")]
            get {
                // GetString turns the returned local reference into a .NET string and then
                // releases it because of TransferLocalRef; a null Java string comes back as null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDurationString.()Ljava/lang/String;", this, null), JniHandleOwnership.TransferLocalRef);
            }
        }
        
    
        static Delegate? cb_getEndDate;
#pragma warning disable 0169
        static Delegate GetGetEndDateHandler ()
        {
            if (cb_getEndDate == null)
                cb_getEndDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndDate);
            return cb_getEndDate;
        }

        /// <summary>
        /// ToLocalJniHandle gives Java a new local reference to the Calendar behind the managed
        /// peer, for the Java caller to receive.
        /// </summary>
        static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.EndDate);
        }
#pragma warning restore 0169

        static Delegate? cb_setEndDate_Ljava_util_Calendar_;
#pragma warning disable 0169
        static Delegate GetSetEndDate_Ljava_util_Calendar_Handler ()
        {
            if (cb_setEndDate_Ljava_util_Calendar_ == null)
                cb_setEndDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEndDate_Ljava_util_Calendar_);
            return cb_setEndDate_Ljava_util_Calendar_;
        }

        static void n_SetEndDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_endDate)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer because the Calendar reference belongs to the Java caller, so the
            // wrapper must not delete it. A null argument reaches the setter as null.
            var endDate = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_endDate, JniHandleOwnership.DoNotTransfer);
            __this.EndDate = endDate!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Get and set both call into Java each time. The getter returns a managed wrapper around
        /// whatever Calendar object the Java getter hands back.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar EndDate {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getEndDate' and count(parameter)=0]"
            [Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler")]
            get {
                // TransferLocalRef lets the wrapper own and release the returned reference. The
                // trailing ! only quiets nullability checks and does not stop a null from Java
                // passing through.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndDate.()Ljava/util/Calendar;", this, null), JniHandleOwnership.TransferLocalRef)!;
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='setEndDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
            [Register ("setEndDate", "(Ljava/util/Calendar;)V", "GetSetEndDate_Ljava_util_Calendar_Handler")]
            set {
                // The try/finally keeps value reachable until the Java call finishes, even if that
                // call throws.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null Calendar goes across as a null JNI reference. Otherwise the peer's
                    // existing handle is passed, so no new reference is created and none needs
                    // deleting afterwards.
                    __args [0] = new JniArgumentValue (value is null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setEndDate.(Ljava/util/Calendar;)V", this, __args);
                } finally {
                    // Without this, the managed peer could be collected right after its Handle is
                    // read. Its finalizer could then release the Java reference while the call is
                    // still using it.
                    GC.KeepAlive (value);
                }
            }
        }
        
    
        /// <summary>
        /// Callback cache for getEndSuburb. No setter hook exists for it, matching the read-only
        /// property below.
        /// </summary>
        static Delegate? cb_getEndSuburb;
#pragma warning disable 0169
        static Delegate GetGetEndSuburbHandler ()
        {
            if (cb_getEndSuburb == null)
                cb_getEndSuburb = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndSuburb);
            return cb_getEndSuburb;
        }

        static IntPtr n_GetEndSuburb (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.EndSuburb);
        }
#pragma warning restore 0169

        /// <summary>
        /// Only a getter is bound for the end suburb, unlike StartSuburb, which also has a setter.
        /// From .NET the value is supplied through the nine-argument constructor.
        /// </summary>
        public virtual unsafe string EndSuburb {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getEndSuburb' and count(parameter)=0]"
            [Register ("getEndSuburb", "()Ljava/lang/String;", "GetGetEndSuburbHandler")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndSuburb.()Ljava/lang/String;", this, null), JniHandleOwnership.TransferLocalRef);
            }
        }
        
    
        static Delegate? cb_getErrorNotes;
#pragma warning disable 0169
        static Delegate GetGetErrorNotesHandler ()
        {
            if (cb_getErrorNotes == null)
                cb_getErrorNotes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorNotes);
            return cb_getErrorNotes;
        }

        static IntPtr n_GetErrorNotes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ErrorNotes);
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter only. The notes text reaches the Java object through the nine-argument
        /// constructor's errorNotes argument.
        /// </summary>
        public virtual unsafe string ErrorNotes {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getErrorNotes' and count(parameter)=0]"
            [Register ("getErrorNotes", "()Ljava/lang/String;", "GetGetErrorNotesHandler")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorNotes.()Ljava/lang/String;", this, null), JniHandleOwnership.TransferLocalRef);
            }
        }
        
    
        static Delegate? cb_getEventCount;
#pragma warning disable 0169
        static Delegate GetGetEventCountHandler ()
        {
            if (cb_getEventCount == null)
                cb_getEventCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEventCount);
            return cb_getEventCount;
        }

        static int n_GetEventCount (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.EventCount;
        }
#pragma warning restore 0169

        /// <summary>
        /// Callback cache for setEventCount. With it, Java code that calls setEventCount on a
        /// managed subclass reaches that subclass's setter override.
        /// </summary>
        static Delegate? cb_setEventCount_I;
#pragma warning disable 0169
        static Delegate GetSetEventCount_IHandler ()
        {
            if (cb_setEventCount_I == null)
                cb_setEventCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEventCount_I);
            return cb_setEventCount_I;
        }

        static void n_SetEventCount_I (IntPtr jnienv, IntPtr native__this, int eventCount)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.EventCount = eventCount;
        }
#pragma warning restore 0169

        /// <summary>
        /// Readable and writable like DistanceInMeters. The nine-argument constructor takes no
        /// event count, so when that constructor is used, this setter is the managed way to assign
        /// one.
        /// </summary>
        public virtual unsafe int EventCount {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getEventCount' and count(parameter)=0]"
            [Register ("getEventCount", "()I", "GetGetEventCountHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getEventCount.()I", this, null);
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='setEventCount' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setEventCount", "(I)V", "GetSetEventCount_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setEventCount.(I)V", this, __args);
            }
        }
        
    
        /// <summary>
        /// Callback cache for isSyncedWithServer. The Z in the _JniMarshal_PP_Z shape matches the
        /// JNI boolean descriptor in the Register attribute.
        /// </summary>
        static Delegate? cb_isSyncedWithServer;
#pragma warning disable 0169
        static Delegate GetIsSyncedWithServerHandler ()
        {
            if (cb_isSyncedWithServer == null)
                cb_isSyncedWithServer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSyncedWithServer);
            return cb_isSyncedWithServer;
        }

        static bool n_IsSyncedWithServer (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsSyncedWithServer;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsSyncedWithServer {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='isSyncedWithServer' and count(parameter)=0]"
            [Register ("isSyncedWithServer", "()Z", "GetIsSyncedWithServerHandler")]
            get {
                // Read-only here. From .NET the flag is supplied through the last argument of the
                // nine-argument constructor.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSyncedWithServer.()Z", this, null);
            }
        }
        
    
        /// <summary>
        /// Callback cache for getJourneyId. The _JniMarshal_PP_J shape returns a 64-bit JNI long.
        /// </summary>
        static Delegate? cb_getJourneyId;
#pragma warning disable 0169
        static Delegate GetGetJourneyIdHandler ()
        {
            if (cb_getJourneyId == null)
                cb_getJourneyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetJourneyId);
            return cb_getJourneyId;
        }

        static long n_GetJourneyId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.JourneyId;
        }
#pragma warning restore 0169

        public virtual unsafe long JourneyId {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getJourneyId' and count(parameter)=0]"
            [Register ("getJourneyId", "()J", "GetGetJourneyIdHandler")]
            get {
                // Read with the Int64 invoke helper to match the J descriptor. No setter is bound,
                // so from .NET the id is fixed by the constructor used.
                return _members.InstanceMethods.InvokeVirtualInt64Method ("getJourneyId.()J", this, null);
            }
        }
        
    
        static Delegate? cb_getJourneyTriggerTypeId;
#pragma warning disable 0169
        static Delegate GetGetJourneyTriggerTypeIdHandler ()
        {
            if (cb_getJourneyTriggerTypeId == null)
                cb_getJourneyTriggerTypeId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetJourneyTriggerTypeId);
            return cb_getJourneyTriggerTypeId;
        }

        static int n_GetJourneyTriggerTypeId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.JourneyTriggerTypeId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returned as the raw int from Java; no managed enum or range check is applied to the
        /// trigger type id.
        /// </summary>
        public virtual unsafe int JourneyTriggerTypeId {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getJourneyTriggerTypeId' and count(parameter)=0]"
            [Register ("getJourneyTriggerTypeId", "()I", "GetGetJourneyTriggerTypeIdHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getJourneyTriggerTypeId.()I", this, null);
            }
        }
        
    
        static Delegate? cb_getStartDate;
#pragma warning disable 0169
        static Delegate GetGetStartDateHandler ()
        {
            if (cb_getStartDate == null)
                cb_getStartDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStartDate);
            return cb_getStartDate;
        }

        static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.StartDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Callback cache for setStartDate, letting Java writes reach a managed override of the
        /// StartDate setter.
        /// </summary>
        static Delegate? cb_setStartDate_Ljava_util_Calendar_;
#pragma warning disable 0169
        static Delegate GetSetStartDate_Ljava_util_Calendar_Handler ()
        {
            if (cb_setStartDate_Ljava_util_Calendar_ == null)
                cb_setStartDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStartDate_Ljava_util_Calendar_);
            return cb_setStartDate_Ljava_util_Calendar_;
        }

        static void n_SetStartDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_startDate)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var startDate = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_startDate, JniHandleOwnership.DoNotTransfer);
            __this.StartDate = startDate!;
        }
#pragma warning restore 0169

        /// <summary>
        /// Handles references the same way as EndDate: the getter owns and releases the returned
        /// local reference, and the setter borrows the peer's handle.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar StartDate {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getStartDate' and count(parameter)=0]"
            [Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartDate.()Ljava/util/Calendar;", this, null), JniHandleOwnership.TransferLocalRef)!;
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='setStartDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
            [Register ("setStartDate", "(Ljava/util/Calendar;)V", "GetSetStartDate_Ljava_util_Calendar_Handler")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value is null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setStartDate.(Ljava/util/Calendar;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }
        
    
        static Delegate? cb_getStartSuburb;
#pragma warning disable 0169
        static Delegate GetGetStartSuburbHandler ()
        {
            if (cb_getStartSuburb == null)
                cb_getStartSuburb = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStartSuburb);
            return cb_getStartSuburb;
        }

        static IntPtr n_GetStartSuburb (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.StartSuburb);
        }
#pragma warning restore 0169

        /// <summary>
        /// Callback cache for setStartSuburb. The _JniMarshal_PPL_V shape takes one reference
        /// argument and returns nothing.
        /// </summary>
        static Delegate? cb_setStartSuburb_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetStartSuburb_Ljava_lang_String_Handler ()
        {
            if (cb_setStartSuburb_Ljava_lang_String_ == null)
                cb_setStartSuburb_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStartSuburb_Ljava_lang_String_);
            return cb_setStartSuburb_Ljava_lang_String_;
        }

        static void n_SetStartSuburb_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_startSuburb)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Turns the incoming Java string into a .NET string. DoNotTransfer leaves the caller's
            // reference intact.
            var startSuburb = JNIEnv.GetString (native_startSuburb, JniHandleOwnership.DoNotTransfer)!;
            __this.StartSuburb = startSuburb;
        }
#pragma warning restore 0169

        /// <summary>
        /// The only writable string property. The setter turns the value into a Java string that
        /// exists just for the duration of the call.
        /// </summary>
        public virtual unsafe string StartSuburb {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='getStartSuburb' and count(parameter)=0]"
            [Register ("getStartSuburb", "()Ljava/lang/String;", "GetGetStartSuburbHandler")]
            get {
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStartSuburb.()Ljava/lang/String;", this, null), JniHandleOwnership.TransferLocalRef);
            }
            
            // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='setStartSuburb' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setStartSuburb", "(Ljava/lang/String;)V", "GetSetStartSuburb_Ljava_lang_String_Handler")]
            set {
                // A null value yields a null JNI reference, which Java receives as null. Otherwise
                // a new local reference is created, and this setter owns it.
                IntPtr native_startSuburb = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_startSuburb);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setStartSuburb.(Ljava/lang/String;)V", this, __args);
                } finally {
                    // Deleting the local reference in finally frees its slot even when the Java
                    // call throws. Without it, setting the value many times from one native frame
                    // would fill the JNI local reference table.
                    JNIEnv.DeleteLocalRef (native_startSuburb);
                }
            }
        }
        
    
        /// <summary>
        /// Callback cache for describeContents, part of Android's Parcelable contract, so Java can
        /// reach a managed override.
        /// </summary>
        static Delegate? cb_describeContents;
#pragma warning disable 0169
        static Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
            return cb_describeContents;
        }

        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DescribeContents ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='describeContents' and count(parameter)=0]"
        [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            // Returns whatever bit mask the Java class reports; nothing here interprets it.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
        }

        static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parcel, int native_i)
        {
            var __this = global::Java.Lang.Object.GetObject<global::SysaTo.Binding.Droid.JourneySummary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_parcel, JniHandleOwnership.DoNotTransfer)!;
            // The flags arrive as a raw int and are cast to ParcelableWriteFlags without checking,
            // so unknown bits pass through unchanged.
            var i = (global::Android.OS.ParcelableWriteFlags) native_i;
            __this.WriteToParcel (parcel, i);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags i)
        {
            // The parcel's handle is only borrowed for the call and kept alive by the finally
            // block. A null parcel is sent as a null reference, and the Java method decides how to
            // handle it.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (parcel is null ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
                __args [1] = new JniArgumentValue ((int) i);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
            } finally {
                GC.KeepAlive (parcel);
            }
        }

        /// <summary>
        /// Handle of the Java class this peer binds to, read from the shared peer members. The new
        /// keyword hides the inherited member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object the same static member table used above, so its own
        /// calls resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Type is constructed from managed code")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The Java class handle used for non-virtual calls when the runtime type is a managed
        /// subclass rather than JourneySummary itself.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Type is constructed from managed code")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The invoke helpers compare this with the runtime type to choose between virtual and
        /// non-virtual dispatch.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Type is constructed from managed code")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// A single static table shared by all instances. It links the Java class path to this
        /// managed type and resolves Java member IDs from the key strings used throughout. It must
        /// name the same Java class as the Register attribute on the class, or every call would
        /// bind to the wrong class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/telematics/lib/entity/JourneySummary", typeof (JourneySummary));

        /// <summary>
        /// Wrapping constructor for an existing Java object, for example when GetObject needs a
        /// peer in the getters and callbacks above. The transfer argument says whether the wrapper
        /// takes over the passed reference.
        /// </summary>
        protected JourneySummary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/constructor[@name='JourneySummary' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
        [Register (".ctor", "(Landroid/os/Parcel;)V", "")]
        public unsafe JourneySummary (global::Android.OS.Parcel? parcel) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means the Java object already exists, as when Java itself
            // constructed a managed subclass and the runtime is now running its constructor.
            // Creating a second Java object is then skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (parcel is null ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
                // StartCreateInstance allocates the Java object for GetType(), so a managed
                // subclass gets its own Java class instead of the base one. SetHandle must bind it
                // before FinishCreateInstance runs the Java constructor, so any virtual callbacks
                // made during construction find this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
            } finally {
                // Keeps the parcel peer alive until the Java constructor has finished with its
                // handle.
                GC.KeepAlive (parcel);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/constructor[@name='JourneySummary' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.entity.Journey']]"
        [Register (".ctor", "(Lio/telematics/lib/entity/Journey;)V", "")]
        public unsafe JourneySummary (global::SysaTo.Binding.Droid.Journey? journey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Builds a summary from an existing Journey peer. A null journey is sent as a null
            // reference, and the Java constructor decides what that means.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (journey is null ? IntPtr.Zero : ((global::Java.Lang.Object) journey).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/telematics/lib/entity/Journey;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lio/telematics/lib/entity/Journey;)V", this, __args);
            } finally {
                GC.KeepAlive (journey);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.telematics.lib.entity']/class[@name='JourneySummary']/constructor[@name='JourneySummary' and count(parameter)=9 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Calendar'] and parameter[4][@type='java.util.Calendar'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='boolean']]"
        [Register (".ctor", "(JILjava/util/Calendar;Ljava/util/Calendar;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
        public unsafe JourneySummary (long journeyId, int journeyTriggerTypeId, global::Java.Util.Calendar? startDate, global::Java.Util.Calendar? endDate, string? startSuburb, string? endSuburb, string? errorNotes, string? durationString, bool isSyncedWithServer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Follows the same existing-handle rule as the other constructors, so a subclass
            // created from Java skips all string conversion below.
            if (Handle != IntPtr.Zero)
                return;

            // Each string becomes a Java local reference before the try block; a null argument
            // becomes a null reference.
            IntPtr native_startSuburb = JNIEnv.NewString (startSuburb);
            IntPtr native_endSuburb = JNIEnv.NewString (endSuburb);
            IntPtr native_errorNotes = JNIEnv.NewString (errorNotes);
            IntPtr native_durationString = JNIEnv.NewString (durationString);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [9];
                __args [0] = new JniArgumentValue (journeyId);
                __args [1] = new JniArgumentValue (journeyTriggerTypeId);
                __args [2] = new JniArgumentValue (startDate is null ? IntPtr.Zero : ((global::Java.Lang.Object) startDate).Handle);
                __args [3] = new JniArgumentValue (endDate is null ? IntPtr.Zero : ((global::Java.Lang.Object) endDate).Handle);
                __args [4] = new JniArgumentValue (native_startSuburb);
                __args [5] = new JniArgumentValue (native_endSuburb);
                __args [6] = new JniArgumentValue (native_errorNotes);
                __args [7] = new JniArgumentValue (native_durationString);
                __args [8] = new JniArgumentValue (isSyncedWithServer);
                var __r = _members.InstanceMethods.StartCreateInstance ("(JILjava/util/Calendar;Ljava/util/Calendar;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(JILjava/util/Calendar;Ljava/util/Calendar;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
            } finally {
                // Only the four string references were created here, so only those are deleted.
                // The Calendar handles belong to their peers and are instead kept alive until the
                // call ends.
                JNIEnv.DeleteLocalRef (native_startSuburb);
                JNIEnv.DeleteLocalRef (native_endSuburb);
                JNIEnv.DeleteLocalRef (native_errorNotes);
                JNIEnv.DeleteLocalRef (native_durationString);
                GC.KeepAlive (startDate);
                GC.KeepAlive (endDate);
            }
        }

    }
}
