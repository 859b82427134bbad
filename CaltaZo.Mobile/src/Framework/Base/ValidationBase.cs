using Prism.Mvvm;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace CaltaZo.Mobile.Framework.Base
{
    /// <summary>
    /// Prism's BindableBase with DataAnnotations validation of this object's public properties. The
    /// first failing rule of each property goes into Errors under the property's name.
    /// </summary>
    public class ValidationBase : BindableBase
    {
        public Validator Errors { get; } = new Validator();

        /// <summary>
        /// Checks every public property that carries a validation attribute and returns true when
        /// none fails; each property's error is set or cleared.
        /// </summary>
        public bool ValidateProperties()
        {
            var isValid = true;

            foreach (var property in GetValidatedProperties())
            {
                isValid &= ValidateProperty(property);
            }

            return isValid;
        }

        public bool ValidateProperty(string propertyName)
        {
            var property = GetValidatedProperties().FirstOrDefault(x => x.Name == propertyName);

            // A property without validation attributes has nothing to fail.
            if (property == null)
            {
                ClearPropertyError(propertyName);
                return true;
            }

            return ValidateProperty(property);
        }

        public virtual bool Validate()
        {
            return ValidateProperties();
        }

        public void SetPropertyError(string propertyName, string errorMessage)
        {
            Errors.SetPropertyError(propertyName, errorMessage);
        }

        public void ClearPropertyError(string propertyName)
        {
            Errors.ClearPropertyError(propertyName);
        }

        private bool ValidateProperty(PropertyInfo property)
        {
            var results = new List<ValidationResult>();
            var context = new ValidationContext(this) { MemberName = property.Name };

            var isValid = System.ComponentModel.DataAnnotations.Validator.TryValidateProperty(property.GetValue(this), context, results);

            if (isValid)
            {
                ClearPropertyError(property.Name);
            }
            else
            {
                SetPropertyError(property.Name, results[0].ErrorMessage);
            }

            return isValid;
        }

        private IEnumerable<PropertyInfo> GetValidatedProperties()
        {
            return GetType().GetRuntimeProperties()
                .Where(x => x.GetMethod != null && x.GetMethod.IsPublic && !x.GetMethod.IsStatic
                            && x.GetIndexParameters().Length == 0
                            && x.GetCustomAttributes<ValidationAttribute>(true).Any());
        }
    }
}
