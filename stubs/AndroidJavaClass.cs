// Stand-in for Unity's UnityEngine.AndroidJavaClass: it finds the class of that full name among the
// loaded assemblies (here the C# stand-ins of the Java classes) and reads its static fields.
using System;
using System.Linq;

namespace UnityEngine {
	public class AndroidJavaClass {
		private readonly Type javaClass;

		public AndroidJavaClass(string className){
			javaClass = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			if (javaClass == null)
				throw new TypeLoadException("Java class not found: " + className);
		}

		public T GetStatic<T>(string fieldName){
			return AndroidJavaObject.Convert<T>(javaClass.GetField(fieldName).GetValue(null));
		}
	}
}
