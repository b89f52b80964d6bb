using System;
using System.IO;
using NGettext;

namespace NorveZa
{
    /// <summary>
    /// Translation lookups for every form. Translations are read from locale/ beside the program
    /// (locale/LANG/LC_MESSAGES/NorveZa.mo); without them the English source text is returned.
    /// </summary>
    public static class T
    {
        private static readonly ICatalog catalog = new Catalog("NorveZa", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "locale"));

        public static string _(string text)
        {
            return catalog.GetString(text);
        }

        public static string _p(string context, string text)
        {
            return catalog.GetParticularString(context, text);
        }

        public static string _n(string text, string pluralText, long n, params object[] args)
        {
            return catalog.GetPluralString(text, pluralText, n, args);
        }
    }
}
