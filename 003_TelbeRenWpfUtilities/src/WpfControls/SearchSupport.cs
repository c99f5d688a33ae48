/*
 * Finds every occurrence of SearchString in WholeText and steps through the matches. Setting
 * either property reruns the search: it stores the MatchCollection and its count, and resets
 * CursorPosition, ResultLength and the 1-based CurrentIndex to 0. A search string that fails as a
 * pattern is logged and leaves zero results. Next and Previous, also exposed as Prism commands,
 * pick the match after or before CursorPosition and wrap around at the ends. They write the chosen
 * match's start, length and 1-based position into the bindable properties. IgnoreCase and UseRegex
 * only shape the next search.
 */
using Prism.Commands;
using Prism.Mvvm;
using System.Text.RegularExpressions;
using System.Windows.Input;
using TelbeRen.ValiFrame.Base.Interfaces;
using TelbeRen.ValiFrame.Logging;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class SearchSupport : BindableBase, IVFSearchSupport
    {
        string m_WholeText;
        string m_SearchString;
        /// <summary>
        /// Null whenever ResultsCount is 0, and Next and Previous index into it only when the count
        /// is above zero.
        /// </summary>
        private MatchCollection m_AllMatches;
        int m_CursorPosition;
        int m_ResultsCount;
        /// <summary>
        /// The 1-based position of the current match, where 0 means no match is selected.
        /// </summary>
        int m_CurrentIndex;
        int m_ResultLength;
        bool m_IgnoreCase = true;
        bool m_UseRegex = false;

        public SearchSupport()
        {
            // The returned index is discarded, and bound views read CurrentIndex and the other
            // properties instead.
            PrevCommand = new DelegateCommand(() => { Previous(); });
            NextCommand = new DelegateCommand(() => { Next(); });
        }

        public string WholeText
        {
            get { return m_WholeText; }
            set
            {
                // SetProperty returns false for an unchanged value, so assigning the same text
                // does not search again.
                if (SetProperty(ref m_WholeText, value))
                {
                    // A new text is searched again for the same string, so the matches and their
                    // count fit it; clearing the field first lets the setter see a change.
                    string searchString = m_SearchString;
                    m_SearchString = null;
                    SearchString = searchString;
                }
            }
        }

        public string SearchString
        {
            get { return m_SearchString; }
            set
            {
                // Saved so the search reruns only when the value actually changes.
                string backup = m_SearchString;
                SetProperty(ref m_SearchString, value);
                if (backup != value)
                {
                    // Any change clears the selection before the new matches are found, so the
                    // following Next starts from position 0.
                    UpdateResult(0, 0);
                    if (!string.IsNullOrEmpty(m_SearchString))
                    {
                        try
                        {
                            // A null WholeText also makes Regex.Matches throw, and that case is
                            // handled by the same catch with zero results.
                            m_AllMatches = Search();
                            ResultsCount = m_AllMatches.Count;
                        }
                        catch (System.Exception e)
                        {
                            VFLogger.Instance.Warning("Invalid search string: ", e);
                            m_AllMatches = null;
                            ResultsCount = 0;
                        }
                    }
                    else
                    {
                        m_AllMatches = null;
                        ResultsCount = 0;
                    }
                }
            }
        }

        MatchCollection Search()
        {
            // For example, without UseRegex, "a.b" is escaped and matches only the literal text
            // a.b, not axb.
            string searchString = UseRegex
                ? m_SearchString
                : Regex.Escape(m_SearchString);
            RegexOptions options = IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;

            // The matches come back in text order, which both scanning loops rely on.
            return Regex.Matches(WholeText, searchString, options);
        }

        public int ResultsCount
        {
            get { return m_ResultsCount; }
            private set
            {
                SetProperty(ref m_ResultsCount, value);
            }
        }

        public int CursorPosition
        {
            get { return m_CursorPosition; }
            private set
            {
                SetProperty(ref m_CursorPosition, value);
            }
        }

        public int CurrentIndex
        {
            get { return m_CurrentIndex; }
            set
            {
                SetProperty(ref m_CurrentIndex, value);
            }
        }

        public int ResultLength
        {
            get { return m_ResultLength; }
            private set
            {
                SetProperty(ref m_ResultLength, value);
            }
        }

        public ICommand PrevCommand { get; }

        public ICommand NextCommand { get; }

        public int Next()
        {
            // With no results, the selection is reset to nothing.
            if (ResultsCount == 0)
            {
                UpdateResult(0, 0, 0);
            }
            else
            {
                for (int foundIndex = 0; foundIndex < ResultsCount; foundIndex++)
                {
                    Match foundMatch = m_AllMatches[foundIndex];
                    // The comparison is strict, so the match at the cursor counts as the current
                    // one and is skipped. Example: with matches at 3, 10 and 20 and the cursor at
                    // 10, Next goes to 20, index 3.
                    // With no current match (a new search) a match at the cursor is the next one.
                    if (CurrentIndex == 0 ? foundMatch.Index >= CursorPosition : foundMatch.Index > CursorPosition)
                    {
                        UpdateResult(foundMatch, foundIndex + 1);
                        return CurrentIndex;
                    }
                }

                // No match lies past the cursor, so the search wraps around to the first match.
                UpdateResult(m_AllMatches[0], 1);
            }

            return CurrentIndex;
        }

        public int Previous()
        {
            if (ResultsCount == 0)
            {
                UpdateResult(0, 0, 0);
            }
            else
            {
                for (int foundIndex = ResultsCount - 1; foundIndex >= 0; foundIndex--)
                {
                    Match foundMatch = m_AllMatches[foundIndex];
                    // The comparison is strict, so the match at the cursor is skipped. For
                    // example, with matches at 3, 10 and 20 and the cursor at 10, Previous goes to
                    // 3, index 1. With the cursor at 0, nothing lies before it.
                    if (foundMatch.Index < CursorPosition)
                    {
                        UpdateResult(foundMatch, foundIndex + 1);
                        return CurrentIndex;
                    }
                }

                // Wraps around to the last match, which is position ResultsCount.
                UpdateResult(m_AllMatches[ResultsCount - 1], ResultsCount);
            }

            return CurrentIndex;
        }

        private void UpdateResult(Match currMatch, int arrayIndex)
        {
            UpdateResult(currMatch.Index, currMatch.Length, arrayIndex);
        }

        private void UpdateResult(int index = 0, int length = 0, int arrayIndex = 0)
        {
            // The start of the chosen match becomes the reference point for the next Next or
            // Previous call.
            CursorPosition = index;
            ResultLength = length;
            CurrentIndex = arrayIndex;
        }

        /// <summary>
        /// Read only by Search, which runs when SearchString or WholeText changes. Changing this
        /// option does not refresh results already found.
        /// </summary>
        public bool IgnoreCase
        {
            get { return m_IgnoreCase; }
            set
            {
                SetProperty(ref m_IgnoreCase, value);
            }
        }

        /// <summary>
        /// Like IgnoreCase, this is read only when a search runs, so changing it does not redo
        /// results already found.
        /// </summary>
        public bool UseRegex
        {
            get { return m_UseRegex; }
            set
            {
                SetProperty(ref m_UseRegex, value);
            }
        }
    }
}
