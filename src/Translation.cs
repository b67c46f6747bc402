using System.Text.RegularExpressions;
using System;

namespace Extra
{
    /// <summary>
    /// Holds one fixed phrase in three languages; which one is returned depends on the language
    /// index from Text.GetLanguage().
    /// </summary>
    public class Translation
    {
        public string mFR;
        public string mES;
        public string mPT;
        public Translation(string inFR, string inES, string inPT)
        {
            mFR = inFR;
            mES = inES;
            mPT = inPT;
        }

        /// <summary>
        /// LANGUAGE_ES gives Spanish and LANGUAGE_FR gives French; LANGUAGE_PT and every other
        /// index, LANGUAGE_EN included, fall through to Portuguese.
        /// </summary>
        public string GetTranslation()
        {
            switch(Text.GetLanguage())
            {
                case Text.LANGUAGE_ES:
                    return mES;
                case Text.LANGUAGE_FR:
                    return mFR;
                case Text.LANGUAGE_PT:
                default:
                    return mPT;
            }
        }
    }

    public class Replacement
    {
        public Entry mEN;
        public Entry mFR;
        public Entry mES;
        public Entry mPT;

        public Replacement(Entry inEN, Entry inFR, Entry inES, Entry inPT)
        {
            mEN = inEN;
            mFR = inFR;
            mES = inES;
            mPT = inPT;
        }

        /// <summary>
        /// Only the English pattern is tested, so a phrase already in another language never
        /// matches here.
        /// </summary>
        public bool Found(string inText)
        {
            return mEN.mRegex.IsMatch(inText);
        }

        /// <summary>
        /// Swaps each fixed English chunk for the chunk at the same index, leaving the numbers
        /// between them in place. For example, "Win {0} games" yields the chunks "Win " and "
        /// games", so "Win 12 games" keeps 12. An unknown language returns the text unchanged, and
        /// a failure returns whatever was replaced before it.
        /// </summary>
        public string GetTranslation(string inText)
        {
            Entry entry;
            switch (Text.GetLanguage())
            {
                case Text.LANGUAGE_ES:
                    entry = mES;
                    break;
                case Text.LANGUAGE_FR:
                    entry = mFR;
                    break;
                case Text.LANGUAGE_PT:
                    entry = mPT;
                    break;
                default:
                    return inText;
            }
            
            string result = inText;
            
            try 
            {
                for (int i = 0; i < mEN.mChunks.Length; i++)
                {
                    // Empty chunks, which appear when a placeholder opens or closes the phrase,
                    // are skipped because Replace rejects an empty search string.
                    if (mEN.mChunks[i].Length > 0)
                    {
                        result = result.Replace(mEN.mChunks[i], entry.mChunks[i]);
                    }
                }
            } 
            catch (Exception) 
            {
            }
            return result;
        }
    }

    public class Entry
    {
        public Regex mRegex;
        public string[] mChunks;

        /// <summary>
        /// Both {0} and {1} become \d+, so the chunk count is the number of placeholders plus one,
        /// and all four entries of a Replacement must keep the same count. The regex joins
        /// the chunks, each matched literally, with \d+.
        /// </summary>
        public Entry(string inText)
        {
            string text = inText.Replace("{0}", "\\d+");
            text = text.Replace("{1}", "\\d+");
            mChunks = text.Split(new string[] { "\\d+" }, StringSplitOptions.None);
            mRegex = new Regex(string.Join("\\d+", Array.ConvertAll(mChunks, Regex.Escape)));
        }
    }
}
