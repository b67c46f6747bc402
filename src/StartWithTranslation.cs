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

        public string GetTranslation()
        {
            // The language is read on every call, so a change of game language takes effect
            // without rebuilding this object.
            switch (global::Text.GetLanguage())
            {
                case global::Text.Language.English:
                    return this.mEN;
                case global::Text.Language.French:
                    return this.mFR;
                case global::Text.Language.Spanish:
                    return this.mES;
                case global::Text.Language.Portuguese:
                    return this.mPT;
            }
            // Any language outside these four, including ones added to the enum later, falls back
            // to the English text.
            return this.mEN;
        }

        public string mEN;
        public string mFR;
        public string mES;
        public string mPT;
    }
}
