// Stand-in for the night-vision camera image effect: nothing is drawn here, only its enabled flag
// is kept. The UnityStandardAssets.Characters.FirstPerson namespace is named by the scripts and
// holds nothing here.
using UnityEngine;

public class UltraRedRayCamera : MonoBehaviour
{
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	internal static class NamespaceMarker { }
}
