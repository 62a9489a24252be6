// Stand-in for the phone's Java side, reached through UnityEngine's AndroidJavaClass and
// AndroidJavaObject: there is no Java VM here. Each object keeps the calls made on it, method and
// arguments, so that a run can show them; a call with a result returns the type's default.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class AndroidJavaObject {
		public readonly string className;
		public readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className) {
			this.className = className;
		}

		public void Call(string methodName, params object[] args) {
			calls.Add(methodName + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");
		}

		public T Call<T>(string methodName, params object[] args) {
			Call(methodName, args);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {

		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(className + "." + fieldName);
	}
}
