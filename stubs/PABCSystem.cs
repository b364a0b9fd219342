// Stand-in for the PABCSystem runtime unit, which no package registry serves: only the
// members that src/Program.cs calls, and the module classes that it initialises.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PABCSystem
{
	public static class PABCSystem
	{
		public static bool IsConsoleApplication;
		public static Dictionary<string, string> __CONFIG__ = new Dictionary<string, string>();
		private static System.Random random = new System.Random();
		
		public static void Randomize()
		{
			random = new System.Random(Guid.NewGuid().GetHashCode());
		}
		
		// An integer from a to b, both included.
		public static int Random(int a, int b)
		{
			return random.Next(a, b + 1);
		}
		
		// The string followed by the value, numbers in invariant form (2.5, not 2,5).
		public static string df(string s, object value)
		{
			return s + Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		public static void __InitModule__() { }
		public static void __FinalizeModule__() { }
	}
}

namespace __RedirectIOMode_implementation______
{
	public static class __RedirectIOMode_implementation______
	{
		public static void __InitModule__() { }
	}
}
