/*
 * Windscreen quote figures. Each is nullable and stays null when the response omits it.
 */
using System;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Windscreen;

public class WindscreenQuoteResult
{
    public decimal? BasicExcess { get; set; }
    public DateTime? OutBonusDate { get; set; }
    public decimal? OutBonusAmount { get; set; }
}
