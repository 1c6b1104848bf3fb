namespace Velnotia.TextureBlock
{
    using UnityEngine;

    /// <summary>
    /// The curve a TextureBlock is laid along.
    /// </summary>
    public class BezierCurve : MonoBehaviour
    {
    }
}
