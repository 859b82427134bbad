/*
 * One vehicle make from the makes lookup, with its years, order and popular flag.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class VehicleMakes
    {
        /// <summary>
        /// A HashSet, so duplicate years collapse to one.
        /// </summary>
        public HashSet<int> Years { get; set; }
        public int Order { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public bool Popular { get; set; }
    }
}
