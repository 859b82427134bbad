namespace CaltaZo.Mobile.RefitInternalGenerated
{
	///<summary>
	/// Using this attribute (which if needed will have to be re-added by partial class) will decorate the declared field
	/// in such a way
	/// that the linker will not touch it and remove it. This is currently useful for Android only, but cannot
	/// tell at this point.
	///</summary>
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
	[global::System.AttributeUsageAttribute (global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
	internal sealed class PreserveAttribute : global::System.Attribute {
		/// <summary>
		/// Has no effect alone; it is read only if a tool looks for an attribute with this name and
		/// these fields.
		/// </summary>
		public bool AllMembers;
		public bool Conditional;
	}
}
