/*
 * Exposes a Java battery-level interface to .NET as one read-only double property, so managed code
 * can read it from a wrapped Java object or implement it for Java callers.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;

namespace SysaTo.Binding.Droid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.telematics.lib']/interface[@name='TelematicsBatteryMonitor']"
	[Register ("io/telematics/lib/TelematicsBatteryMonitor", "", "SysaTo.Binding.Droid.ITelematicsBatteryMonitorInvoker")]
	public partial interface ITelematicsBatteryMonitor : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telematics.lib']/interface[@name='TelematicsBatteryMonitor']/method[@name='getCurrentBatteryLevel' and count(parameter)=0]"
		double CurrentBatteryLevel {
			// The getter is bound to Java's getCurrentBatteryLevel, whose JNI signature "()D"
			// means no arguments and a double result.
			[Register ("getCurrentBatteryLevel", "()D", "GetGetCurrentBatteryLevelHandler:SysaTo.Binding.Droid.ITelematicsBatteryMonitorInvoker, SysaTo.Binding.Droid")] get;
		}

	}
}
