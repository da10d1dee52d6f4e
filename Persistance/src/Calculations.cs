/*
 * Draws random integers from one Random instance shared by all callers.
 */
using System;

namespace Persistance
{
	public static class Calculations
	{	
		static Random r = new Random();
		public static int RandomNumber(int from, int to)
		{	
			// The upper bound is exclusive, so RandomNumber(1, 7) yields 1 through 6.
			return r.Next(from, to);
		}

	}
}
