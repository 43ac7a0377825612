/*
 * Plain holder of a name, a count and a millisecond value.
 */
using System;


namespace BriviNex
{
	public class UpdateStatData
	{
		public string Name;

		public int Count;

		public int MSec;

		public UpdateStatData(string name, int count, int msec)
		{
			this.Name = name;
			this.Count = count;
			this.MSec = msec;
		}
	}

}
