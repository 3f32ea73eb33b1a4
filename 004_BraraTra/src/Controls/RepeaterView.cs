/*
 * Turns an item collection and a DataTemplate into the child views of a stack or flex layout. Both
 * repeater classes register ItemsSource and ItemTemplate properties whose change callbacks call
 * RepeaterViewItem.Fill. Fill reads both values back, discards every child and creates one view
 * per item with that item as its BindingContext.
 */
using System.Collections;
using Xamarin.Forms;

namespace BraraTra.Controls
{
    /// <summary>A vertical StackLayout with one child made from ItemTemplate for each item of ItemsSource.</summary>
    public class RepeaterView : StackLayout
    {
        /// <summary>
        /// Reassigning either property rebuilds all children. Items added to or removed from the
        /// same collection cause no rebuild, because nothing here listens for collection changes.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
            typeof(IEnumerable), typeof(RepeaterView), propertyChanged: (b, o, n) => RepeaterViewItem.Fill((Layout<View>)b));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate),
            typeof(DataTemplate), typeof(RepeaterView), propertyChanged: (b, o, n) => RepeaterViewItem.Fill((Layout<View>)b));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    }

    /// <summary>The same as RepeaterView over a FlexLayout, so the children wrap.</summary>
    public class FlexReapterView : FlexLayout
    {
        /// <summary>
        /// These are the same two properties, registered on FlexReapterView so that Fill can tell
        /// the two repeaters apart by type.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
            typeof(IEnumerable), typeof(FlexReapterView), propertyChanged: (b, o, n) => RepeaterViewItem.Fill((Layout<View>)b));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate),
            typeof(DataTemplate), typeof(FlexReapterView), propertyChanged: (b, o, n) => RepeaterViewItem.Fill((Layout<View>)b));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    }

    /// <summary>A repeated row that knows whether it is the last one (to hide its separator).</summary>
    public class RepeaterViewItem : StackLayout
    {
        public static readonly BindableProperty IsLastProperty =
            BindableProperty.Create(nameof(IsLast), typeof(bool), typeof(RepeaterViewItem), false);

        public bool IsLast { get => (bool)GetValue(IsLastProperty); set => SetValue(IsLastProperty, value); }

        /// <summary>Rebuilds a repeater's children from its items and template, and marks the last one.</summary>
        internal static void Fill(Layout<View> repeater)
        {
            // Chooses which registered properties to read by the repeater's runtime type: a
            // FlexReapterView reads its own, and any other layout reads the RepeaterView ones.
            var items = (IEnumerable)repeater.GetValue(repeater is FlexReapterView ? FlexReapterView.ItemsSourceProperty : RepeaterView.ItemsSourceProperty);
            var template = (DataTemplate)repeater.GetValue(repeater is FlexReapterView ? FlexReapterView.ItemTemplateProperty : RepeaterView.ItemTemplateProperty);
            // Children are cleared before the null check, so setting either value to null empties
            // the layout. While only one of the two is set, as between two setter calls, the
            // layout stays empty.
            repeater.Children.Clear();
            if (items == null || template == null) return;
            View last = null;
            foreach (var item in items)
            {
                var selector = template as DataTemplateSelector;
                // A DataTemplateSelector picks a template for each item, and a plain template is
                // used as is. The cast throws if the created content is not a View, such as a
                // Cell.
                last = (View)(selector?.SelectTemplate(item, repeater) ?? template).CreateContent();
                last.BindingContext = item;
                repeater.Children.Add(last);
            }
            // Only the last created view is flagged. For three items the third gets IsLast true
            // and the others keep false; for no items last stays null and nothing is flagged.
            if (last is RepeaterViewItem lastItem) lastItem.IsLast = true;
        }
    }
}
