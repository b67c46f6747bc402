/*
 * Checks how Wrapper translates plain phrases, tagged scores and mission goals in French, Spanish
 * and Portuguese, and that English text passes through unchanged. It also covers the mission
 * templates built on first use, reading the language from the device only once, and the Java
 * bridge helpers that fall back when a call fails. Text keeps its language and replacement tables
 * in statics, so the language tests set Text.sLanguage themselves and the assembly attribute runs
 * the tests one at a time.
 */
using System;
using Xunit;

// Text keeps its language and tables in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Extra.Tests
{
    public class TranslateTests
    {
        [Theory]
        [InlineData(Text.LANGUAGE_FR, "Redemarrer la course?", "Meilleur score : <color #FFFFFFFF>120</color>", "Detruire 4 tourelles en 30 secondes")]
        [InlineData(Text.LANGUAGE_ES, "Recomenzar la carrera?", "Mejor puntuacion: <color #FFFFFFFF>120</color>", "Destruye 4 torretas en 30 segundos")]
        [InlineData(Text.LANGUAGE_PT, "Reiniciar a corrida?", "Melhor pontuacao: <color #FFFFFFFF>120</color>", "Destruir 4 torreoes em 30 segundos")]
        public void TranslateGivesTheDeviceLanguage(int inLanguage, string inPhrase, string inScore, string inGoal)
        {
            Text.sLanguage = inLanguage;
            Assert.Equal(inPhrase, Wrapper.Translate("Restart the run?"));
            Assert.Equal(inScore, Wrapper.TranslateTmpText("Best Score: <color #FFFFFFFF>120</color>"));
            // The numbers 4 and 30 are carried into the translated goal.
            Assert.Equal(inGoal, Wrapper.Translate("Destroy 4 turrets in 30 seconds"));
            // Format placeholders, text with an SSB2_ prefix, text with no table entry, and null
            // all come back unchanged.
            foreach (string text in new[] { "{0}/{1}", "SSB2_Break 12 blocks in a single run", "Nothing to translate", null })
            {
                Assert.Equal(text, Wrapper.Translate(text));
            }
        }

        [Theory]
        [InlineData(Text.LANGUAGE_ES, "Finalizacion: <color #FFFFFFFF>80%</color>", "Muertes por torreta giratoria: <color #FFFFFFFF>3</color>")]
        [InlineData(Text.LANGUAGE_PT, "Conclusao: <color #FFFFFFFF>80%</color>", "Mortes por torre giratoria: <color #FFFFFFFF>3</color>")]
        public void ShortPrefixesAndThePeriodKeyTranslateOnce(int inLanguage, string inCompletion, string inDeaths)
        {
            Text.sLanguage = inLanguage;
            // The expected outputs hold the translated prefix only once, with the tagged value
            // after it left as it was.
            Assert.Equal(inCompletion, Wrapper.Translate("Completion: <color #FFFFFFFF>80%</color>"));
            Assert.Equal(inDeaths, Wrapper.Translate("Deaths by Spinning Turret: <color #FFFFFFFF>3</color>"));
            Text.sLanguage = Text.LANGUAGE_FR;
            // The trailing full stop is part of the matched text, and the {0} and {1} placeholders
            // survive in the result.
            Assert.Equal("Nettoyer {0} zones en {1} secondes.", Wrapper.Translate("Clear {0} areas in {1} seconds."));
        }

        [Fact]
        public void EnglishLeavesEveryTextUnchanged()
        {
            Text.sLanguage = Text.LANGUAGE_EN;
            foreach (string text in new[] { "Restart the run?", "Best Score: <color #FFFFFFFF>120</color>", "Destroy 4 turrets in 30 seconds" })
            {
                Assert.Equal(text, Wrapper.Translate(text));
                // In English, mission translation also returns every text as given.
                Assert.Equal(text, Wrapper.TranslateSetItemForMission(text));
            }
        }

        [Fact]
        public void MissionTextsUseOnlyTheTemplatesOnceBuilt()
        {
            Text.sLanguage = Text.LANGUAGE_FR;
            // With the templates cleared, the next mission call finds none and returns the English
            // text.
            Text.sReplacements = null;
            Assert.Equal("Break 12 blocks in a single run", Wrapper.TranslateSetItemForMission("Break 12 blocks in a single run"));
            // A plain Translate call builds sReplacements as a side effect, so the same mission
            // text is translated afterwards.
            Wrapper.Translate("Restart the run?");
            Assert.Equal("Casser 12 blocs en une seule course", Wrapper.TranslateSetItemForMission("Break 12 blocks in a single run"));
            // Mission translation uses only the templates, so an ordinary phrase that Translate
            // handles stays in English here.
            Assert.Equal("Restart the run?", Wrapper.TranslateSetItemForMission("Restart the run?"));
            Text.sReplacements.Insert(0, new Replacement(new Entry("Win {0} games (total)."), new Entry("Gagner {0} parties (total)."), new Entry("{0}"), new Entry("{0}")));
            // A template added straight to sReplacements is used at once, with its {0} filled from
            // the 3 in the text.
            Assert.Equal("Gagner 3 parties (total).", Wrapper.TranslateSetItemForMission("Win 3 games (total)."));
        }

        [Fact]
        public void LanguageIsReadFromTheDeviceOnce()
        {
            // A value of -1 marks the language as not yet read, so the next GetLanguage asks the
            // device, whose stub maps pt_BR to LANGUAGE_PT.
            Text.sLanguage = -1;
            Environment.SetEnvironmentVariable("LANG", "pt_BR.UTF-8");
            Assert.Equal(Text.LANGUAGE_PT, Text.GetLanguage());
            Environment.SetEnvironmentVariable("LANG", "es_ES.UTF-8");
            // Changing LANG afterwards has no effect, because the first result is kept.
            Assert.Equal(Text.LANGUAGE_PT, Text.GetLanguage());
        }

        [Fact]
        public void JavaHelpersCallTheBridgeAndSwallowFailures()
        {
            // The reflection stub lets System.Environment stand in for a Java class, so the set
            // and get calls round-trip through a real environment variable.
            Java.DoJavaCall("System.Environment", "SetEnvironmentVariable", new object[] { "EXTRA_BRIDGE", "reached" });
            Assert.Equal("reached", Java.DoJavaCallReturnString("System.Environment", "GetEnvironmentVariable", new object[] { "EXTRA_BRIDGE" }));
            // When the class cannot be found, the int helper gives 0, the string helper gives
            // EXCEPTION, and the void helper returns without throwing.
            Assert.Equal(0, Java.DoJavaCallReturnInt("debug.Missing", "GetLanguageIndex"));
            Assert.Equal("EXCEPTION", Java.DoJavaCallReturnString("debug.Missing", "GetName", new object[0]));
            Java.DoJavaCall("debug.Missing", "Run", new object[0]);
        }
    }
}
