// Stand-in for the Xceed WPF toolkit (not served here): only what this project calls.
using Xceed.Wpf.Toolkit.Primitives;

namespace Xceed.Wpf.Toolkit
{
    public class IntegerUpDown : UpDownBase<int>
    {
    }
}
