using Prism.Mvvm;
using CaltaZo.Mobile.Controls.CheckboxItem;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ScreenDriver.Xamarin.Models.Enums;

namespace CaltaZo.Mobile.Controls.CheckboxGroup
{
    /// <summary>
    /// ViewModel for CheckboxGroup.
    /// It is used to group and configure a list of single CheckboxItems and also
    /// configure their display type.
    /// </summary>


    public class CheckboxGroupViewModel : BindableBase
    {

        private string _headerText;
        private OptionDisplayType _optionDisplayType;
        private List<CheckboxItemViewModel> _items;

        /// <summary>
        /// Flag which decides whether the selection in this group is limited only to single value of also if the multi
        /// choice might be used.
        /// </summary>
        public bool IsSingleSelect { get; set; }

        /// <summary>
        /// Sets the display type for all belonging checkbox items. See <see cref="CheckboxItemViewModel.OptionDisplayType"/>
        /// for more details.
        /// </summary>
        public OptionDisplayType OptionDisplayType
        {
            get { return _optionDisplayType; }
            set
            {
                // Only stores the value and notifies. Nothing here pushes the type down to the
                // items in Items.
                SetProperty(ref _optionDisplayType, value);
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CheckboxGroupViewModel()
        {
            // Starts empty rather than null, so SelectionChanged can walk the items before any are
            // assigned.
            _items = new List<CheckboxItemViewModel>();
        }
        /// <summary>
        /// Defaults to true, so the separator shows until a caller turns it off.
        /// </summary>
        private bool _isGroupSeparatorVisible = true;

        public OptionDisplayType GetOptionDisplayType()
        {
            return _optionDisplayType;
        }

        /// <summary>
        /// A handler which is triggered once in case the user selects one or multiple items
        /// from this group. This has to be also specified by the code which is using this CheckboxGroup.
        /// </summary>
        public Action<CheckboxItemViewModel> EvaluateSelectionAction { get; set; }

        /// <summary>
        /// All the checkbox items attached into one group.
        /// </summary>
        public List<CheckboxItemViewModel> Items
        {
            get { return _items; }
            set
            {
                // Swapping in a new list raises a change notification, but adding to or removing
                // from the current list raises none.
                SetProperty(ref _items, value);
            }
        }

        /// <summary>
        /// Triggered once in case any of its children CheckboxItemViewModel gets changed its selection state.
        /// This potential change causes the deselection of all the other items in case this group has been
        /// set up to be for single choice and thus doing the check to find out if there is any other item
        /// already selected and if so, to deselect it.
        /// </summary>
        /// <param name="item">An item which has had its toggled state changed.</param>
        public void SelectionChanged(CheckboxItemViewModel item)
        {
            // Nothing happens on untick, so unticking the only ticked item can leave the group
            // empty. When the item is ticked in single-select mode, the others are unticked before
            // the callback runs, so the callback sees at most one ticked item.
            if (item.Toggled && IsSingleSelect)
            {
                // ReferenceEquals skips only the same instance. Items that are equal by value but
                // are different objects are still unticked. Setting Toggled on the others may
                // report back here with Toggled false, and such calls skip this block.
                _items
                    .Where(i => !ReferenceEquals(i, item))
                    .ForEach(
                        i => i.Toggled = false
                    );
            }

            // Runs for both ticks and unticks, and is skipped when no callback is set.
            EvaluateSelectionAction?.Invoke(item);
        }

        /// <summary>
        /// Whether the separator of the group is visible.
        /// </summary>
        public bool IsGroupSeparatorVisible
        {
            get { return _isGroupSeparatorVisible; }
            set
            {
                SetProperty(ref _isGroupSeparatorVisible, value);
            }
        }

        /// <summary>
        /// A headline of the group.
        /// </summary>
        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                SetProperty(ref _headerText, value);
            }
        }

    }
}
