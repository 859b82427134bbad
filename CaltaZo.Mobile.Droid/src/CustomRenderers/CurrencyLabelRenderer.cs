/*
 * Renders a numeric label so that the decimal separator and the digits after it appear smaller and
 * raised, as in a price. The styling is reapplied when an element is attached, and when its text,
 * font family, font size or text colour changes.
 */
using Android.Content;
using Android.Text;
using Android.Text.Style;
using System;
using System.ComponentModel;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
	public class CurrencyLabelRenderer : LabelRenderer
	{
		public CurrencyLabelRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);

			if (e.NewElement != null)
			{
				UpdateText();
			}
		}
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The base runs first, so the formatted text replaces the plain text that the base
			// renderer writes.
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Label.TextProperty.PropertyName ||
				e.PropertyName == Label.FontFamilyProperty.PropertyName ||
				e.PropertyName == Label.FontSizeProperty.PropertyName ||
				e.PropertyName == Label.TextColorProperty.PropertyName)
			{
				UpdateText();
			}
		}

		/// <summary>
		/// Looks up the current culture's decimal separator with an ordinal search. For "12.99"
		/// with a "." separator, both spans cover ".99" (index 2 to 5). If the separator is
		/// missing, is the first character or is the last character, the control's text is left as
		/// the base set it.
		/// </summary>
		void UpdateText()
		{
			var text = Element?.Text;
			if (text != null && Control != null)
			{
				var formatInfo = NumberFormatInfo.CurrentInfo;
				var startPos = text.IndexOf(formatInfo.NumberDecimalSeparator, StringComparison.Ordinal);
				if (startPos > 0 && startPos < text.Length - 1)
				{
					var formattedText = new SpannableStringBuilder(text);
					formattedText.SetSpan(
						new RelativeSizeSpan(0.62f),
						startPos,
						text.Length,
						SpanTypes.Composing);
					formattedText.SetSpan(
						new SuperscriptSpan(),
						startPos,
						text.Length,
						SpanTypes.Composing);
					Control.TextFormatted = formattedText;
				}
			}
		}
	}
}
