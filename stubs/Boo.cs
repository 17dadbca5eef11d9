// Stand-in for Boo.Lang's runtime services (the package is not served): the equality operator that
// scripts converted from Boo call.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>True when the two values are equal; numbers of any type compare by value.</summary>
		public static bool EqualityOperator (object lhs, object rhs)
		{
			if (IsNumber (lhs) && IsNumber (rhs))
				return Convert.ToDouble (lhs) == Convert.ToDouble (rhs);
			return Equals (lhs, rhs);
		}

		static bool IsNumber (object value) => value is sbyte || value is byte || value is short || value is ushort
			|| value is int || value is uint || value is long || value is ulong || value is float || value is double || value is decimal;
	}
}
