using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Validation;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // The ID and policy number rules that log-in and sign-up check before any call is made.
    public class ValidationRuleTests
    {
        private class Applicant
        {
            [IDNumber]
            public string IdNumber { get; set; }
        }

        private static bool IsValid(string idNumber)
        {
            var applicant = new Applicant { IdNumber = idNumber };
            return Validator.TryValidateObject(applicant, new ValidationContext(applicant), new List<ValidationResult>(), true);
        }

        [Theory]
        [InlineData("8001015009087", true)]   // check digit worked out as the attribute's comment shows
        [InlineData("8001015009088", false)]  // wrong check digit
        [InlineData("8013015009087", false)]  // month 13 is no date
        [InlineData("800101500908", false)]   // twelve digits
        [InlineData("80010150090a7", false)]  // not all digits
        public void RsaIdNumberRule(string idNumber, bool valid)
        {
            Assert.Equal(valid, IsValid(idNumber));
        }

        [Fact]
        public void PolicyNumberSplitsIntoPolicyAndRiskKeyAndRejectsOtherShapes()
        {
            Assert.Equal(("OT123", "4"), PolicyNumberHelper.SplitPolicyNumberAndRiskKey("OT123/4"));
            Assert.ThrowsAny<System.ArgumentException>(() => PolicyNumberHelper.SplitPolicyNumberAndRiskKey("XX123/4"));
        }
    }
}
