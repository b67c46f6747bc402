// Stand-in for the TextMeshPro package of Unity: a label is a component holding its text.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text;
    }
}
