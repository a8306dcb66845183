/*
 * Looks up display text in a shared static list of translation entries by page name and key. If no
 * entry matches, or the list has been set to null, it returns the caller's own text.
 */
using OfosProto;

namespace Jaldafen.Client.Helper
{
    public static class Translator
    {
        private static List<C7TranslationEntry> m_Translations = new List<C7TranslationEntry>();
        
        public static string Translate(string pagename, string key, string text)
        {
            string ritorno = text;

            if (Translations != null)
            {
                foreach (C7TranslationEntry translation in Translations)
                {
                    // The loop has no break, so when page/key pairs are duplicated the last
                    // matching entry wins.
                    if (translation.Pagename == pagename && translation.Key == key)
                    {
                        ritorno = translation.Text;
                    }
                }
            }
            return ritorno;
        }
        public static List<C7TranslationEntry> Translations { get { return m_Translations; } set { m_Translations = value; } }
    }
}
