/*
 * Tests text search: the result count, and the 1-based index returned by Next and Previous, which
 * wrap around at either end. It also covers the match position and length, a fresh search when the
 * text changes, and an invalid expression.
 */
using System.Linq;
using TelbeRen.ValiFrame.Logging;
using TelbeRen.WpfUtilities.WpfControls;
using Xunit;

namespace TelbeRen.Tests.WpfUtilities
{
    public class SearchSupportTests
    {
        [Fact]
        public void PlainSearchIgnoresCaseAndNextWrapsToTheFirstMatch()
        {
            var search = new SearchSupport { WholeText = "ab.x AB.y ab" };
            search.SearchString = "ab.";

            // "." is literal without UseRegex, so the last "ab" does not match.
            Assert.Equal(2, search.ResultsCount);
            // The matches start at 0 (ab.) and 5 (AB.). Next steps to index 1, then to 2 at
            // position 5, then wraps back to index 1 at position 0.
            Assert.Equal(1, search.Next());
            Assert.Equal(2, search.Next());
            Assert.Equal(5, search.CursorPosition);
            Assert.Equal(3, search.ResultLength);
            Assert.Equal(1, search.Next());
            Assert.Equal(0, search.CursorPosition);
        }

        [Fact]
        public void RegularExpressionKeepsCaseAndPreviousWrapsToTheLastMatch()
        {
            var search = new SearchSupport { WholeText = "a1 A2 a3", UseRegex = true, IgnoreCase = false };
            search.SearchString = @"a\d";

            // Case is kept, so A2 at 3 is skipped, leaving a1 at 0 and a3 at 6. The first Previous
            // goes to the last match, the second to the first, and the third wraps back to the
            // last.
            Assert.Equal(2, search.ResultsCount);
            Assert.Equal(2, search.Previous());
            Assert.Equal(6, search.CursorPosition);
            Assert.Equal(1, search.Previous());
            Assert.Equal(2, search.Previous());
        }

        [Fact]
        public void ANewTextIsSearchedAgainForTheSameString()
        {
            var search = new SearchSupport { WholeText = "ab" };
            search.SearchString = "ab";
            search.Next();

            search.WholeText = "x ab ab";

            // The matches in the new text lie at 2 and 5, and Next starts over from the first one.
            Assert.Equal(2, search.ResultsCount);
            Assert.Equal(1, search.Next());
            Assert.Equal(2, search.CursorPosition);
        }

        [Fact]
        public void AnInvalidExpressionLogsAWarningAndFindsNothing()
        {
            var search = new SearchSupport { WholeText = "a(b", UseRegex = true };
            search.SearchString = "(";

            Assert.Equal(VFLogSeverityE.Warning, VFLogger.Instance.Entries.Last().Severity);
            Assert.Equal(0, search.ResultsCount);
            // With no results, Next returns 0.
            Assert.Equal(0, search.Next());
        }
    }
}
