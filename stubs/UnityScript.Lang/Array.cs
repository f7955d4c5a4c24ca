// Stand-in for the UnityScript runtime (UnityScript.Lang): the dynamic Array and the Extensions
// class that a using alias names.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		internal List<object> items;
		public Array(params object[] items) { this.items = new List<object>(items); }
		public object this[int index] { get { return items[index]; } }
		public int length { get { return items.Count; } }
	}

	public static class Extensions { }
}
