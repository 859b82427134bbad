/*
 * Wraps a Java class that extends android.content.Intent, so managed code can call its action,
 * extra-reading and URI methods, and Java can call back into managed overrides of them. Each Java
 * method has two paths. A public virtual member calls into Java through the static _members table.
 * A static n_ callback, handed out lazily by a Get...Handler method, lets Java reach a managed
 * override. Strings, arrays and lists cross the boundary as JNI local references, which each
 * member creates and deletes, or hands over with TransferLocalRef. _members is static readonly, so
 * it is set at type initialization, before any constructor or member below uses it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Galvorio.Torrelio.Dtm.Core.Safe {
    /// <summary>
    /// Maps this type to the named Java class. DoNotGenerateAcw tells the build not to emit a Java
    /// wrapper for this type, so the Java class named here must already exist in the app's Java
    /// code.
    /// </summary>
    [global::Android.Runtime.Register("com/galvorio/torrelio/dtm/core/safe/SafeIntent", DoNotGenerateAcw=true)]
    public class SafeIntent : global::Android.Content.Intent {
        /// <summary>
        /// Raw JNI handle of the Java class, read from _members. The new modifier hides the
        /// inherited class_ref, so code in this type resolves to this Java class rather than to
        /// android.content.Intent.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        
        /// <summary>
        /// Returns the shared member table, so the base class and runtime look up methods against
        /// this Java class rather than Intent's. The attributes keep it out of the debugger view
        /// and ordinary IntelliSense.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }
        
        /// <summary>
        /// Together with ThresholdType below, lets the base class tell an exact SafeIntent from a
        /// managed subclass. Both come from _members, so they always agree with class_ref.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        
        /// <summary>
        /// The managed type registered in _members. An instance whose runtime type differs from
        /// this one is a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }
        
        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. No Java constructor runs.
        /// The transfer argument says whether this wrapper takes over javaReference (for example
        /// TransferLocalRef) or leaves it with the caller (DoNotTransfer).
        /// </summary>
        protected SafeIntent(IntPtr javaReference, JniHandleOwnership transfer) : 
                base(javaReference, transfer) {
        }
        
        /// <summary>
        /// Creates a new Java object through its constructor that takes an Intent. The base call
        /// with IntPtr.Zero and DoNotTransfer only builds an empty managed peer; the Java object
        /// itself is made in the try block.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Intent;)V", "")]
        public unsafe SafeIntent (global::Android.Content.Intent p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI descriptor of that constructor: one android.content.Intent parameter and a void
            // return. StartCreateInstance and FinishCreateInstance must both receive this same id.
            const string __id = "(Landroid/content/Intent;)V";

            // A handle is already set when the Java side created the object first and this managed
            // peer is being attached to it. The Java instance then already exists, so nothing more
            // is created.
            if (base.Handle != IntPtr.Zero)
                return;

            try {
                // stackalloc keeps the single argument off the heap. The pointer is only valid
                // while this constructor runs, which covers both JNI calls that read it.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null p0 is sent as IntPtr.Zero, which Java receives as a null Intent;
                // otherwise the handle of p0's Java object is passed.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Allocates the Java object. Passing base.GetType() instead of typeof(SafeIntent)
                // lets the call account for a managed subclass of this type.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, base.GetType (), __args);
                // The peer takes ownership of the returned local reference. SetHandle has to run
                // before FinishCreateInstance so that this managed object is already bound to the
                // Java instance when the Java constructor runs.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the allocated object, using the same id and
                // arguments.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps p0's wrapper reachable until both JNI calls have returned. Otherwise the
                // garbage collector could finalize it and release the handle stored in __args
                // while Java still uses it.
                global::System.GC.KeepAlive (p0);
            }
        }
        
        /// <summary>
        /// Cached delegate for the Java-to-managed callback of getActionReturnNotNull. It stays
        /// null until GetGetActionReturnNotNullHandler first runs.
        /// </summary>
        static Delegate cb_getActionReturnNotNull;
#pragma warning disable 0169
        static Delegate GetGetActionReturnNotNullHandler ()
        {
            // The delegate is built only on the first request; later requests return the cached
            // one, so the same delegate stays referenced for as long as Java may call it.
            if (cb_getActionReturnNotNull == null)
                cb_getActionReturnNotNull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActionReturnNotNull);
            return cb_getActionReturnNotNull;
        }
#pragma warning restore 0169

        /// <summary>
        /// Entry point Java calls with the JNI environment and the receiving object. GetObject with
        /// DoNotTransfer finds the managed peer without taking over Java's reference. Then the
        /// virtual property runs, so a managed override supplies the value, and NewString turns the
        /// result into a new local reference that is returned to Java.
        /// </summary>
        static IntPtr n_GetActionReturnNotNull (IntPtr jnienv, IntPtr native__this)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ActionReturnNotNull);
        }
        
        /// <summary>
        /// Reads the action string from Java by a virtual call, so an override in a Java subclass
        /// also takes effect.
        /// </summary>
        public unsafe virtual string ActionReturnNotNull {
            [Register ("getActionReturnNotNull", "()Ljava/lang/String;", "GetGetActionReturnNotNullHandler")]
            get {
                    // The id is the method name and JNI signature joined by a dot, and _members
                    // caches the method ID under it. With no arguments, null is passed.
                    // TransferLocalRef lets GetString copy the text and delete the returned
                    // reference.
                    return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getActionReturnNotNull.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for getExtrasReturnNotNull, filled lazily in the same way as
        /// the action callback.
        /// </summary>
        static Delegate cb_getExtrasReturnNotNull;
#pragma warning disable 0169
        /// <summary>
        /// Returned by name to the runtime when a managed subclass overrides ExtrasReturnNotNull.
        /// </summary>
        static Delegate GetGetExtrasReturnNotNullHandler ()
        {
            if (cb_getExtrasReturnNotNull == null)
                cb_getExtrasReturnNotNull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtrasReturnNotNull);
            return cb_getExtrasReturnNotNull;
        }
#pragma warning restore 0169

        /// <summary>
        /// ToLocalJniHandle creates a fresh local reference to the Bundle's Java object for Java to
        /// receive, so the managed wrapper keeps its own reference.
        /// </summary>
        static IntPtr n_GetExtrasReturnNotNull (IntPtr jnienv, IntPtr native__this)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ExtrasReturnNotNull);
        }
        
        /// <summary>
        /// Returns the Bundle the Java method produces. GetObject with TransferLocalRef either
        /// reuses an existing Bundle wrapper for that Java object or builds a new one, taking care
        /// of the local reference in both cases.
        /// </summary>
        public unsafe virtual global::Android.OS.Bundle ExtrasReturnNotNull {
            [Register ("getExtrasReturnNotNull", "()Landroid/os/Bundle;", "GetGetExtrasReturnNotNullHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getExtrasReturnNotNull.()Landroid/os/Bundle;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the boolean-array reader; it stays null until its handler
        /// method runs.
        /// </summary>
        static Delegate cb_getBooleanArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate for
        /// n_GetBooleanArrayExtraReturnNotNull_Ljava_lang_String_ on first use.
        /// </summary>
        static Delegate GetGetBooleanArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getBooleanArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getBooleanArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBooleanArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getBooleanArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// String-keyed callbacks all follow one pattern. The key arrives as a JNI string that Java
        /// still owns, so it is copied with DoNotTransfer. The virtual managed method runs, and
        /// NewArray copies its managed result into a new Java array.
        /// </summary>
        static IntPtr n_GetBooleanArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetBooleanArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [Z is the JNI descriptor for boolean[], and the parameter list (Ljava/lang/String;) is a
        /// single String key.
        /// </summary>
        [Register ("getBooleanArrayExtraReturnNotNull", "(Ljava/lang/String;)[Z", "GetGetBooleanArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual bool[] GetBooleanArrayExtraReturnNotNull (string p0)
        {
            // The key becomes a new local reference that this method owns. The finally block
            // deletes it even if the Java call throws, so repeated calls do not fill the local
            // reference table.
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetArray copies the Java boolean[] into a new managed array, using the element
                // type argument to pick the conversion, and TransferLocalRef releases the Java
                // array reference afterwards.
                return (bool[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBooleanArrayExtraReturnNotNull.(Ljava/lang/String;)[Z", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (bool));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the keyed Bundle reader.
        /// </summary>
        static Delegate cb_getBundleExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the delegate the runtime registers for getBundleExtraReturnNotNull
        /// overrides.
        /// </summary>
        static Delegate GetGetBundleExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getBundleExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getBundleExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBundleExtraReturnNotNull_Ljava_lang_String_);
            return cb_getBundleExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Works like the Bundle property callback, except that the key is copied from Java first
        /// and passed to the managed method.
        /// </summary>
        static IntPtr n_GetBundleExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetBundleExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// Reads the Bundle extra stored under key p0 by a virtual Java call.
        /// </summary>
        [Register ("getBundleExtraReturnNotNull", "(Ljava/lang/String;)Landroid/os/Bundle;", "GetGetBundleExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::Android.OS.Bundle GetBundleExtraReturnNotNull (string p0)
        {
            // Local reference for the key; the finally block below releases it whether the call
            // returns or throws.
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetObject reuses or creates the Bundle wrapper and takes the returned local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBundleExtraReturnNotNull.(Ljava/lang/String;)Landroid/os/Bundle;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the byte-array reader.
        /// </summary>
        static Delegate cb_getByteArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate once and then returns the cached instance.
        /// </summary>
        static Delegate GetGetByteArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getByteArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getByteArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByteArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getByteArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Copies the key, calls the virtual managed method, and copies the managed bytes into a
        /// new Java byte[].
        /// </summary>
        static IntPtr n_GetByteArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetByteArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [B is the JNI descriptor for byte[].
        /// </summary>
        [Register ("getByteArrayExtraReturnNotNull", "(Ljava/lang/String;)[B", "GetGetByteArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual byte[] GetByteArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetArray with typeof(byte) gives a managed copy, so changes to the returned
                // array are not written back to the Java array.
                return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getByteArrayExtraReturnNotNull.(Ljava/lang/String;)[B", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the char-array reader.
        /// </summary>
        static Delegate cb_getCharArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetCharArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getCharArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getCharArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCharArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getCharArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same callback pattern as the other primitive arrays; the managed char[] is copied into a
        /// new Java char[].
        /// </summary>
        static IntPtr n_GetCharArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetCharArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [C is the JNI descriptor for char[]. Java char and C# char are both 16-bit UTF-16 units,
        /// so values map one to one.
        /// </summary>
        [Register ("getCharArrayExtraReturnNotNull", "(Ljava/lang/String;)[C", "GetGetCharArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual char[] GetCharArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return (char[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCharArrayExtraReturnNotNull.(Ljava/lang/String;)[C", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (char));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for getCharSequenceArrayExtraReturnNotNull.
        /// </summary>
        static Delegate cb_getCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Formatted member, not the string[] overload, when Java invokes this method.
        /// </summary>
        static IntPtr n_GetCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // To change what Java sees, a managed subclass must override
            // GetCharSequenceArrayExtraReturnNotNullFormatted. The string[] overload is not
            // virtual and is never reached from Java.
            return JNIEnv.NewArray<Java.Lang.ICharSequence> (__this.GetCharSequenceArrayExtraReturnNotNullFormatted (p0));
        }
        
        /// <summary>
        /// [Ljava/lang/CharSequence; is the JNI descriptor for CharSequence[]. The managed side
        /// keeps the elements as ICharSequence wrappers.
        /// </summary>
        [Register ("getCharSequenceArrayExtraReturnNotNull", "(Ljava/lang/String;)[Ljava/lang/CharSequence;", "GetGetCharSequenceArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::Java.Lang.ICharSequence[] GetCharSequenceArrayExtraReturnNotNullFormatted (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Passing typeof(ICharSequence) makes GetArray wrap each Java element as an
                // ICharSequence instead of converting it to a string.
                return (global::Java.Lang.ICharSequence[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCharSequenceArrayExtraReturnNotNull.(Ljava/lang/String;)[Ljava/lang/CharSequence;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.ICharSequence));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Convenience form that turns each ICharSequence from the Formatted call into a plain
        /// string through CharSequence.ArrayToStringArray. The Java call happens once per use.
        /// </summary>
        public string[] GetCharSequenceArrayExtraReturnNotNull (string p0)
        {
            return CharSequence.ArrayToStringArray (GetCharSequenceArrayExtraReturnNotNullFormatted (p0));
        }
        
        /// <summary>
        /// Cached callback delegate for the CharSequence list reader.
        /// </summary>
        static Delegate cb_getCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_);
            return cb_getCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// The managed list from the virtual method is converted back for the declared
        /// java.util.ArrayList return.
        /// </summary>
        static IntPtr n_GetCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // JavaList<ICharSequence>.ToLocalJniHandle produces a local reference to a Java list
            // holding the managed list's items.
            return JavaList<Java.Lang.ICharSequence>.ToLocalJniHandle (__this.GetCharSequenceArrayListExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// The Java method declares java.util.ArrayList; the managed side exposes it as
        /// IList&lt;ICharSequence&gt;.
        /// </summary>
        [Register ("getCharSequenceArrayListExtraReturnNotNull", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetCharSequenceArrayListExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::System.Collections.Generic.IList<global::Java.Lang.ICharSequence> GetCharSequenceArrayListExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // FromJniHandle wraps the returned Java list as an IList whose reads and writes go
                // to the Java list itself, not to a managed copy.
                return JavaList<Java.Lang.ICharSequence>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCharSequenceArrayListExtraReturnNotNull.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the single CharSequence reader.
        /// </summary>
        static Delegate cb_getCharSequenceExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetCharSequenceExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getCharSequenceExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getCharSequenceExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCharSequenceExtraReturnNotNull_Ljava_lang_String_);
            return cb_getCharSequenceExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// As with the array variant, the callback calls the Formatted member, so overriding that
        /// member is what changes the value Java receives.
        /// </summary>
        static IntPtr n_GetCharSequenceExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // CharSequence.ToLocalJniHandle turns the ICharSequence result into a local reference
            // that can be returned through JNI.
            return CharSequence.ToLocalJniHandle (__this.GetCharSequenceExtraReturnNotNullFormatted (p0));
        }
        
        /// <summary>
        /// Returns the Java CharSequence as an ICharSequence wrapper, keeping the Java object
        /// rather than a copy of its text.
        /// </summary>
        [Register ("getCharSequenceExtraReturnNotNull", "(Ljava/lang/String;)Ljava/lang/CharSequence;", "GetGetCharSequenceExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::Java.Lang.ICharSequence GetCharSequenceExtraReturnNotNullFormatted (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetObject<ICharSequence> wraps whatever CharSequence implementation Java returns
                // and takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCharSequenceExtraReturnNotNull.(Ljava/lang/String;)Ljava/lang/CharSequence;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Plain string form of the reader above.
        /// </summary>
        public string GetCharSequenceExtraReturnNotNull (string p0)
        {
            // The ?. operator yields null when the Formatted call returns null; otherwise it
            // returns the sequence's ToString() text.
            return GetCharSequenceExtraReturnNotNullFormatted (p0)?.ToString ();
        }
        
        /// <summary>
        /// Cached callback delegate for the double-array reader.
        /// </summary>
        static Delegate cb_getDoubleArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetDoubleArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getDoubleArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getDoubleArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDoubleArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getDoubleArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Copies the key, runs the managed override or base call, and returns a new Java double[].
        /// </summary>
        static IntPtr n_GetDoubleArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetDoubleArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [D is the JNI descriptor for double[].
        /// </summary>
        [Register ("getDoubleArrayExtraReturnNotNull", "(Ljava/lang/String;)[D", "GetGetDoubleArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual double[] GetDoubleArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetArray with typeof(double) copies the Java elements into a new managed
                // double[].
                return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDoubleArrayExtraReturnNotNull.(Ljava/lang/String;)[D", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the float-array reader.
        /// </summary>
        static Delegate cb_getFloatArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetFloatArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getFloatArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getFloatArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetFloatArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getFloatArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the managed float[] to Java as a newly created Java float[].
        /// </summary>
        static IntPtr n_GetFloatArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetFloatArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [F is the JNI descriptor for float[].
        /// </summary>
        [Register ("getFloatArrayExtraReturnNotNull", "(Ljava/lang/String;)[F", "GetGetFloatArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual float[] GetFloatArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return (float[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFloatArrayExtraReturnNotNull.(Ljava/lang/String;)[F", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the int-array reader.
        /// </summary>
        static Delegate cb_getIntArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetIntArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getIntArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getIntArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIntArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getIntArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the managed int[] to Java as a newly created Java int[].
        /// </summary>
        static IntPtr n_GetIntArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetIntArrayExtraReturnNotNull (p0));
        }
        
        [Register ("getIntArrayExtraReturnNotNull", "(Ljava/lang/String;)[I", "GetGetIntArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual int[] GetIntArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIntArrayExtraReturnNotNull.(Ljava/lang/String;)[I", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the Integer list reader.
        /// </summary>
        static Delegate cb_getIntegerArrayListExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetIntegerArrayListExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getIntegerArrayListExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getIntegerArrayListExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIntegerArrayListExtraReturnNotNull_Ljava_lang_String_);
            return cb_getIntegerArrayListExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Converts the managed IList&lt;Integer&gt; into a Java list reference for the ArrayList
        /// return type.
        /// </summary>
        static IntPtr n_GetIntegerArrayListExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JavaList<Java.Lang.Integer>.ToLocalJniHandle (__this.GetIntegerArrayListExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// The elements are boxed java.lang.Integer objects rather than C# ints, because a Java
        /// ArrayList can only hold objects. Read each value with IntValue().
        /// </summary>
        [Register ("getIntegerArrayListExtraReturnNotNull", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetIntegerArrayListExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetIntegerArrayListExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // FromJniHandle wraps the returned list, and reads go to the Java list.
                return JavaList<Java.Lang.Integer>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIntegerArrayListExtraReturnNotNull.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the long-array reader.
        /// </summary>
        static Delegate cb_getLongArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetLongArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getLongArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getLongArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetLongArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getLongArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the managed long[] to Java as a newly created Java long[].
        /// </summary>
        static IntPtr n_GetLongArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetLongArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// JNI uses J, not L, for long, because L begins an object type descriptor such as
        /// Ljava/lang/String;. So [J means long[].
        /// </summary>
        [Register ("getLongArrayExtraReturnNotNull", "(Ljava/lang/String;)[J", "GetGetLongArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual long[] GetLongArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLongArrayExtraReturnNotNull.(Ljava/lang/String;)[J", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the Parcelable-array reader.
        /// </summary>
        static Delegate cb_getParcelableArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetParcelableArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getParcelableArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getParcelableArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetParcelableArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getParcelableArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// NewArray&lt;IParcelable&gt; builds a Java Parcelable[] that refers to each element's
        /// Java object.
        /// </summary>
        static IntPtr n_GetParcelableArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray<global::Android.OS.IParcelable> (__this.GetParcelableArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [Landroid/os/Parcelable; is Parcelable[]. Elements come back as IParcelable wrappers
        /// around the Java objects.
        /// </summary>
        [Register ("getParcelableArrayExtraReturnNotNull", "(Ljava/lang/String;)[Landroid/os/Parcelable;", "GetGetParcelableArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::Android.OS.IParcelable[] GetParcelableArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The element type argument makes GetArray wrap each Java element as an
                // IParcelable.
                return (global::Android.OS.IParcelable[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getParcelableArrayExtraReturnNotNull.(Ljava/lang/String;)[Landroid/os/Parcelable;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.OS.IParcelable));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the short-array reader.
        /// </summary>
        static Delegate cb_getShortArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetShortArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getShortArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getShortArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetShortArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getShortArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the managed short[] to Java as a newly created Java short[].
        /// </summary>
        static IntPtr n_GetShortArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetShortArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [S is the JNI descriptor for short[].
        /// </summary>
        [Register ("getShortArrayExtraReturnNotNull", "(Ljava/lang/String;)[S", "GetGetShortArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual short[] GetShortArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return (short[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getShortArrayExtraReturnNotNull.(Ljava/lang/String;)[S", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (short));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the String-array reader.
        /// </summary>
        static Delegate cb_getStringArrayExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetStringArrayExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getStringArrayExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getStringArrayExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStringArrayExtraReturnNotNull_Ljava_lang_String_);
            return cb_getStringArrayExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// NewArray converts each managed string into a Java String inside a new String[].
        /// </summary>
        static IntPtr n_GetStringArrayExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetStringArrayExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// [Ljava/lang/String; is the JNI descriptor for String[].
        /// </summary>
        [Register ("getStringArrayExtraReturnNotNull", "(Ljava/lang/String;)[Ljava/lang/String;", "GetGetStringArrayExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual string[] GetStringArrayExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetArray with typeof(string) copies every Java String element into a managed
                // string.
                return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStringArrayExtraReturnNotNull.(Ljava/lang/String;)[Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the String list reader.
        /// </summary>
        static Delegate cb_getStringArrayListExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetStringArrayListExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getStringArrayListExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getStringArrayListExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStringArrayListExtraReturnNotNull_Ljava_lang_String_);
            return cb_getStringArrayListExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// JavaList&lt;string&gt;.ToLocalJniHandle converts the managed list into a Java list
        /// reference.
        /// </summary>
        static IntPtr n_GetStringArrayListExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JavaList<string>.ToLocalJniHandle (__this.GetStringArrayListExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// Returns the Java ArrayList of Strings as an IList&lt;string&gt;.
        /// </summary>
        [Register ("getStringArrayListExtraReturnNotNull", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetGetStringArrayListExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual global::System.Collections.Generic.IList<string> GetStringArrayListExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // FromJniHandle wraps the Java list, converting elements to managed strings as
                // they are read.
                return JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStringArrayListExtraReturnNotNull.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for the single String reader.
        /// </summary>
        static Delegate cb_getStringExtraReturnNotNull_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetStringExtraReturnNotNull_Ljava_lang_String_Handler ()
        {
            if (cb_getStringExtraReturnNotNull_Ljava_lang_String_ == null)
                cb_getStringExtraReturnNotNull_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStringExtraReturnNotNull_Ljava_lang_String_);
            return cb_getStringExtraReturnNotNull_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Copies the key, calls the virtual managed method, and returns its result as a new Java
        /// string reference.
        /// </summary>
        static IntPtr n_GetStringExtraReturnNotNull_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetStringExtraReturnNotNull (p0));
        }
        
        /// <summary>
        /// Reads the String extra stored under key p0.
        /// </summary>
        [Register ("getStringExtraReturnNotNull", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStringExtraReturnNotNull_Ljava_lang_String_Handler")]
        public unsafe virtual string GetStringExtraReturnNotNull (string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString ((string)p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // GetString copies the returned Java string and releases its local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStringExtraReturnNotNull.(Ljava/lang/String;)Ljava/lang/String;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
        
        /// <summary>
        /// Cached callback delegate for toURIReturnNotNull. This method and toUriReturnNotNull
        /// below are different Java methods: they differ in letter case and in signature.
        /// </summary>
        static Delegate cb_toURIReturnNotNull;
#pragma warning disable 0169
        static Delegate GetToURIReturnNotNullHandler ()
        {
            if (cb_toURIReturnNotNull == null)
                cb_toURIReturnNotNull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToURIReturnNotNull);
            return cb_toURIReturnNotNull;
        }
#pragma warning restore 0169

        /// <summary>
        /// Takes no arguments apart from the receiver, so the managed method's result goes straight
        /// into NewString.
        /// </summary>
        static IntPtr n_ToURIReturnNotNull (IntPtr jnienv, IntPtr native__this)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ToURIReturnNotNull ());
        }
        
        /// <summary>
        /// The Java method takes no parameters and returns a String.
        /// </summary>
        [Register ("toURIReturnNotNull", "()Ljava/lang/String;", "GetToURIReturnNotNullHandler")]
        public unsafe virtual string ToURIReturnNotNull ()
        {
            // With no arguments, null is passed in place of an argument block, and there is no
            // local reference to clean up.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toURIReturnNotNull.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        static Delegate cb_toUriReturnNotNull_I;
#pragma warning disable 0169
        static Delegate GetToUriReturnNotNull_IHandler ()
        {
            if (cb_toUriReturnNotNull_I == null)
                cb_toUriReturnNotNull_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ToUriReturnNotNull_I);
            return cb_toUriReturnNotNull_I;
        }
#pragma warning restore 0169

        /// <summary>
        /// The int flags arrive by value, so no conversion or reference handling is needed before
        /// the managed call.
        /// </summary>
        static IntPtr n_ToUriReturnNotNull_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ToUriReturnNotNull (p0));
        }
        
        /// <summary>
        /// (I)Ljava/lang/String; declares one int parameter and a String return.
        /// </summary>
        [Register ("toUriReturnNotNull", "(I)Ljava/lang/String;", "GetToUriReturnNotNull_IHandler")]
        public unsafe virtual string ToUriReturnNotNull (int p0)
        {
            const string __id = "toUriReturnNotNull.(I)Ljava/lang/String;";
            // An int is a JNI primitive and goes into JniArgumentValue directly. Unlike the
            // string-key methods, there is no local reference to delete, so no try/finally is
            // needed.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        /// <summary>
        /// Member table shared by every member above. It pairs the Java class name in JNI slash
        /// form with the managed type and caches the class and method IDs looked up through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/dtm/core/safe/SafeIntent", typeof (global::Galvorio.Torrelio.Dtm.Core.Safe.SafeIntent));
    }
}
