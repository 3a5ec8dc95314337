// Stand-in for Unity's UnityEngine.UI namespace: UIManager imports it but uses none of its types,
// so it holds nothing but this empty marker.
namespace UnityEngine.UI
{
	internal static class Namespace
	{
	}
}
