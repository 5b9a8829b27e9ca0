// Stand-in for Unity's UnityEngine.MonoBehaviour: the base class of a component, empty here.
namespace UnityEngine {
	public class MonoBehaviour {
	}
}
