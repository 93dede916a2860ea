// Stand-in for the empty namespaces UnityEngine.UI and UnityEngine.SceneManagement that the scripts
// name in using directives; the marker types only make the namespaces exist.
namespace UnityEngine.UI
{
	internal static class NamespaceMarker { }
}

namespace UnityEngine.SceneManagement
{
	internal static class NamespaceMarker { }
}
