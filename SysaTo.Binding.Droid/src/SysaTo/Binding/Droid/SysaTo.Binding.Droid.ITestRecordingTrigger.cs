using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.lib']/interface[@name='TestRecordingTrigger']"
	[Register ("io/telematics/lib/TestRecordingTrigger", "", "SysaTo.Binding.Droid.ITestRecordingTriggerInvoker")]
	public partial interface ITestRecordingTrigger : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib']/interface[@name='TestRecordingTrigger']/method[@name='startRecording' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("startRecording", "(I)V", "GetStartRecording_IHandler:SysaTo.Binding.Droid.ITestRecordingTriggerInvoker, SysaTo.Binding.Droid")]
		void StartRecording (int p0);

	}
}
