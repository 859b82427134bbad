/*
 * Keeps an entry's text formatted as a whole number with group separators, for example "1,234" in
 * a culture that groups with commas. Typed text is parsed into the element's Value and written
 * back formatted. A Value set from code is also written back formatted. The element's
 * ShouldReactToTextChanges flag stops the rewrite from re-entering the handler.
 */
using Android.Content;
using Android.Text;
using Android.Text.Style;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System;
using System.ComponentModel;
using CaltaZo.Mobile.Droid.CustomRenderers;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
  public class FormattedNumberEntryRenderer : TransparentEntryRenderer
  {
    public FormattedNumberEntryRenderer(Context context) : base(context) { }

    protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
    {
      base.OnElementChanged(e);

      if (e.OldElement != null)
      {
        Control.AfterTextChanged -= Control_AfterTextChanged;
      }
      if (e.NewElement != null)
      {
        Control.AfterTextChanged += Control_AfterTextChanged;
      }
    }

    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // This case is handled here without calling the base, so the base renderer never sees Value
      // changes.
      if (e.PropertyName.Equals(FormattedNumberEntry.ValueProperty.PropertyName))
      {
        FormattedNumberEntry entry = (FormattedNumberEntry)Element;
        string formattedText = String.Format("{0:#,##0}", entry.Value);
        Control.Text = formattedText;

        return;
      }

      base.OnElementPropertyChanged(sender, e);
    }

    void Control_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
    {
      FormattedNumberEntry element = (FormattedNumberEntry)Element;

      if (!element.ShouldReactToTextChanges)
      {
        return;
      }

      // The flag is cleared before Control.Text is set, because that assignment raises
      // AfterTextChanged again.
      element.ShouldReactToTextChanges = false;

      int cursorPosition = Control.SelectionStart;

      // Parse and format our value.
      string text = Control.Text;
      int number = FormattedNumberEntry.Parse(text);

      element.Value = number;

      string formattedText = String.Format("{0:#,##0}", number);

      Control.Text = formattedText;

      // Moves the cursor by the number of characters the formatting added or removed. For example,
      // "1234" with the cursor at 4 becomes "1,234": the difference is -1, so the cursor goes to
      // 5. Math.Max keeps the position from going below zero.
      int charCountDifference = text.Length - formattedText.Length;

      Control.SetSelection(Math.Max(0, cursorPosition - charCountDifference));

      element.ShouldReactToTextChanges = true;
    }
  }
}
