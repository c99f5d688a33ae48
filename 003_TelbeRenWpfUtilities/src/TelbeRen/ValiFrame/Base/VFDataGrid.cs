/*
 * A parameter whose value is an observable collection of rows of type T, built only through the
 * base VFParameter constructors. It also carries ColumnsRules, the per-column header, binding
 * path, validation rule and converter entries of the kind RulableDataGrid turns into columns.
 */
using System.Collections.ObjectModel;
using TelbeRen.WpfUtilities.WpfControls;

namespace TelbeRen.ValiFrame.Base
{
    using System;

    [Serializable]
    public class VFDataGrid<T> : VFParameter<ObservableCollection<T>>, IVFDataGrid
    {
        #region Constructors

        public VFDataGrid(VFParameter<ObservableCollection<T>> parameter)
            : base(parameter)
        {
        }

        public VFDataGrid(string name, ObservableCollection<T> value)
            : base(name, value)
        {
        }

        public VFDataGrid(string name, ObservableCollection<T> value, string description)
            : base(name, value, description)
        {
        }

        public VFDataGrid(string name, ObservableCollection<T> value, ObservableCollection<T> defaultValue, string description)
            : base(name, value, defaultValue, description)
        {
        }

        #endregion Constructors

        /// <summary>
        /// No constructor sets this, so it stays null until it is assigned.
        /// </summary>
        public ObservableCollection<ColumnBindingValidationAndConverter> ColumnsRules { get; set; }
    }
}
