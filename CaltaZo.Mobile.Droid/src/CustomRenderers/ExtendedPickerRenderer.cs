/*
 * Replaces the default picker dialog with a NumberPicker inside an AlertDialog, and styles the
 * native field with a hint, transparent background, optional end-side arrow and the element's font
 * size. One shared click listener finds the renderer through the clicked view's parent or tag and
 * calls OnClick. OnClick marks the element focused, builds the dialog and writes the chosen index
 * back when OK is pressed. With grouping on, the dialog message shows a group name, and
 * Picker_ValueChanged updates it through the _dialog field that OnClick sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using CaltaZo.Mobile.Constants;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using View = Android.Views.View;


namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class ExtendedPickerRenderer : PickerRenderer
    {
        /// <summary>
        /// Holds the open dialog so Picker_ValueChanged can change its message; OK and Cancel set
        /// it back to null.
        /// </summary>
        private AlertDialog _dialog;
        private bool _isDisposed;

        /// <summary>
        /// Gives access to SetValueFromRenderer, which sets element properties as changes coming
        /// from the renderer.
        /// </summary>
        private IElementController ElementController => Element;
        public ExtendedPickerRenderer(Context context) : base(context)
        {

        }

        /// <summary>
        /// One stateless listener serves every picker renderer, so the renderer has to be found
        /// from the clicked view.
        /// </summary>
        internal class PickerListener : Java.Lang.Object, View.IOnClickListener
        {
            public static PickerListener Instance => s_Instance.Value;

            private static readonly Lazy<PickerListener> s_Instance = new Lazy<PickerListener>(() => { return new PickerListener(); });

            public void OnClick(View view)
            {
                // The native field's parent is tried first and its tag second; if neither is this
                // renderer type, the click does nothing.
                var formsPicker = view.Parent as ExtendedPickerRenderer ?? view.Tag as ExtendedPickerRenderer;
                formsPicker?.OnClick();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control == null || e.NewElement == null)
            {
                return;
            }

            // The cast throws if the element is a plain Picker rather than an ExtendedPicker.
            var picker = (ExtendedPicker)e.NewElement;

            Control.Hint = picker.Title;
            Control.SetSingleLine(true);
            Control.SetBackgroundColor(Color.Transparent);
            // Replaces the base click handling so taps open this renderer's dialog.
            Control.SetOnClickListener(PickerListener.Instance);

            DrawArrow(picker);
            Control.TextSize = (float)picker.FontSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_isDisposed)
            {
                _isDisposed = true;
                var picker = new NumberPicker(Context);
                picker.ValueChanged -= Picker_ValueChanged;
            }
            base.Dispose(disposing);
        }

        private void DrawArrow(ExtendedPicker view)
        {
            if (Control != null && !string.IsNullOrEmpty(view.ArrowImageSource))
            {
                Drawable img = Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(Context, view.ArrowImageSource);
                img = new ScaleDrawable(img, GravityFlags.NoGravity, 10, 10).Drawable;
                img.SetBounds(10, 10, 20, 20);
                // The arrow is placed at the end side of the field, after the text, which is the
                // left side in right-to-left layouts.
                Control.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, img, null);
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Title and selected index changes both refresh the hint and text; all other
            // properties are left to the base renderer.
            if (e.PropertyName == Picker.TitleProperty.PropertyName)
            {
                UpdatePicker();
            }

            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName)
            {
                UpdatePicker();
            }
        }

        public void UpdatePicker()
        {
            Control.Hint = Element.Title;
            string oldText = Control.Text;

            // An index of -1 means nothing is chosen, so the text is cleared and the hint shows.
            if (Element.SelectedIndex == -1 || Element.Items is null)
            {
                Control.Text = null;
            }
            else
            {
                Control.Text = Element.Items[Element.SelectedIndex];
            }

            // The element is asked to remeasure only when the text actually changed, e.g. from
            // empty to a chosen item.
            if (oldText != Control.Text)
            {
                ((IVisualElementController)Element).NativeSizeChanged();
            }
        }

        public void OnClick()
        {
            var model = Element;
            var view = (ExtendedPicker)Element;
            var picker = new NumberPicker(Context);

            // With no items the wheel keeps its default range, and the dialog still opens.
            if (model.Items != null && model.Items.Any())
            {
                // A range of 0 to Count-1 makes each wheel value an item index, e.g. 5 items give
                // 0 to 4, and the item strings are shown in place of the numbers.
                picker.MaxValue = model.Items.Count - 1;
                picker.MinValue = 0;
                picker.SetDisplayedValues(model.Items.ToArray());
                // With wrapping off the wheel stops at the first and last item, and blocking
                // descendant focus stops the wheel's text from taking focus for editing.
                picker.WrapSelectorWheel = false;
                picker.DescendantFocusability = DescendantFocusability.BlockDescendants;
                // When SelectedIndex is -1 it is below MinValue, and because wrapping is off
                // NumberPicker sets the value to 0.
                picker.Value = model.SelectedIndex;
            }

            // The handler only changes anything when grouping is on.
            picker.ValueChanged += Picker_ValueChanged;

            var linearLayout = new LinearLayout(Context) { Orientation = Orientation.Horizontal };

            linearLayout.AddView(picker);
            // The element stays marked focused while the dialog is open; Cancel, OK and dismissal
            // each clear the flag.
            ElementController.SetValueFromRenderer(VisualElement.IsFocusedProperty, true);

            var builder = new AlertDialog.Builder(Context);
            builder.SetView(linearLayout);

            // With a selected item, the message is FirstGroupName when that item's GroupId equals
            // Constant.Picker.SecondGroup and SecondGroupName otherwise. With no selection, items
            // whose GroupId equals SecondGroup are counted, and FirstGroupName is shown when that
            // count is at least SecondGroup. The casts throw unless the selected item is a
            // PickerSource and ItemsSource is an IList<PickerSource>.
            if (view.GroupingEnabled)
            {
                if (model?.ItemsSource != null)
                {
                    if (model?.ItemsSource?.Count > 0)
                    {
                        if (view?.SelectedItem != null)
                        {
                            builder.SetMessage(((PickerSource)view?.SelectedItem).GroupId == Constant.Picker.SecondGroup ? view.FirstGroupName : view.SecondGroupName);
                        }
                        else
                        {
                            var firstGroup = ((IList<PickerSource>)view.ItemsSource)
                                .Where(p => p.GroupId == Constant.Picker.SecondGroup)
                                .Select(c => c).Count();

                            builder.SetMessage(firstGroup >= Constant.Picker.SecondGroup ? view.FirstGroupName : view.SecondGroupName);
                        }
                    }
                }
            }

            // A null title becomes an empty one.
            builder.SetTitle(model.Title ?? string.Empty);

            builder.SetNegativeButton(global::Android.Resource.String.Cancel, (s, a) =>
            {
                ElementController.SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
                Control?.ClearFocus();
                _dialog = null;
            });

            builder.SetPositiveButton(global::Android.Resource.String.Ok, (s, a) =>
            {
                // The wheel value is written as the selected index both through the controller and
                // directly on the element.
                ElementController.SetValueFromRenderer(Picker.SelectedIndexProperty, picker.Value);

                if (Element != null)
                {
                    Element.SelectedIndex = picker.Value;

                    // The field text is only set when there are items and the index is not
                    // negative.
                    if (model.Items.Count > 0 && Element.SelectedIndex >= 0)
                    {
                        Control.Text = model.Items[Element.SelectedIndex];
                    }

                    ElementController.SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
                    Control?.ClearFocus();
                }

                _dialog = null;
            });

            _dialog = builder.Create();
            // Any dismissal, including back or a tap outside, clears the focus flag, even when
            // neither button was pressed.
            _dialog.DismissEvent += (sender, args) => { ElementController.SetValueFromRenderer(VisualElement.IsFocusedProperty, false); };
            _dialog.Show();
        }

        private void Picker_ValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            var view = (ExtendedPicker)Element;
            if (view.GroupingEnabled)
            {
                // e.NewVal indexes ItemsSource directly, so the wheel order must match
                // ItemsSource; GroupId 1 shows the first group name and any other value the
                // second.
                _dialog.SetMessage(((PickerSource)view.ItemsSource[e.NewVal]).GroupId == 1 ? view.FirstGroupName : view.SecondGroupName);
            }
        }
    }
}
