/*
 * One FAQ entry: a key plus its question and answer text.
 */
namespace CaltaZo.Mobile.Services.Api.FAQ
{
    public class FaqInfoResult
    {
        public string Key { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }
    }
}
