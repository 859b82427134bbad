namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// One section of an OUTAccordion: a heading (with an optional sub-heading) that opens to show
    /// its text.
    /// </summary>
    public class OUTAccordionSource
    {
        public string HeaderText { get; set; }
        public string SubHeaderText { get; set; }
        public string ContentItem { get; set; }
    }
}
