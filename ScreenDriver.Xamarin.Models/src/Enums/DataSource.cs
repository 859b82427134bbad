/*
 * Sources a control can take values from, held by ControlDefinition.DataSource and numbered from
 * one.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
	public enum DataSource
	{
		UserMobileNumber=1,
		UserMobilePrefix,
		RiskBuildingRisks,
		MobileCountryCodes,
		UserEmailAddress,
		WindscreenPolicyVehicles,
		WindscreenDamageTypes,
		WindscreenDamageCauses,
		Localstorage
	}
}
