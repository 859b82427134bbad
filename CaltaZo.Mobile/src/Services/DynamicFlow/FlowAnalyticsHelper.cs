/*
 * Builds flat dictionaries of analytics properties for a dynamic flow step from the flow's model.
 * GetModelKeysForAnalytics records the option keys chosen in the step's selection controls.
 * GetAnalyticsEventData combines configured static values with values read from the model. Both
 * seed the result with the flow name, and GetKeyForAnalytics reduces stored selection values to
 * comma-separated key strings.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Controls;
using ScreenDriver.Xamarin.Models.Enums;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public static class FlowAnalyticsHelper
    {
        public static Dictionary<string, object> GetModelKeysForAnalytics(string flowName,
            ObservableDictionary<string, object> model, List<ControlDefinition> controls)
        {
            var results = new Dictionary<string, object> {{"flowname", flowName}};
            // A null control list yields a dictionary holding only the flow name. Controls that
            // share a ModelPath overwrite each other, so the last one wins.
            controls?.ForEach( control =>
            {
                if (control.ModelPath != null)
                {
                    // Only dropdowns, radio groups and insurance cover selectors are reported.
                    // Every other control type is skipped even when it has a model path.
                    if (control.Type == ControlType.Dropdown || control.Type == ControlType.RadioGroup ||
                        control.Type == ControlType.SelectInsuranceCover)
                    {
                        // An absent model value still adds the path to the result, with null as
                        // its value.
                        results[control.ModelPath] = model.KeyExistsWithValue(control.ModelPath)
                            ? GetKeyForAnalytics(model[control.ModelPath])
                            : null;
                    }
                }
            });

            return results;
        }

        public static Dictionary<string, object> GetAnalyticsEventData(
            List<AnalyticsEventData> eventData, ObservableDictionary<string, object> model, string flowName,
            string stepName)
        {
            var result = new Dictionary<string, object>()
                {{"flowname", flowName}, {"stepname", stepName}};

            if(eventData != null && eventData.Any())
            {
                foreach (var data in eventData)
                {
                    // An entry with a model path reads from the model; an entry without one uses
                    // its configured PropertyValue as is.
                    if (!string.IsNullOrEmpty(data.PropertyModelPath))
                    {
                        // Model-backed properties are copied as stored, without the key conversion
                        // that GetKeyForAnalytics applies. An absent value becomes null rather
                        // than dropping the property.
                        result[data.PropertyName] = model.KeyExistsWithValue(data.PropertyModelPath)
                            ? model[data.PropertyModelPath]
                            : null;
                    }
                    else
                    {
                        result[data.PropertyName] = data.PropertyValue;
                    }
                }
            }

            return result;
        }

        private static string GetKeyForAnalytics(object value)
        {
            if (value is ControlOption controlOptionValue)
            {
                return controlOptionValue.Key;
            }

            // Multi-select values are flattened to their keys, so options keyed "a" and "b" give
            // "a,b".
            if (value is List<ControlOption> controlOptionListValue)
            {
                return string.Join(",", controlOptionListValue.Select(x => x.Key));
            }

            if (value is JArray)
            {
                // A JArray is turned back into JSON text and deserialized into ControlOption
                // objects, so it can be flattened the same way as a typed list.
                var list = JsonConvert.DeserializeObject<List<ControlOption>>(value.ToString());
                return string.Join(",", list.Select(x => x.Key));
            }

            // Any other value falls back to its string form.
            return value.ToString();
        }
    }
}
