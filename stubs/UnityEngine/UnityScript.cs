// Stand-in for UnityScript's runtime, which comes with the Unity engine: the members that src/ calls.
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	/// <summary>A list that grows when an index past its end is set.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value, CultureInfo.InvariantCulture);
	}
}
