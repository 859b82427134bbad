/*
 * Names each kind of control a step can hold; ControlDefinition.Type carries one of these values.
 */
namespace ScreenDriver.Xamarin.Models.Enums
{
    public enum ControlType
    {
        /// <summary>
        /// Members count up from one in declared order, so an unset zero names no control and
        /// inserting a member renumbers every later one.
        /// </summary>
        TextBlock = 1,
        TextInput,
        Entry,
        Option,
        GroupedOptions,
        ContactCard,
        PhoneNumberInput,
        SummaryCard,
        EmbeddedView,
        MultipleButton,
        AddContact,
        PaymentView,
        DateTime,
        JumboLabel,
        SubHeading,
        IntroCard,
        Search,
        NumberedList,
        BarcodeScanner,
        SectionHeading,
        SubText,
        FileUpload,
        RepeaterControl,
        Dropdown,
        RadioGroup,
        SelectInsuranceCover,
        PrimaryButton

    }    
}
