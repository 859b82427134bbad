/*
 * Binds a Java configuration-manager interface to .NET so managed code can call it on a wrapped
 * Java object, or implement it so Java code can call back into .NET. Each member carries a
 * Register attribute holding the Java method name, its JNI signature and the handler on
 * ITelematicsConfigurationManagerInvoker that connects the two sides. Configuration is read and
 * written through one property, and LoadConfiguration returns the same ITelematicsConfiguration
 * type. UpdateConfigurationWithSettings takes the Settings model type that
 * ITelematicsClient.V2SettingsGet returns, so that result can be passed straight in.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']"
	[Register ("io/telematics/lib/configuration/TelematicsConfigurationManager", "", "SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker")]
	public partial interface ITelematicsConfigurationManager : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='getConfiguration' and count(parameter)=0]"
		ITelematicsConfiguration Configuration {
			// The getter is bound to Java's getConfiguration. Its signature
			// "()Lio/telematics/lib/configuration/TelematicsConfiguration;" takes no arguments and
			// returns the Java configuration object, which reaches .NET typed as
			// ITelematicsConfiguration. JNI finds the method by this exact name and signature
			// string, so the two must match the Java declaration.
			[Register ("getConfiguration", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetGetConfigurationHandler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")] get;
			// The setter is a separate registration bound to Java's setConfiguration. Its
			// signature "(Lio/telematics/lib/configuration/TelematicsConfiguration;)V" takes one
			// configuration argument and returns void. This Java get/set pair becomes a single C#
			// property. Because the getter and setter each have their own Register entry and
			// handler, changing either Java method means updating that entry on its own.
			[Register ("setConfiguration", "(Lio/telematics/lib/configuration/TelematicsConfiguration;)V", "GetSetConfiguration_Lio_telematics_lib_configuration_TelematicsConfiguration_Handler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='loadConfiguration' and count(parameter)=0]"
		[Register ("loadConfiguration", "()Lio/telematics/lib/configuration/TelematicsConfiguration;", "GetLoadConfigurationHandler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")]
		ITelematicsConfiguration LoadConfiguration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='noteDeregistered' and count(parameter)=0]"
		[Register ("noteDeregistered", "()V", "GetNoteDeregisteredHandler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")]
		void NoteDeregistered ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='noteIsRegistered' and count(parameter)=0]"
		[Register ("noteIsRegistered", "()V", "GetNoteIsRegisteredHandler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")]
		void NoteIsRegistered ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='toggleVisualNotificationsConfiguration' and count(parameter)=0]"
		[Register ("toggleVisualNotificationsConfiguration", "()V", "GetToggleVisualNotificationsConfigurationHandler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")]
		void ToggleVisualNotificationsConfiguration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='updateConfigurationWithSettings' and count(parameter)=1 and parameter[1][@type='io.telematics.telematicsClient.model.Settings']]"
		[Register ("updateConfigurationWithSettings", "(Lio/telematics/telematicsClient/model/Settings;)V", "GetUpdateConfigurationWithSettings_Lio_telematics_telematicsClient_model_Settings_Handler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")]
		void UpdateConfigurationWithSettings (global::IO.Telematics.TelematicsClient.Model.Settings p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib.configuration']/interface[@name='TelematicsConfigurationManager']/method[@name='updateRecordingNotificationConfiguration' and count(parameter)=1 and parameter[1][@type='io.telematics.lib.configuration.NotificationConfiguration']]"
		[Register ("updateRecordingNotificationConfiguration", "(Lio/telematics/lib/configuration/NotificationConfiguration;)V", "GetUpdateRecordingNotificationConfiguration_Lio_telematics_lib_configuration_NotificationConfiguration_Handler:SysaTo.Binding.Droid.ITelematicsConfigurationManagerInvoker, SysaTo.Binding.Droid")]
		void UpdateRecordingNotificationConfiguration (global::SysaTo.Binding.Droid.NotificationConfiguration p0);

	}
}
