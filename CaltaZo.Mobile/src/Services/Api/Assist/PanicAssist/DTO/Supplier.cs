/*
 * Supplier reference with a nullable id and a name.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Supplier
    {
        public int? Id { get; set; }
        public string Name { get; set; }
    }
}
