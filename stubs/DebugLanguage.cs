// Stand-in for the app's Java helper debug.Language on the Android device. The device's language
// here is this machine's LANG, given as the codes of Extra.Text.LANGUAGE_*.
using System;

namespace debug
{
    public class Language
    {
        public static int GetLanguageIndex()
        {
            string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
            if (lang.StartsWith("es"))
            {
                return 2;
            }
            if (lang.StartsWith("fr"))
            {
                return 3;
            }
            if (lang.StartsWith("pt"))
            {
                return 5;
            }
            return 0;
        }
    }
}
