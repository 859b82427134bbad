/*
 * Read-only data a dashboard card exposes: its insurance type, contact person and policy holder
 * text, and the flags that show them.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public interface ICardViewModel
    {
        InsuranceType InsuranceType { get; }
        bool ShowProductStatus { get; }
        bool ShowContactPerson { get; }
        string ContactPerson { get; }
        string PolicyHolder { get; }
        bool ShowPolicyHolder { get; }
        bool ShowContactDetailsOrPolicyHolder { get; }
    }
}
