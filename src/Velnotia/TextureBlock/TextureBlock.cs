/*
 * Declares a Unity component that holds public settings and two constants, with no methods of its
 * own.
 */
namespace Velnotia.TextureBlock
{
    using UnityEngine;

    /// <summary>
    /// Unity adds any missing listed component when this one is added, so they can be assumed
    /// present.
    /// </summary>
    [RequireComponent(typeof(BezierCurve), typeof(MeshFilter), typeof(MeshRenderer))]
    public class TextureBlock : MonoBehaviour
    {
        /// <summary>
        /// With TRIS_PER_QUAD, one quad takes 3 × 2 = 6 triangle indices.
        /// </summary>
        public const int VERTS_IN_TRIANGLE = 3;
        public const int TRIS_PER_QUAD = 2;
        public float height = 2f;
        public int widthSegments = 15;
        public bool flipImageX;
        public int heightSegments = 1;
        public bool twoSided;
    }
}
