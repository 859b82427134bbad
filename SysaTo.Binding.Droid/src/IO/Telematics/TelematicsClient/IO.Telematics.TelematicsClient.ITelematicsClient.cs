using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace IO.Telematics.TelematicsClient {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']"
	[Register ("io/telematics/telematicsClient/TelematicsClient", "", "IO.Telematics.TelematicsClient.ITelematicsClientInvoker")]
	public partial interface ITelematicsClient : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1AuthCodeServerGet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("v1AuthCodeServerGet", "(Ljava/lang/String;)Lio/telematics/telematicsClient/model/AuthCodeResponse;", "GetV1AuthCodeServerGet_Ljava_lang_String_Handler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.AuthCodeResponse V1AuthCodeServerGet (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1AuthCodeSocialGet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("v1AuthCodeSocialGet", "(Ljava/lang/String;Ljava/lang/String;)Lio/telematics/telematicsClient/model/AuthCodeResponse;", "GetV1AuthCodeSocialGet_Ljava_lang_String_Ljava_lang_String_Handler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.AuthCodeResponse V1AuthCodeSocialGet (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1AuthRegisterGet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("v1AuthRegisterGet", "(Ljava/lang/String;Ljava/lang/String;)Lio/telematics/telematicsClient/model/AuthLoginResponse;", "GetV1AuthRegisterGet_Ljava_lang_String_Ljava_lang_String_Handler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.AuthLoginResponse V1AuthRegisterGet (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1AuthTokenGet' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("v1AuthTokenGet", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/telematics/telematicsClient/model/AuthTokenResponse;", "GetV1AuthTokenGet_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.AuthTokenResponse V1AuthTokenGet (string p0, string p1, string p2, string p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1JourneysGet' and count(parameter)=0]"
		[Register ("v1JourneysGet", "()Lio/telematics/telematicsClient/model/JourneyMetadata;", "GetV1JourneysGetHandler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.JourneyMetadata V1JourneysGet ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1JourneysJourneyIdGet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("v1JourneysJourneyIdGet", "(Ljava/lang/String;)Lio/telematics/telematicsClient/model/Journey;", "GetV1JourneysJourneyIdGet_Ljava_lang_String_Handler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.Journey V1JourneysJourneyIdGet (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1MetricsPost' and count(parameter)=1 and parameter[1][@type='io.telematics.telematicsClient.model.Jsonstring']]"
		[Register ("v1MetricsPost", "(Lio/telematics/telematicsClient/model/Jsonstring;)Lio/telematics/telematicsClient/model/Empty;", "GetV1MetricsPost_Lio_telematics_telematicsClient_model_Jsonstring_Handler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.Empty V1MetricsPost (global::IO.Telematics.TelematicsClient.Model.Jsonstring p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1ScoreGet' and count(parameter)=0]"
		[Register ("v1ScoreGet", "()Lio/telematics/telematicsClient/model/Score;", "GetV1ScoreGetHandler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.Score V1ScoreGet ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v1SettingsGet' and count(parameter)=0]"
		[Register ("v1SettingsGet", "()V", "GetV1SettingsGetHandler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		void V1SettingsGet ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.telematicsClient']/interface[@name='TelematicsClient']/method[@name='v2SettingsGet' and count(parameter)=0]"
		[Register ("v2SettingsGet", "()Lio/telematics/telematicsClient/model/Settings;", "GetV2SettingsGetHandler:IO.Telematics.TelematicsClient.ITelematicsClientInvoker, SysaTo.Binding.Droid")]
		global::IO.Telematics.TelematicsClient.Model.Settings V2SettingsGet ();

	}
}
