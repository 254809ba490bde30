// Stand-in for the maker's Util library (not served here), written from its callers:
// only the delegate type MIMEHelper.Decoding.MatchTarget (a regex match evaluator) is used.
using System.Text.RegularExpressions;

namespace Util
{
    public static class MIMEHelper
    {
        public static class Decoding
        {
            /// <summary>Texto que substitui um trecho casado (mesma forma de System.Text.RegularExpressions.MatchEvaluator).</summary>
            public delegate string MatchTarget(Match m);
        }
    }
}
