/*
 * Walks a GameObject hierarchy depth first, rewriting each TextMeshProUGUI text with its
 * translation and switching off a fixed set of named children whose parent, and for some also
 * grandparent, carry given names. The recursion carries a window of child, parent and grandparent,
 * and the public entry points start it with both ancestors null. The three Translate methods only
 * forward to Text.
 */
using UnityEngine;
using TMPro;

namespace Extra
{
    public class Wrapper
    {
        public static void DumpGameObject(MonoBehaviour inMonoBehaviour)
        {
            DumpGameObject(inMonoBehaviour.gameObject, null, null, "");
        }

        public static void DumpGameObject(GameObject inGameObject)
        {
            DumpGameObject(inGameObject, null, null, "");
        }

        private static bool CheckDumpGameObject(GameObject inChild, GameObject inParent, string inName, string inNameParent)
        {
            return CheckDumpGameObject(inChild, inParent, inName, inNameParent, false);
        }
        
        public static string Translate(string inText)
        {
            return Text.Translate(inText, true);
        }

        public static string TranslateTmpText(string inText)
        {
            return Text.TranslateTmpText(inText);
        }

        public static string TranslateSetItemForMission(string inText)
        {
            return Text.TranslateSetItemForMission(inText);
        }

        private static bool CheckDumpGameObject(GameObject inChild, GameObject inParent, string inName, string inNameParent, bool inMoveOffScreen)
        {
            // Names are compared exactly and case-sensitively, and the parent must be non-null
            // here.
            if(inChild.name.Equals(inName) && inParent.name.Equals(inNameParent))
            {
                // Returns true only when this call actually switched the child off; an already
                // inactive match gives false.
                if (inChild.activeSelf == true)
                {
                    inChild.SetActive(false);
                    return true;
                }
            }
            return false;
        }

        private static bool CheckDumpGameObject(GameObject inChild, GameObject inParent, GameObject inGrandParent, string inName, string inNameParent, string inNameGrandParent)
        {
            // Nodes one level below the root get a null grandparent, so this test keeps the name
            // comparison from failing there.
            if(inGrandParent != null && inGrandParent.name.Equals(inNameGrandParent))
            {
                return CheckDumpGameObject(inChild, inParent, inName, inNameParent, false);

            }
            return false;
        }

        private static bool CheckGameObject(GameObject inChild, GameObject inParent, GameObject inGrandParent, string inName, string inNameParent, string inNameGrandParent)
        {
            // All three names must match exactly, and none of the objects is null-checked.
            if(inChild.name.Equals(inName) && inParent.name.Equals(inNameParent) && inGrandParent.name.Equals(inNameGrandParent))
            {
                return true;
            }
            return false;
        }

        private static string GetGameObjectText(GameObject inGameObject)
        {
            try
            {
                TextMeshProUGUI textMeshPro = inGameObject.GetComponent<TextMeshProUGUI>();
                if (textMeshPro != null)
                {
                    // The translation is written back into the component, so reading the text also
                    // changes the visible label.
                    textMeshPro.text = Text.Translate(textMeshPro.text, false);
                    return textMeshPro.text;
                }
            }
            catch (System.Exception)
            {
            }

            // Objects without the component, or whose lookup or translation throws, yield an empty
            // string.
            return "";
        }

        private static void DumpGameObject(GameObject inChild, GameObject inParent, GameObject inGrandParent, string indent)
        {
            try
            {
                GetGameObjectText(inChild);

                CheckDumpGameObject(inChild, inParent, "MoreGames", "TitleCanvas");
                CheckDumpGameObject(inChild, inParent, "PP", "TitleCanvas");

                CheckDumpGameObject(inChild, inParent, inGrandParent, "TOU", "Options", "container");
                CheckDumpGameObject(inChild, inParent, inGrandParent, "PP", "Options", "container");
                CheckDumpGameObject(inChild, inParent, inGrandParent, "Rate", "Options", "container");
                CheckDumpGameObject(inChild, inParent, inGrandParent, "Cheevos", "Options", "container");

                // An exception anywhere above is caught at the end and skips this node's remaining
                // checks and its whole subtree.
                foreach (Transform child in inChild.transform)
                {
                    // The child becomes the parent and the current parent becomes the grandparent,
                    // moving the window down one level.
                    DumpGameObject(child.gameObject, inChild, inParent, null);
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
