// Stand-in for Unity's UnityEngine.AndroidJavaObject: it wraps a plain C# object standing for a Java
// object and calls its public methods by name through reflection, as JNI would on Android.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	public class AndroidJavaObject {
		private readonly object javaObject;

		/// <summary>Wraps a Java-side object; null stands for a Java null.</summary>
		public AndroidJavaObject(object javaObject){
			this.javaObject = javaObject;
		}

		/// <summary>Zero for a Java null, the object's identity otherwise.</summary>
		public IntPtr GetRawObject(){
			return javaObject == null ? IntPtr.Zero : new IntPtr(RuntimeHelpers.GetHashCode(javaObject));
		}

		public void Call(string methodName, params object[] args){
			Invoke(javaObject, methodName, args);
		}

		public T Call<T>(string methodName, params object[] args){
			return Convert<T>(Invoke(javaObject, methodName, args));
		}

		/// <summary>An object result asked for as AndroidJavaObject comes back wrapped.</summary>
		internal static T Convert<T>(object result){
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(result);
			return (T)result;
		}

		/// <summary>
		/// Calls the public method of that name whose parameters fit the arguments; a null argument
		/// fits any reference type. A method the object lacks is an error, as on Android.
		/// </summary>
		private static object Invoke(object target, string methodName, object[] args){
			MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), args));
			if (method == null)
				throw new MissingMethodException(target.GetType().FullName, methodName);
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		private static bool Fits(ParameterInfo[] parameters, object[] args){
			if (parameters.Length != args.Length)
				return false;
			for (int i = 0; i < args.Length; i++) {
				Type type = parameters[i].ParameterType;
				if (args[i] == null ? type.IsValueType : !type.IsInstanceOfType(args[i]))
					return false;
			}
			return true;
		}
	}
}
