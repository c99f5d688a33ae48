// Stand-in for Prism (not served here): only what this project calls.
using System;

namespace Prism.Regions
{
    /// <summary>Outcome of a navigation request: Result true on success, false with Error on failure.</summary>
    public class NavigationResult
    {
        public NavigationResult(NavigationContext context, bool? result)
        {
            Context = context;
            Result = result;
        }

        public NavigationResult(NavigationContext context, Exception error)
        {
            Context = context;
            Error = error;
            Result = false;
        }

        public NavigationContext Context { get; }

        public bool? Result { get; }

        public Exception Error { get; }
    }
}
