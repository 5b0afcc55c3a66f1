// Stand-in for the 2DxFX lightning shader effect, which can't be had here: it draws nothing.
using UnityEngine;

public class _2dxFX_Lightning : MonoBehaviour
{
}
