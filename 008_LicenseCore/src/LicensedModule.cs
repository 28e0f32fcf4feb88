/*
 * Pairs a product name with an id and orders instances by name only, which the sorted list and
 * binary search in License depend on.
 */
using System;

namespace LicenseCore
{
	internal class LicensedModule : IComparable<LicensedModule>
	{
		internal string ProductName;
		internal string ProductId;


		public int CompareTo(LicensedModule other)
		{
			return string.Compare(this.ProductName, other.ProductName);
		}
	}
}
