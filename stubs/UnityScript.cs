// Stand-in for the UnityScript runtime's dynamic Array and Boo's RuntimeServices.UnboxInt32, which
// the scripts converted from UnityScript call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();

		/// <summary>Setting past the end grows the array.</summary>
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index)
					items.Add(null);
				items[index] = value;
			}
		}

		public int push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public override string ToString() { return string.Join(",", items.Select(i => Convert.ToString(i, CultureInfo.InvariantCulture))); }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }
	}
}
