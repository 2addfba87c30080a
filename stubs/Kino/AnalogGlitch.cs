// Stand-in for the Kino analog glitch camera effect (a renderer, not rebuilt): its settings only.
using UnityEngine;

namespace Kino
{
    public class AnalogGlitch : MonoBehaviour
    {
        public float scanLineJitter;
        public float verticalJump;
        public float horizontalShake;
        public float colorDrift;
    }
}
