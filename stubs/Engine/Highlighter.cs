// Stand-in for the highlighting renderer's component, written for this project (not the real
// package): nothing is drawn; it keeps the settings the scripts give it, readable by a host.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        public bool seeThrough;
        public bool occluder;
        // The constant glow: on or off, and its colour.
        public bool constant;
        public Color constantColor;

        public void ConstantOnImmediate(Color color)
        {
            constant = true;
            constantColor = color;
        }

        public void ConstantOffImmediate() => constant = false;
    }
}
