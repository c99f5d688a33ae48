/*
 * Keeps elements by unique key and exposes the one whose key is selected, raising change notices
 * for both the key and the element so a bound view swaps what it shows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base.VFGroupContainer
{
    public class VFSelector : IVFSelector, INotifyPropertyChanged
    {
        private readonly Dictionary<string, IVFValueElement> m_Elements = new Dictionary<string, IVFValueElement>();
        private string m_SelectedKey;

        public event PropertyChangedEventHandler PropertyChanged;

        public IEnumerable<string> Keys => m_Elements.Keys;

        public string SelectedKey
        {
            get => m_SelectedKey;
            set
            {
                m_SelectedKey = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedKey)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedElement)));
            }
        }

        /// <summary>
        /// Null when no key is selected or the key was never added; an unknown key can still be
        /// set.
        /// </summary>
        public IVFValueElement SelectedElement => m_SelectedKey != null && m_Elements.TryGetValue(m_SelectedKey, out var element) ? element : null;

        /// <summary>
        /// The first element added is selected.
        /// </summary>
        public void Add(string key, IVFValueElement element)
        {
            // A duplicate key throws from Dictionary.Add before any selection changes.
            m_Elements.Add(key, element);
            if (m_SelectedKey == null)
            {
                SelectedKey = key;
            }
        }
    }
}
