/*
 * Builds a title-screen tree by hand, switches Text to French, runs Wrapper.DumpGameObject on it,
 * and checks which objects it hides and how it rewrites the labels it finds.
 */
using TMPro;
using UnityEngine;
using Xunit;

namespace Extra.Tests
{
    public class DumpGameObjectTests
    {
        private static GameObject Add(string inName, GameObject inParent)
        {
            GameObject gameObject = new GameObject(inName);
            gameObject.transform.SetParent(inParent.transform);
            return gameObject;
        }

        [Fact]
        public void DumpTranslatesLabelsAndHidesMenuLinks()
        {
            // Text.sLanguage is static, so it is set here before the dump to make the labels come
            // out in French.
            Text.sLanguage = Text.LANGUAGE_FR;
            GameObject root = new GameObject("TitleCanvas");
            GameObject moreGames = Add("MoreGames", root);
            GameObject titlePP = Add("PP", root);
            TextMeshProUGUI label = Add("Label", root).AddComponent<TextMeshProUGUI>();
            label.text = "Restart the run?";
            GameObject options = Add("Options", Add("container", root));
            GameObject[] links = { Add("TOU", options), Add("PP", options), Add("Rate", options), Add("Cheevos", options) };
            // This PP is neither a direct child of the root nor under Options, and the asserts
            // expect it to stay visible, unlike the other two kinds of PP.
            GameObject otherPP = Add("PP", Add("Other", root));
            TextMeshProUGUI deepLabel = otherPP.AddComponent<TextMeshProUGUI>();
            deepLabel.text = "Best Score: <color #FFFFFFFF>120</color>";

            // The dump is given a component added to root, not the GameObject itself, and starts
            // from root.
            Wrapper.DumpGameObject(root.AddComponent<MonoBehaviour>());

            Assert.False(moreGames.activeSelf);
            Assert.False(titlePP.activeSelf);
            Assert.All(links, link => Assert.False(link.activeSelf));
            Assert.True(otherPP.activeSelf);
            // Options stays visible; only its four link children are hidden.
            Assert.True(options.activeSelf);
            Assert.Equal("Redemarrer la course?", label.text);
            // A label deep in the tree is still translated, and its colour tag and number are kept
            // after the translated prefix.
            Assert.Equal("Meilleur score : <color #FFFFFFFF>120</color>", deepLabel.text);
        }
    }
}
