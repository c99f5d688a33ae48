/*
 * A DataGrid whose columns are built from a ColumnsRules collection instead of being generated.
 * Each ColumnBindingValidationAndConverter describes one text column: a header, a binding path,
 * and an optional validation rule and converter, which may be one ValidateAndConvert object
 * serving as both. Assigning a non-null collection, or changing the contents of the current one,
 * clears every column and rebuilds them in collection order. Edit boxes share one static style
 * that shows the first validation error as a tooltip.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class ColumnBindingValidationAndConverter
    {
        public ColumnBindingValidationAndConverter(string columnHeader, string bindingPath, ValidationRule validationRule, IValueConverter valueConverter)
        {
            ColumnHeader = columnHeader;
            BindingPath = bindingPath;
            ValidationRule = validationRule;
            ValueConverter = valueConverter;
        }

        public ColumnBindingValidationAndConverter(string columnHeader, string bindingPath, Converters.ValidateAndConvert validateAndConvert)
        {
            ColumnHeader = columnHeader;
            BindingPath = bindingPath;
            // The same ValidateAndConvert instance fills both slots, so it both checks and
            // converts the edited value.
            ValidationRule = validateAndConvert;
            ValueConverter = validateAndConvert;
        }

        /// <summary>
        /// Leaves ValidationRule and ValueConverter null, and the grid then builds a plain binding
        /// for this column.
        /// </summary>
        public ColumnBindingValidationAndConverter(string columnHeader, string bindingPath)
        {
            ColumnHeader = columnHeader;
            BindingPath = bindingPath;
        }

        public string ColumnHeader { get; }
        public string BindingPath { get; }
        public ValidationRule ValidationRule { get; }
        public IValueConverter ValueConverter { get; }
    }

    public class RulableDataGrid : DataGrid
    {
        /// <summary>
        /// Shared by all grids and created on the first construction.
        /// </summary>
        private static Style ErrorStyle=null;

        public RulableDataGrid()
        {
            if (ErrorStyle == null)
                ErrorStyle = GenerateErrorStyle();
        }

        private Style GenerateErrorStyle()
        {
            // Binds to the element's own first validation error. The trigger below applies this
            // binding only while HasError is true, so an error is present whenever it is read.
            Binding tooltipBinding = new Binding("(Validation.Errors)[0].ErrorContent")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.Self)
            };

            Setter toolTipSetter = new Setter(ToolTipProperty, tooltipBinding);

            Trigger hasErrorTrigger = new Trigger()
            {
                Property = Validation.HasErrorProperty,
                Value = true
            };

            hasErrorTrigger.Setters.Add(toolTipSetter);

            // Targets TextBox, the element a DataGridTextColumn uses while a cell is being edited.
            Style style = new Style(typeof(TextBox))
            {
                Triggers = { hasErrorTrigger }
            };

            return style;
        }

        public ObservableCollection<ColumnBindingValidationAndConverter> ColumnsRules
        {
            get => (ObservableCollection<ColumnBindingValidationAndConverter>)GetValue(ColumnsRulesProperty);
            set => SetValue(ColumnsRulesProperty, value);
        }

        public static readonly DependencyProperty ColumnsRulesProperty =
            DependencyProperty.Register("ColumnsRules", typeof(ObservableCollection<ColumnBindingValidationAndConverter>), typeof(RulableDataGrid), new PropertyMetadata(ColumnsRulesPropertyChanged));

        private static void ColumnsRulesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RulableDataGrid grid)
            {
                if (e.OldValue is ObservableCollection<ColumnBindingValidationAndConverter> oldValues)
                {
                    // The old collection is detached first, so its later edits no longer rebuild
                    // this grid.
                    oldValues.CollectionChanged -= grid.RulesCollectionChanged;
                }
                if (e.NewValue is ObservableCollection<ColumnBindingValidationAndConverter> newValues)
                {
                    newValues.CollectionChanged += grid.RulesCollectionChanged;
                    // Passes null event args. ColumnsRulesChanged does not read them and rebuilds
                    // from the current ColumnsRules. When the new value is null, this call does
                    // not happen and the existing columns stay.
                    ColumnsRulesChanged(d, null);
                }
            }
        }

        private void RulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ColumnsRulesChanged(this, e);
        }

        private static void ColumnsRulesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender is RulableDataGrid grid)
            {
                // Every change rebuilds from scratch, so adding a single rule re-creates all the
                // columns.
                grid.Columns.Clear();
                ObservableCollection<ColumnBindingValidationAndConverter> rules = grid.ColumnsRules;
                // When the collection is empty, the columns stay cleared and AutoGenerateColumns
                // keeps whatever value it had.
                if (rules?.Count > 0)
                {
                    // Turned off so that generated columns do not appear next to the rule columns.
                    grid.AutoGenerateColumns = false;
                    foreach (ColumnBindingValidationAndConverter currRule in rules)
                    {
                        // For example, a BindingPath of "Name" binds each cell to its row item's
                        // Name property.
                        var bind = new Binding(currRule.BindingPath);

                        if (currRule.ValidationRule != null)
                            bind.ValidationRules.Add(currRule.ValidationRule);

                        if (currRule.ValueConverter != null)
                        {
                            bind.Converter = currRule.ValueConverter;
                        }

                        var column = new DataGridTextColumn()
                        {
                            Header = currRule.ColumnHeader,
                            Binding = bind,
                            EditingElementStyle = ErrorStyle
                        };
                        
                        grid.Columns.Add(column);
                    }
                }
            }
        }
    }
}
