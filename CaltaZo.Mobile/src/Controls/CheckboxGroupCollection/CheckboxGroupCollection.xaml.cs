/*
 * Shows a set of checkbox groups and keeps their toggles consistent across groups, then publishes
 * the toggled options. Assigning Groups triggers OnPropertyChanged, which passes the groups
 * through SetAction. SetAction points each group's EvaluateSelectionAction at EvaluateSelection
 * and sends each item's SelectionChanged to its group on the main thread. EvaluateSelection then
 * clears toggles in other groups or restores defaults, and finishes with SetSelectedItems.
 * SetSelectedItems rebuilds SelectedItems from every toggled item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CaltaZo.Mobile.Controls.CheckboxGroup;
using CaltaZo.Mobile.Controls.CheckboxItem;
using ScreenDriver.Xamarin.Models.Enums;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.CheckboxGroupCollection
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckboxGroupCollection : ContentView
    {
        public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(nameof(SelectedItems), typeof(List<ControlOption>), typeof(CheckboxGroupCollection));
        public static readonly BindableProperty GroupsProperty = BindableProperty.Create(nameof(Groups), typeof(IEnumerable<CheckboxGroupViewModel>), typeof(CheckboxGroupCollection));
        private static readonly BindableProperty SingleSelectProperty =
            BindableProperty.Create(nameof(SingleSelect), typeof(bool),
                typeof(CheckboxGroupCollection));

        public bool SingleSelect
        {
            get { return (bool) GetValue(SingleSelectProperty); }
            set { SetValue(SingleSelectProperty, value); }
        }

        private static readonly BindableProperty OptionDisplayTypeProperty =
            BindableProperty.Create(nameof(OptionDisplayType), typeof(OptionDisplayType),
                typeof(CheckboxGroupCollection));

        public OptionDisplayType OptionDisplayType
        {
            get { return (OptionDisplayType) GetValue(OptionDisplayTypeProperty); }
            set { SetValue(OptionDisplayTypeProperty, value); }
        }

        public CheckboxGroupCollection()
        {
            InitializeComponent();

            // OptionDisplayType is read before any binding or caller can set it, so it still holds
            // the property's default here; a later change does not recompute this margin.
            if (OptionDisplayType == OptionDisplayType.Checkbox)
            {
                Margin = new Thickness(30, 0, 30, 10);
            }
            else
            {
                Margin = new Thickness(30, 0, 30, 0);
            }

            Groups = new List<CheckboxGroupViewModel>();
        }

        public IEnumerable<CheckboxGroupViewModel> Groups
        {
            get { return (IEnumerable<CheckboxGroupViewModel>) GetValue(GroupsProperty); }
            set { SetValue(GroupsProperty, value); }
        }

        private List<ControlOption> SelectedItems
        {
            get { return (List<ControlOption>) GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public void EvaluateSelection(CheckboxItemViewModel item)
        {
            // An item turned on clears other groups, never its own. With A single-select and B
            // multi-select, toggling an item in B clears A, and toggling an item in A clears all
            // of B. If the item belongs to no group, itemGroup is null and every single-select
            // group is cleared.
            if (item.Toggled)
            {
                var itemGroup = GetItemGroup(item);

                if (itemGroup != null && itemGroup.IsSingleSelect)
                {
                    Groups.Where(g => g != GetItemGroup(item)).ForEach(group =>
                    {
                        group.Items.ForEach(i => { i.Toggled = false; });
                    });
                }
                else
                {
                    Groups.Where(g => g != GetItemGroup(item)).ForEach(group =>
                    {
                        if (group.IsSingleSelect)
                        {
                            group.Items.ForEach(i => { i.Toggled = false; });
                        }
                    });
                }
            }
            else
            {
                // When the last toggled item anywhere is turned off, every item flagged as a
                // default is turned back on, so the selection is not left empty while defaults
                // exist.
                if (!Groups.SelectMany(g => g.Items).Any(i => i.Toggled))
                {
                    Groups.SelectMany(g => g.Items).Where(i => i.IsDefaultValue)
                        .ForEach(i => { i.Toggled = true; });
                }
            }

            SetSelectedItems();
        }

        private CheckboxGroupViewModel GetItemGroup(CheckboxItemViewModel item)
        {
            // Matches by Contains on each group's items, so the first group holding the item wins.
            return Groups.FirstOrDefault(x => x.Items.Contains(item));
        }

        public void SetSelectedItems()
        {
            // Order follows group order, then item order within each group; with nothing toggled
            // the result is an empty list, not null.
            SelectedItems = Groups.SelectMany(g => g.Items)
                .Where(i => i.Toggled)
                .Select(item => item.Option)
                .ToList();
        }

        private IEnumerable<CheckboxGroupViewModel> SetAction(IEnumerable<CheckboxGroupViewModel> groups)
        {
            // Materialises the sequence once, so the same instances are wired and then stored back
            // in Groups.
            var enumerable = groups as CheckboxGroupViewModel[] ?? groups.ToArray();
            enumerable
                .ForEach(group =>
                {
                    group.EvaluateSelectionAction = EvaluateSelection;
                    group.Items.ForEach(item =>
                    {
                        item.SelectionChanged = args =>
                        {
                            // The group's handler is queued on the UI thread rather than run
                            // inside the item's callback.
                            Device.BeginInvokeOnMainThread(() => { group.SelectionChanged(args); });
                        };
                    });
                });

            return enumerable;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(Groups) && Groups != null)
            {
                // A non-array input is replaced by a new array, which raises this change once
                // more. SetAction then receives that array and returns the same instance, so the
                // second setter call changes nothing and the cycle stops after one rewiring.
                Groups = SetAction(Groups);
            }
        }
    }
}
