// Stand-in for Unity's UnityEngine.GameObject: a named object holding components, found by name,
// and SendMessage delivering a message to its components as Unity does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		private static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string name;

		public GameObject(string name){
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name){
			return scene.FindLast(g => g.name == name);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new(){
			T component = new T();
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name on each component: with the value where it takes one
		/// argument, with none where it takes none. A receiver's exception reaches the caller as is.
		/// </summary>
		public void SendMessage(string methodName, object value){
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName);
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}
}
