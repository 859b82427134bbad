/*
 * Groups categories under a display name and a short name, forming one section of a grouped list.
 */
using System.Collections.ObjectModel;
using CaltaZo.Mobile.Services.Api.OOTH;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    public class GroupedCategoryModel : ObservableCollection<CategoryInformation>
    {
        public string CategoryName { get; set; }
        public string CategoryShortName { get; set; }
    }
}
