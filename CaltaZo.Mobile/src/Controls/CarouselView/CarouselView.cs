/*
 * Horizontal scroll view that builds one child per ItemsSource item from ItemTemplate inside a
 * horizontal stack, then snaps between those children. Each layout pass records every child's
 * starting scroll offset in _vectors and sets side margins on the stack. On iOS a pan gesture
 * starts a snap in the swipe direction. On other platforms, Scrolled events record the direction
 * and a polling timer snaps once scrolling has lasted long enough. A snap moves _snappedIndex by
 * one, scrolls to that child's offset, then raises Snapped and runs ItemSnappedCommand with the
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using CaltaZo.Mobile.Effects;

namespace CaltaZo.Mobile.Controls.CarouselView
{
    public class SnappedEventArgs : EventArgs
    {
        public object SnappedItem { get; }

        public int SnappedIndex { get; }

        public SnappedEventArgs(int index, object item)
        {
            SnappedIndex = index;
            SnappedItem = item;
        }
    }

    /// <summary>
    /// Holds one child's position in the stack and the horizontal offset where that child starts,
    /// rebuilt in LayoutChildren.
    /// </summary>
    public class CarouselViewVector
    {
        private int _index;
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
        public double ScrollPosition { get; set; }
    }

    public class CarouselView : ScrollView
    {
        private enum Direction
        {
            Left,
            Right,
        }

        /// <summary>
        /// True while a programmatic scroll is awaited, so scroll events it raises are not taken as
        /// user movement.
        /// </summary>
        private bool _isSnapping;
        private bool _isScrolling;
        private int _snappedIndex;
        private int _lastGestureId;
        /// <summary>
        /// Counts timer ticks seen during user scrolling; reset when a snap is queued.
        /// </summary>
        private int _scrollingCount;
        /// <summary>
        /// ScrollX at the last timer tick, the baseline OnScrolled measures direction against.
        /// </summary>
        private double _lastScrollPosition;
        private Direction _lastDirection;
        private readonly List<CarouselViewVector> _vectors;
        private Timer _scrollTimer;

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            propertyName: "ItemsSource",
            returnType: typeof(IEnumerable),
            declaringType: typeof(CarouselView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, value, newValue) =>
            {
                var source = (CarouselView)bindable;
                source.ItemsSourcePropertyChanged(value, newValue);
            });

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            propertyName: "ItemTemplate",
            returnType: typeof(DataTemplate),
            declaringType: typeof(CarouselView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: ValidateItemTemplate);

        public static readonly BindableProperty ItemSnappedCommandProperty = BindableProperty.Create(
            propertyName: "ItemSnappedCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(CarouselView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay);

        public event EventHandler<SnappedEventArgs> Snapped;

        public ICommand ItemSnappedCommand
        {
            get
            {
                return (ICommand)GetValue(ItemSnappedCommandProperty);
            }
            set
            {
                SetValue(ItemSnappedCommandProperty, value);
            }
        }

        /// <summary>
        /// The getter casts to IList because SnapToNextIndex looks up the snapped item by index.
        /// </summary>
        public IList ItemsSource
        {
            get
            {
                return (IList)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ItemTemplateProperty);
            }
            set
            {
                SetValue(ItemTemplateProperty, value);
            }
        }

        public CarouselView()
        {
            _vectors = new List<CarouselViewVector>();

            Orientation = ScrollOrientation.Horizontal;

            // This spacing of 20 feeds the item width, the offsets and the minimum margin.
            var stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Spacing = 20,
            };

            Content = stack;

            // iOS snaps from pan gestures; other platforms infer swipes from Scrolled events and
            // the timer.
            if (Device.RuntimePlatform == "iOS")
            {
                var pan = new PanGestureRecognizer();
                pan.PanUpdated += PanOnPanUpdated;
                Content.GestureRecognizers.Add(pan);
                Effects.Add(new CarouselViewEffect());
            }
            else
            {
                Scrolled += OnScrolled;
                var mre = new AutoResetEvent(false);
                // First tick after 500 ms, then every 250 ms on a pool thread, which is why the
                // callback marshals the snap to the main thread.
                _scrollTimer = new Timer(CheckScrollCallback, mre, 500, 250);
            }

            _isSnapping = false;
            _isScrolling = false;

        }

        private void OnScrolled(object sender, ScrolledEventArgs e)
        {
            if (!_isSnapping)
            {
                // Example: baseline 100 and ScrollX 140 gives change 40, so Right; a zero change
                // counts as Left.
                var change = ScrollX - _lastScrollPosition;
                _lastDirection = change > 0 ? Direction.Right : Direction.Left;
                _isScrolling = true;
            }
        }

        private void CheckScrollCallback(object state)
        {
            // Only ticks during user scrolling count; ticks during a snap leave the count
            // unchanged.
            _scrollingCount += (_isScrolling && !_isSnapping) ? 1 : 0;

            // The count passes 2 on the third counted tick, so a snap follows about 750 ms after
            // scrolling began, whether or not the user has stopped.
            if (_isScrolling && _scrollingCount > 2)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    _isScrolling = false;
                    _scrollingCount = 0;
                    await SnapToNextIndex(_lastDirection);
                });
            }
            
            // Updated on every tick so the next Scrolled event compares against the most recent
            // position.
            _lastScrollPosition = ScrollX;
        }

        private void PanOnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            // Acts on the first Running update of a gesture whose id differs from the last one
            // that started a snap, giving one snap per swipe.
            if (e.StatusType == GestureStatus.Running && e.GestureId != _lastGestureId)
            {
                // A positive TotalX means the finger moved right, which reveals earlier items, so
                // the direction is Left.
                _lastDirection = e.TotalX > 0 ? Direction.Left : Direction.Right;
                if(!_isSnapping)
                {
                    // Not awaited; the gesture id is stored only when a snap starts, so a gesture
                    // that began during a snap can still trigger on a later update.
                    SnapToNextIndex(_lastDirection).ConfigureAwait(false);
                    _lastGestureId = e.GestureId;
                }
            }
        }


        private async Task SnapToNextIndex(Direction direction)
        {
            // On Android, if the view already rests at the last offset or at 0, only the index is
            // synced; there is no scroll or event. Last() requires at least one laid-out child.
            if (Device.RuntimePlatform == "Android")
            {
                if (ScrollX == _vectors.Last().ScrollPosition)
                {
                    _snappedIndex = _vectors.Count - 1;
                    return;
                }
                else if (ScrollX == 0.0)
                {
                    _snappedIndex = 0;
                    return;
                }
            }

            // The index moves by one and stays between 0 and Count - 1; at either end the method
            // returns without scrolling or raising events.
            if (direction == Direction.Left && _snappedIndex > 0)
            {
                _snappedIndex -= 1;
            }
            else if (direction == Direction.Right && _snappedIndex < _vectors.Count - 1)
            {
                _snappedIndex += 1;
            }
            else
                return;

            await ScrollToAsync(_vectors[_snappedIndex].ScrollPosition, ScrollY);

            // The item is read by the same index used for _vectors, so it matches the child only
            // when every item produced a child.
            var item = ItemsSource[_snappedIndex];

            Snapped?.Invoke(this, new SnappedEventArgs(_snappedIndex, item));
            ItemSnappedCommand?.Execute(item);
        }

        private async Task ScrollToAsync(double scrollX, double scrollY, bool animated = true)
        {
            // Setting the flag around the awaited base scroll keeps OnScrolled and the timer from
            // counting this movement as a user swipe.
            _isSnapping = true;
            await base.ScrollToAsync(scrollX, scrollY, animated);
            _isSnapping = false;
        }

        /// <summary>
        /// For a bindable that is not a ListView, every value passes; for a ListView, a value
        /// passes only when that ListView's ItemTemplate is a DataTemplateSelector.
        /// </summary>
        private static bool ValidateItemTemplate(BindableObject b, object v)
        {
            if (!(b is ListView lv))
            {
                return true;
            }
            return lv.ItemTemplate is DataTemplateSelector;
        }

        private void ItemsSourcePropertyChanged(object oldvalue, object newvalue)
        {
            // A rebuild needs both values; setting ItemTemplate alone has no change handler, so
            // its effect shows on the next ItemsSource or Width change.
            if (ItemTemplate == null || ItemsSource == null)
                return;
            else
                ProcessItemsSourcePropertyChanged();
        }

        private void ProcessItemsSourcePropertyChanged()
        {
            var width = Width;
            var stack = Content as StackLayout;
            if (stack != null)
            {
                stack.Children.Clear();
                foreach (var item in ItemsSource)
                {
                    View view;
                    if (ItemTemplate is DataTemplateSelector)
                    {
                        // The selector chooses a template per item and gets a null container.
                        view = ((DataTemplateSelector)ItemTemplate).SelectTemplate(item, null).CreateContent() as View;
                    }
                    else
                    {
                        view = ItemTemplate.CreateContent() as View;
                    }
                    // Items whose template content is not a View get no child.
                    if (view != null)
                    {
                        view.BindingContext = item;
                        // Example: Width 400 gives 400 * 0.8 - 20 / 2 = 310.
                        view.WidthRequest = ((width * 0.8 - stack.Spacing/2));
                        stack.Children.Add(view);
                    }
                }
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Rebuilding on width changes keeps item widths proportional to the control.
            if (propertyName == "Width")
            {
                ItemsSourcePropertyChanged(null, null);
            }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            var stack = Content as StackLayout;
            if (stack != null)
            {
                _vectors.Clear();

                var totalWidth = width;
                var runningWidth = 0.00;

                var margin = 0.00;

                foreach (var c in Content.LogicalChildren)
                {
                    var child = c as View;
                    if (child != null)
                    {
                        // Each offset is the sum of the earlier children's widths plus spacing.
                        // Children 310 wide with spacing 20 give offsets 0, 330 and 660.
                        _vectors.Add(new CarouselViewVector
                        {
                            Index = _vectors.Count,
                            ScrollPosition = runningWidth
                        });
                        runningWidth += (child.Width + stack.Spacing);
                        // This is taken from the last child: width 400 and child 310 give (400 -
                        // 310) / 2 = 45, which centres a snapped child.
                        margin = (totalWidth - child.Width) / 2;
                    }
                }

                // The margin never drops below the spacing, 20.
                if (margin < stack.Spacing)
                {
                    margin = stack.Spacing;
                }

                stack.Margin = new Thickness(margin, 10, margin, 10);
            }
        }
    }
}
