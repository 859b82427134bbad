// Stand-in for AiForms.Layouts: what the repeatable layouts share. It keeps a layout's children at one view
// per item of ItemsSource, made from ItemTemplate (or the template a DataTemplateSelector picks for the item),
// and makes them again whenever an observable ItemsSource changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace AiForms.Layouts
{
    internal sealed class ItemsRepeater
    {
        readonly BindableObject _owner;
        readonly IList<View> _children;
        readonly Action<View> _prepare;
        INotifyCollectionChanged _observed;

        public ItemsRepeater(BindableObject owner, IList<View> children, Action<View> prepare)
        {
            _owner = owner;
            _children = children;
            _prepare = prepare;
        }

        public IEnumerable ItemsSource { get; private set; }

        public DataTemplate ItemTemplate { get; private set; }

        public void SetItemsSource(IEnumerable itemsSource)
        {
            if (_observed != null)
            {
                _observed.CollectionChanged -= OnCollectionChanged;
            }

            ItemsSource = itemsSource;
            _observed = itemsSource as INotifyCollectionChanged;
            if (_observed != null)
            {
                _observed.CollectionChanged += OnCollectionChanged;
            }

            Build();
        }

        public void SetItemTemplate(DataTemplate itemTemplate)
        {
            ItemTemplate = itemTemplate;
            Build();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        void Build()
        {
            _children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, _owner) : ItemTemplate;
                var content = template?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View;
                if (view == null)
                {
                    continue;
                }

                view.BindingContext = item;
                _prepare?.Invoke(view);
                _children.Add(view);
            }
        }
    }
}
