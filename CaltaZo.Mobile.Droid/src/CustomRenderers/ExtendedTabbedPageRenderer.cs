/*
 * Customises the bottom tab bar that the Xamarin.Forms tabbed-page renderer builds on Android. It
 * sets each tab's icon from its page's binding context, sets label colour and weight, and draws a
 * background with a strip along the top edge and a short line under the selected tab.
 * OnElementChanged finds the BottomNavigationView at a fixed spot in the renderer's view tree,
 * subscribes to selection and to the page's UpdateIcons event, and applies the first icons and
 * fonts. The background needs the bar's measured size, so it is first drawn from OnLayout and then
 * redrawn on each selection. Menu item ids are used as tab positions, so every item's ItemId must
 * equal its page's index in Element.Children.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Internal;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using CaltaZo.Mobile.Controls.TabPage;
using Application = Android.App.Application;
using View = Android.Views.View;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class ExtendedTabbedPageRenderer : TabbedPageRenderer
    {
        /// <summary>
        /// Set for each new element; its UpdateIcons event triggers a refresh of every tab icon.
        /// </summary>
        private ExtendedTabbedPage? _extendedTabbedPage;
        /// <summary>
        /// Stays null when the view tree has another shape; the icon, font and background methods
        /// expect it to be set.
        /// </summary>
        private BottomNavigationView? _bottomNavigationView;
        /// <summary>
        /// Cleared by OnLayout once the selection background has been drawn the first time.
        /// </summary>
        bool _firstTime = true;
        public ExtendedTabbedPageRenderer(Context? context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null) return;
            _extendedTabbedPage = (ExtendedTabbedPage)e.NewElement;
            _extendedTabbedPage.UpdateIcons += ExtendedTabbedPageOnUpdateIcons;
            
            // Expects the base renderer's first child to be a RelativeLayout whose second child is
            // the tab bar; any other layout gives null and ends setup at the next check.
            _bottomNavigationView = (GetChildAt(0) as Android.Widget.RelativeLayout)?.GetChildAt(1) as BottomNavigationView;

            if (_bottomNavigationView == null) return;
            _bottomNavigationView.ItemSelected += BottomNavigationView_NavigationItemSelected;
           
            // Sets each tab's icon from its page; ChangeFont(0) leaves the first label bold and
            // the others normal.
            for (int i = 0; i < Element.Children.Count; i++)
            {
                var menuItem = _bottomNavigationView.Menu.GetItem(i);
                ChangeFont(0);
                UpdateSelectedItemIcon(menuItem); 
            }
            
            SetFirstTabTextToBold();
            // Clearing the tint lets the icons set above draw in their own colours.
            RemoveDefaultIconColour();
           
            if (e.OldElement != null)
            {
                _bottomNavigationView.ItemSelected -= BottomNavigationView_NavigationItemSelected;
            }
        }

        /// <summary>
        /// Searches two levels down the renderer's view tree and removes the icon tint from each
        /// BottomNavigationView it finds there.
        /// </summary>
        private void RemoveDefaultIconColour() {
            for (int i = 0; i <= ViewGroup.ChildCount - 1; i++) {
                View? child = ViewGroup.GetChildAt(i);
                if (child is ViewGroup groupView) {
                    for (int j = 0; j <= groupView.ChildCount - 1; j++) {
                        View? subChild = groupView.GetChildAt(j);
                        if (subChild is BottomNavigationView view) {
                            view.ItemIconTintList = null;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Bolds both labels of the first tab, taking child 1 of the item view as the
        /// BaselineLayout that holds them; the cast throws if that child is another kind of view.
        /// </summary>
        private void SetFirstTabTextToBold()
        {
            Typeface? boldFontType = Typeface.DefaultFromStyle(TypefaceStyle.Bold);
            
            if (((ViewGroup)_bottomNavigationView).GetChildAt(0) is not BottomNavigationMenuView bottomNavMenuView) return;

            if (bottomNavMenuView.GetChildAt(0) is not BottomNavigationItemView itemView) return;
                    
            var activeLabel = itemView.GetChildAt(1);
                        
            // text label
            var textView = (TextView)((BaselineLayout)activeLabel)?.GetChildAt(0)!;

            var secondTextView = (TextView)((BaselineLayout)activeLabel)?.GetChildAt(1)!;

            if (textView != null)
            {
                textView.SetTypeface(boldFontType, TypefaceStyle.Bold);
            }
            if (secondTextView != null)
            {
                secondTextView.SetTypeface(boldFontType, TypefaceStyle.Bold);
            }
        }
        
        /// <summary>
        /// Reapplies every tab's icon, so a page whose binding context now reports a different
        /// CurrentIcon shows the new drawable.
        /// </summary>
        private void ExtendedTabbedPageOnUpdateIcons(object? sender, EventArgs e)
        {
            for (int i = 0; i < Element.Children.Count; i++)
            {
                var menuItem = _bottomNavigationView.Menu.GetItem(i);
                UpdateSelectedItemIcon(menuItem); 
            }
        }

        /// <summary>
        /// Gives each tab's first label the fixed hex colour, then bolds both labels of the item at
        /// position index and sets the rest to normal; index 2 on a four-tab bar bolds only the
        /// third tab.
        /// </summary>
        private void ChangeFont(int index)
        {
            Typeface? boldFontType = Typeface.DefaultFromStyle(TypefaceStyle.Bold);
            Typeface? normalFontType = Typeface.DefaultFromStyle(TypefaceStyle.Normal);
            
            if (((ViewGroup)_bottomNavigationView).GetChildAt(0) is not BottomNavigationMenuView bottomNavMenuView) return;
            
            for (int i = 0; i < bottomNavMenuView.ChildCount; i++)
            {
                if (!(bottomNavMenuView.GetChildAt(i) is BottomNavigationItemView itemView))
                {
                    continue;
                }

                var activeLabel = itemView.GetChildAt(1);
                
                // text label
                var textView = (TextView)((BaselineLayout)activeLabel)?.GetChildAt(0)!;

                var secondTextView = (TextView)((BaselineLayout)activeLabel)?.GetChildAt(1)!;
                
                if (textView != null)
                {
                    textView.SetTextColor(Xamarin.Forms.Color.FromHex("#31123F").ToAndroid());
                }
                if (!(i == index))
                {
                    if (textView != null)
                    {
                        textView.SetTypeface(normalFontType, TypefaceStyle.Normal);
                    }
                    if (secondTextView != null)
                    {
                        secondTextView.SetTypeface(normalFontType, TypefaceStyle.Normal);
                    }
                }
                else
                {
                    if (textView != null)
                    {
                        textView.SetTypeface(boldFontType, TypefaceStyle.Bold);
                    }
                    if (secondTextView != null)
                    {
                        secondTextView.SetTypeface(boldFontType, TypefaceStyle.Bold);
                    }
                }
            }
        }
        
        /// <summary>
        /// It finds the menu item whose id is the selected id and draws the background under it.
        /// The flag is cleared only after the bar has been found, so earlier layouts keep trying.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            
            if (_firstTime)
            {
                if (_bottomNavigationView is not null)
                {
                    for (int i = 0; i < Element.Children.Count; i++)
                    {
                        IMenuItem? item = _bottomNavigationView.Menu.GetItem(i);
                        if (_bottomNavigationView.SelectedItemId == item?.ItemId)
                        {
                            SetupBottomNavigationView(item);
                            break;
                        }
                    }

                    _firstTime = false;
                }
            }

        }
        
        /// <summary>
        /// Draws the line under the new tab, bolds its label using its ItemId as a position, then
        /// lets the base renderer switch pages.
        /// </summary>
        private void BottomNavigationView_NavigationItemSelected(object? sender, BottomNavigationView.ItemSelectedEventArgs e)
        {
            SetupBottomNavigationView(e.Item);
            ChangeFont(e.Item.ItemId);
            OnNavigationItemSelected(e.Item);
        }
        
        /// <summary>
        /// Uses ItemId as an index into Element.Children and reads CurrentIcon when that page's
        /// binding context is an IIconChange; a null or empty name, or any other binding context,
        /// keeps the current icon.
        /// </summary>
        private void UpdateSelectedItemIcon(IMenuItem? item) {

            var iconChanged = Element.Children[item.ItemId].BindingContext as IIconChange;
            var icon = iconChanged?.CurrentIcon;

            if (string.IsNullOrEmpty(icon)) return;

            item.SetIcon(ContextCompat.GetDrawable(Context, IdFromTitle(icon, ResourceManager.DrawableClass)));
        }

        /// <summary>
        /// Drops any folder and extension, so "icons/home.png" becomes "home", and looks that name
        /// up on the given resource class.
        /// </summary>
        private static int IdFromTitle(string title, Type type)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(title);
            int id = GetId(type, name);

            return id;
        }

        /// <summary>
        /// Takes the public field with the exact name, falling back to a public property; the type
        /// is passed as the target, which static members ignore. No match, or a value that is not
        /// an int, gives 0.
        /// </summary>
        private static int GetId(Type type, string memberName)
        {
            object? val = type.GetFields()
                              .FirstOrDefault(p => p.Name == memberName)
                              ?.GetValue(type);

            val ??= type.GetProperties()
                        .FirstOrDefault(p => p.Name == memberName)
                        ?.GetValue(type);

            if (val is int intVal)
                return intVal;

            return 0;
        }
        
        /// <summary>
        /// Slot width is bar width / tab count. On a 1080 by 120 bar with four tabs and ItemId 1,
        /// the width is 270, the insets are left 280 and right 550, and a top inset of 110 puts the
        /// 6-pixel line in the bottom 10 pixels under the second tab.
        /// </summary>
        private void SetupBottomNavigationView(IMenuItem? item)
        {
            var height = (_bottomNavigationView.Height - 10);
            var width = _bottomNavigationView.Width / Element.Children.Count;
            var leftInset = item.ItemId * width;
            var rightInset = width*(Element.Children.Count - (item.ItemId + 1));
           
            var overFlapShape = new ShapeDrawable
            {
                Alpha = 255,
            };
            overFlapShape.Paint.Color = Xamarin.Forms.Color.FromHex("#93CD3F").ToAndroid();
            overFlapShape.Paint.SetStyle(Paint.Style.Fill);

            var overFlap = new LayerDrawable(new Drawable[]
            {
                overFlapShape,
            });
            
            // A bottom inset of height minus 5 keeps the filled shape to a 5-pixel strip along the
            // top edge.
            overFlap.SetLayerInset(0, 0, 0, 0,
                _bottomNavigationView.Height - 5);
            
            var bubbleShape = new GradientDrawable();
            bubbleShape.SetShape(ShapeType.Line);
            bubbleShape.SetStroke(6, Xamarin.Forms.Color.FromHex("#93CD3F").ToAndroid());

            var bubble = new LayerDrawable(new Drawable[]
            {
                bubbleShape,
            });
            bubble.SetLayerInset(0, leftInset + 10, height, rightInset + 10, 0);

            var res = new LayerDrawable(new Drawable[]
            {
                overFlap,
                bubble,
            });
            res.SetId(0, Android.Resource.Id.Background);
            res.SetId(1, Android.Resource.Id.Background);
            _bottomNavigationView.SetBackground(res);
        }
    }
}
