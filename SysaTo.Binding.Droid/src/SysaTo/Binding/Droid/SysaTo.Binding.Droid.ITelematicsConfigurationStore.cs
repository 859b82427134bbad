using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationStore']"
	[Register ("io/telematics/lib/configuration/TelematicsConfigurationStore", "", "SysaTo.Binding.Droid.ITelematicsConfigurationStoreInvoker")]
	public partial interface ITelematicsConfigurationStore : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationStore']/method[@name='load' and count(parameter)=0]"
		[Register ("load", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetLoadHandler:SysaTo.Binding.Droid.ITelematicsConfigurationStoreInvoker, SysaTo.Binding.Droid")]
		ITelematicsConfiguration Load ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationStore']/method[@name='save' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.configuration.TelematicsConfiguration']]"
		[Register ("save", "(Lio/telematics/lib/configuration/TelematicsConfiguration;)V", "GetSave_Lio_telematics_lib_configuration_TelematicsConfiguration_Handler:SysaTo.Binding.Droid.ITelematicsConfigurationStoreInvoker, SysaTo.Binding.Droid")]
		void Save (global::SysaTo.Binding.Droid.ITelematicsConfiguration p0);

	}
}
