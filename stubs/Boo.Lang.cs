// Stand-in for the Boo runtime (Boo.Lang.dll), which NuGet does not serve: only the two
// RuntimeServices members that src/micHandler1.cs calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType);
		}
	}
}
