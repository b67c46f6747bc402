/*
 * Holds one string in four languages and returns the one matching the language reported by
 * Text.GetLanguage.
 */
namespace Extra
{
    public class StartWithTranslation
    {
        public StartWithTranslation(string inEN, string inFR, string inES, string inPT)
        {
            this.mEN = inEN;
            this.mFR = inFR;
            this.mES = inES;
            this.mPT = inPT;
        }

        /// <summary>
        /// Reads the current language on every call, so a language change takes effect on the next
        /// call.
        /// </summary>
        public string GetTranslation()
        {
            switch (Text.GetLanguage())
            {
                case Text.LANGUAGE_EN:
                    return this.mEN;
                case Text.LANGUAGE_FR:
                    return this.mFR;
                case Text.LANGUAGE_ES:
                    return this.mES;
                case Text.LANGUAGE_PT:
                    return this.mPT;
            }
            // Any language without its own case falls back to the English string.
            return this.mEN;
        }

        public string mEN;
        public string mFR;
        public string mES;
        public string mPT;
    }
}
