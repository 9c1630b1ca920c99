/*
 * Static helpers that forward string lookups to the inherited StringManager overloads, always
 * passing typeof(LocalizedStrings) as the type argument.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.ContributorWpfKit
{
    /// <summary>
    /// Being abstract, the class is only used through its static methods.
    /// </summary>
    internal abstract class LocalizedStrings : StringManager
    {
        public static string Get(int id, string s)
        {
            return Get(typeof(LocalizedStrings), id, s);
        }

        public static string Get(StringList langs, int id, string s)
        {
            return Get(langs, typeof(LocalizedStrings), id, s);
        }

        public static string GetSL(int id, string s)
        {
            return GetSL(typeof(LocalizedStrings), id, s);
        }
    }
}
