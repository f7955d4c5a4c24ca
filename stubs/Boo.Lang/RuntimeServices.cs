// Stand-in for the Boo runtime (Boo.Lang.Runtime) that compiled UnityScript calls: dynamic
// equality (numbers compare by value whatever their boxed type), string concatenation and casts.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs) return true;
			if (lhs == null || rhs == null) return false;
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType.IsArray && value is UnityScript.Lang.Array)
			{
				UnityScript.Lang.Array a = (UnityScript.Lang.Array)value;
				System.Array r = System.Array.CreateInstance(toType.GetElementType(), a.length);
				for (int i = 0; i < a.length; i++) r.SetValue(a[i], i);
				return r;
			}
			return Convert.ChangeType(value, toType);
		}
	}
}
