/*
 * Lets the runtime map Java class names in four io/telematics/lib packages to managed types in
 * SysaTo.Binding.Droid. RegisterPackages gives TypeManager four package prefixes and four
 * converters, paired by their position in the two arrays. On its first call, each converter builds
 * its package's table of "javaName:managedName" strings and keeps it in a static field. It then
 * passes that table to Lookup, which asks TypeManager for the managed name and resolves it with
 * Type.GetType. No table is built until that package's converter is first called.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// All members are static, so a table, once built, lives for the whole process.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Null until lookup_io_telematics_lib_package first runs; after that it holds that
		/// package's mapping strings.
		/// </summary>
		static string[]? package_io_telematics_lib_mappings;

		/// <summary>
		/// Same role as the field above, here and in the next two fields, for the configuration,
		/// entity and exceptionHandling converters in turn.
		/// </summary>
		static string[]? package_io_telematics_lib_configuration_mappings;

		static string[]? package_io_telematics_lib_entity_mappings;

		static string[]? package_io_telematics_lib_exceptionHandling_mappings;

		/// <summary>
		/// The prefix array and the converter array must stay in the same order. Adding a package
		/// means adding a prefix here, a converter at the same index, and a mapping field with its
		/// converter method.
		/// </summary>
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new[] { "io/telematics/lib", "io/telematics/lib/configuration", "io/telematics/lib/entity", "io/telematics/lib/exceptionHandling" }, new Converter<string, Type>[] { new Converter<string, Type> (lookup_io_telematics_lib_package), new Converter<string, Type> (lookup_io_telematics_lib_configuration_package), new Converter<string, Type> (lookup_io_telematics_lib_entity_package), new Converter<string, Type> (lookup_io_telematics_lib_exceptionHandling_package) });
		}

		/// <summary>
		/// Shared by all four converters: turns a package table plus a Java name into a managed
		/// Type, or null.
		/// </summary>
		static Type? Lookup (string[]? mappings, string javaType)
		{
			var type  = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping for the name, so return null at once without calling Type.GetType.
			if (type is null) {
				return null;
			}
			// The mapped string is a managed type name; Type.GetType returns null when it cannot
			// find that type, so a listed but unloadable type also yields null.
			return Type.GetType (type);
		}

		static global::System.Type? lookup_io_telematics_lib_package (string klass)
		{
			if (package_io_telematics_lib_mappings == null) {
				// Each entry is the Java name with slashes, a colon, then the managed full name.
				// The entries sit in ordinal order of the Java name.
				package_io_telematics_lib_mappings = new string[] {
					"io/telematics/lib/BuildConfig:SysaTo.Binding.Droid.BuildConfig",
					"io/telematics/lib/DefaultTelematicsBatteryMonitor:SysaTo.Binding.Droid.DefaultTelematicsBatteryMonitor",
					"io/telematics/lib/TelematicsServiceManager:SysaTo.Binding.Droid.TelematicsServiceManager",
					"io/telematics/lib/TelematicsStatusType:SysaTo.Binding.Droid.TelematicsStatusType",
				};
			}
			return Lookup (package_io_telematics_lib_mappings, klass);
		}

		static global::System.Type? lookup_io_telematics_lib_configuration_package (string klass)
		{
			if (package_io_telematics_lib_configuration_mappings == null) {
				// Nested Java classes use $ in the Java half, as in
				// NotificationConfiguration$Builder, and / in the managed half.
				package_io_telematics_lib_configuration_mappings = new string[] {
					"io/telematics/lib/configuration/DefaultTelematicsConfiguration:SysaTo.Binding.Droid.DefaultTelematicsConfiguration",
					"io/telematics/lib/configuration/DefaultTelematicsConfigurationManager:SysaTo.Binding.Droid.DefaultTelematicsConfigurationManager",
					"io/telematics/lib/configuration/NotificationCloseButtonReceiver:SysaTo.Binding.Droid.NotificationCloseButtonReceiver",
					"io/telematics/lib/configuration/NotificationConfiguration:SysaTo.Binding.Droid.NotificationConfiguration",
					"io/telematics/lib/configuration/NotificationConfiguration$Builder:SysaTo.Binding.Droid.NotificationConfiguration/Builder",
					"io/telematics/lib/configuration/NotificationIsPassengerButtonReceiver:SysaTo.Binding.Droid.NotificationIsPassengerButtonReceiver",
					"io/telematics/lib/configuration/TelematicsConfigurationManagerFactory:SysaTo.Binding.Droid.TelematicsConfigurationManagerFactory",
					"io/telematics/lib/configuration/TelematicsConfigurationStringReader:SysaTo.Binding.Droid.TelematicsConfigurationStringReader",
					"io/telematics/lib/configuration/TelematicsLoginResponse:SysaTo.Binding.Droid.TelematicsLoginResponse",
					"io/telematics/lib/configuration/TelematicsSetting:SysaTo.Binding.Droid.TelematicsSetting",
				};
			}
			return Lookup (package_io_telematics_lib_configuration_mappings, klass);
		}

		static global::System.Type? lookup_io_telematics_lib_entity_package (string klass)
		{
			if (package_io_telematics_lib_entity_mappings == null) {
				// The same ordinal order holds here: DrivingScoreType comes before
				// DrivingScorecard because uppercase T sorts before lowercase c.
				package_io_telematics_lib_entity_mappings = new string[] {
					"io/telematics/lib/entity/BatteryLevelSample:SysaTo.Binding.Droid.BatteryLevelSample",
					"io/telematics/lib/entity/BatteryStateSample:SysaTo.Binding.Droid.BatteryStateSample",
					"io/telematics/lib/entity/DrivingScore:SysaTo.Binding.Droid.DrivingScore",
					"io/telematics/lib/entity/DrivingScoreType:SysaTo.Binding.Droid.DrivingScoreType",
					"io/telematics/lib/entity/DrivingScorecard:SysaTo.Binding.Droid.DrivingScorecard",
					"io/telematics/lib/entity/HeadingSample:SysaTo.Binding.Droid.HeadingSample",
					"io/telematics/lib/entity/Journey:SysaTo.Binding.Droid.Journey",
					"io/telematics/lib/entity/JourneySummary:SysaTo.Binding.Droid.JourneySummary",
					"io/telematics/lib/entity/JourneySummarySorter:SysaTo.Binding.Droid.JourneySummarySorter",
					"io/telematics/lib/entity/LocationSample:SysaTo.Binding.Droid.LocationSample",
					"io/telematics/lib/entity/MotionSample:SysaTo.Binding.Droid.MotionSample",
					"io/telematics/lib/entity/MotionSample$MotionSampleBuilder:SysaTo.Binding.Droid.MotionSample/MotionSampleBuilder",
					"io/telematics/lib/entity/Sample:SysaTo.Binding.Droid.Sample",
					"io/telematics/lib/entity/SamplePost:SysaTo.Binding.Droid.SamplePost",
					"io/telematics/lib/entity/SampleType:SysaTo.Binding.Droid.SampleType",
					"io/telematics/lib/entity/SensorReading:SysaTo.Binding.Droid.SensorReading",
					"io/telematics/lib/entity/TelematicsEventSample:SysaTo.Binding.Droid.TelematicsEventSample",
					"io/telematics/lib/entity/TelematicsPost:SysaTo.Binding.Droid.TelematicsPost",
					"io/telematics/lib/entity/TelematicsPostHeading:SysaTo.Binding.Droid.TelematicsPostHeading",
					"io/telematics/lib/entity/TelematicsPostHeading$Builder:SysaTo.Binding.Droid.TelematicsPostHeading/Builder",
				};
			}
			// Example: if TypeManager maps a Java name to "SysaTo.Binding.Droid.Journey", Lookup
			// returns the Type loaded by that name. An unlisted name returns null.
			return Lookup (package_io_telematics_lib_entity_mappings, klass);
		}

		static global::System.Type? lookup_io_telematics_lib_exceptionHandling_package (string klass)
		{
			if (package_io_telematics_lib_exceptionHandling_mappings == null) {
				// Every managed name in this table is in the SysaTo.Binding.Droid namespace, with
				// no segment carried over from the Java package path.
				package_io_telematics_lib_exceptionHandling_mappings = new string[] {
					"io/telematics/lib/exceptionHandling/GeofenceCreationException:SysaTo.Binding.Droid.GeofenceCreationException",
					"io/telematics/lib/exceptionHandling/InvalidSignatureException:SysaTo.Binding.Droid.InvalidSignatureException",
					"io/telematics/lib/exceptionHandling/InvalidTelematicsConfigurationStringException:SysaTo.Binding.Droid.InvalidTelematicsConfigurationStringException",
					"io/telematics/lib/exceptionHandling/InvalidTelematicsStateException:SysaTo.Binding.Droid.InvalidTelematicsStateException",
					"io/telematics/lib/exceptionHandling/TelematicsDeviceRegistrationException:SysaTo.Binding.Droid.TelematicsDeviceRegistrationException",
					"io/telematics/lib/exceptionHandling/TelematicsException:SysaTo.Binding.Droid.TelematicsException",
					"io/telematics/lib/exceptionHandling/TelematicsExceptionMessage:SysaTo.Binding.Droid.TelematicsExceptionMessage",
					"io/telematics/lib/exceptionHandling/TelematicsUnsupportedVersionException:SysaTo.Binding.Droid.TelematicsUnsupportedVersionException",
				};
			}
			return Lookup (package_io_telematics_lib_exceptionHandling_mappings, klass);
		}
	}
}
