using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.lib']/interface[@name='TelematicsCompletionHandler']"
	[Register ("io/telematics/lib/TelematicsCompletionHandler", "", "SysaTo.Binding.Droid.ITelematicsCompletionHandlerInvoker")]
	[global::Java.Interop.JavaTypeParameters(new string [] {"T"})]
	public partial interface ITelematicsCompletionHandler : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib']/interface[@name='TelematicsCompletionHandler']/method[@name='onComplete' and count(parameter)=2 and parameter[1][@type='java.lang.Exception'] and parameter[2][@type='T']]"
		[Register ("onComplete", "(Ljava/lang/Exception;Ljava/lang/Object;)V", "GetOnComplete_Ljava_lang_Exception_Ljava_lang_Object_Handler:SysaTo.Binding.Droid.ITelematicsCompletionHandlerInvoker, SysaTo.Binding.Droid")]
		void OnComplete (global::Java.Lang.Exception p0, global::Java.Lang.Object p1);

	}
}
