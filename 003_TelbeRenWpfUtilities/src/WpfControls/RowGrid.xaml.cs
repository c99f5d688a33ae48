/*
 * Fills a Grid in code with one column per entry of a collection of (element, relative width)
 * pairs. The collection is read from a DataContext property named by CollectionName. The template
 * selector comes from an application resource keyed by TemplateSelectorName. Refresh runs on
 * Loaded, looks up each of the two only while it is still null, and caches whatever it finds.
 */
using System.Windows;
using System.Windows.Controls;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.ValiFrame.Base.VFParameter.Interfaces;
using System.Collections.ObjectModel;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for RowGrid.xaml
    /// </summary>
    public partial class RowGrid : Grid
    {
        public string CollectionName { get; set; }
        public string TemplateSelectorName { get; set; }

        private DataTemplateSelector ItemTemplateSelector { get; set; }


        /// <summary>
        /// Item1 is the element to show, and Item2 is its star weight relative to the other
        /// columns.
        /// </summary>
        private ObservableCollection<(IVFValueElement, double)> ItemsSource { get; set; }

        public RowGrid()
        {
            InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Children and columns are cleared first, so repeated calls rebuild the row instead of
        /// stacking new columns. Nothing is built until both the items and the selector have been
        /// found.
        /// </summary>
        public void Refresh()
        {
            Children.Clear();
            ColumnDefinitions.Clear();

            int columnNumber = 0;

            if (ItemsSource == null)
            {
                GetItemsFromDataContext();
            }
            if (ItemTemplateSelector == null)
            {
                GetTemplateSelectorFromApplicationResources();
            }
            if (ItemsSource != null && ItemTemplateSelector != null)
            {
                foreach (var item in ItemsSource)
                {
                    // For example, weights 100 and 50 give the first column two thirds of the
                    // width and the second column one third.
                    var gridLength = new GridLength(item.Item2, GridUnitType.Star);
                    var column = new ColumnDefinition { Width = gridLength };
                    ColumnDefinitions.Add(column);
                    // A null element still gets its column and still advances columnNumber, so the
                    // elements after it keep their positions.
                    if (item.Item1 != null)
                    {
                        var contentControl = new ContentControl();
                        contentControl.Content = item.Item1;
                        contentControl.ContentTemplate = ItemTemplateSelector.SelectTemplate(item.Item1, null);
                        Children.Add(contentControl);
                        SetColumn(contentControl, columnNumber);
                    }
                    columnNumber++;
                }
            }
        }

        private void GetItemsFromDataContext()
        {
            if(!string.IsNullOrEmpty(CollectionName))
            {
                // The property is read by reflection. A null DataContext, an unknown name or a
                // null value all yield null, and only this exact collection type is accepted.
                var obj = DataContext?.GetType()?.GetProperty(CollectionName)?.GetValue(DataContext);
                if (obj is ObservableCollection<(IVFValueElement, double)> ret)
                {
                    ItemsSource = ret;
                }
            }
        }

        private void GetTemplateSelectorFromApplicationResources()
        {
            if (!string.IsNullOrEmpty(TemplateSelectorName))
            {
                // Only application-level resources are searched, not resources on this element or
                // its ancestors.
                if (Application.Current.Resources[TemplateSelectorName] is DataTemplateSelector selector)
                {
                    ItemTemplateSelector = selector;
                }
            }
        }
    }
}
