/*
 * Checks a string property as either a 13-digit number, whose first six digits form a yyMMdd date
 * and whose last digit matches a computed check digit, or a value starting with the prefix OT, ON
 * or YP in any letter case. IsValid runs the base DataType check first and adds these checks only
 * when that passes and the value is non-null. Any failure replaces the result with an error that
 * names the member.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Validation {
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class FacilityOrIDNumberAttribute : DataTypeAttribute
	{
		public FacilityOrIDNumberAttribute() : base(DataType.Text)
		{
			ErrorMessage = "This is neither a valid RSA ID nor policy number";
		}
		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			var result = base.IsValid(value, validationContext);

			// ASSUMES the base implementation doesn't want to complain about null
			if (result == ValidationResult.Success && value != null)
			{
				string idNumber = value as string;
				bool valid = true;
				// Only ASCII letters and digits pass, and values shorter than two characters fail
				// before any substring is taken.
				if (idNumber.Length < 2 || !idNumber.All(IsLetterOrDigit))
				{
					//at least 2 numbers and OT,ON,YP or no err
					valid = false;
				}
				else
				{
					int charOne;
					// A leading non-digit goes to the prefix check and a leading digit goes to the
					// 13-digit check.
					if (!int.TryParse(idNumber.Substring(0, 1), out charOne))
					{
						// Every casing of the three prefixes is listed, so the match ignores case,
						// and characters after the prefix are not checked.
						string[] unitArray = { "OT", "ON", "YP", "Ot", "On", "Yp", "ot", "on", "yp", "oT", "oN", "yP" };
						string uPeek = idNumber.Substring(0, 2);
						if(Array.IndexOf(unitArray, uPeek) < 0)
                        {
							valid = false;
                        }
					}
					else
					{
						DateTime dt;
						int intNum;
						// The date must be a real calendar day, so 990231 fails.
						if (idNumber.Length == 13 && DateTime.TryParseExact(idNumber.Substring(0,6), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) && int.TryParse(idNumber.Substring(6), out intNum))
						{
							int checkSum = -1;
							try
							{
								int odd = 0;
								// Sums the digits at indices 0, 2 and so on up to 10.
								for (int i = 0; i < 6; i++)
								{
									odd += int.Parse(idNumber[(2 * i)].ToString());
								}
								int even1 = 0;
								for (int i = 0; i < 6; i++)
								{
									// Joins the digits at indices 1, 3 and so on up to 11 into one
									// number: 1,2,3,4,5,6 gives 123456, which doubles to 246912.
									even1 = (even1 * 10) + int.Parse(idNumber[(2 * i) + 1].ToString());
								}
								int even = even1 * 2;

								int even2 = 0;
								// Adds up the digits of the doubled value, so 246912 gives 24.
								do
								{
									even2 = even2 + even % 10;
									even = even / 10;
								}
								while (even > 0);

								even = even2 + odd;
								// If the combined sum is 37, the check digit is 10 - 7 = 3, and a
								// sum ending in 0 gives 0.
								checkSum = 10 - even % 10;
								if(checkSum == 10)
                                {
									checkSum = 0; //10 check diget = 0
                                }
							}
							catch
							{
								valid = false;
							}
							// A value of -1 means the calculation threw before setting a check
							// digit.
							if (checkSum == -1)
							{
								valid = false;
							}
							else
							{
								if (int.Parse(idNumber.ToCharArray()[12].ToString()) != checkSum)
                                {
									valid = false;
                                }
							}
						}
						else
						{
							valid = false;
						}
					}
				}
				if (!valid)
				{
					// The member name is attached so that the error binds to this property.
					result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName),
													   validationContext.MemberName != null ? new[] { validationContext.MemberName } : null);
				}
			}
			return result;
		}
		//https://docs.microsoft.com/en-us/archive/msdn-magazine/2014/april/csharp-string-validation-with-the-data-annotations-library#fig-1
		public virtual bool IsLetterOrDigit(char c)
		{
			return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z')
			  || (c >= '0' && c <= '9');
		}
	}
}
