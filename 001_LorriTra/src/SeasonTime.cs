/*
 * Represents a point in time as a season and week pair, with value equality and ordering. Ordering
 * goes through one combined number, so CompareTo and the comparison operators agree, while
 * equality compares the two fields directly.
 */
using System;
using UnityEngine;

namespace LorriTra
{
	public struct SeasonTime : IComparable
	{
		public readonly int season;
		public readonly int week;

		public SeasonTime(int seasonNumber, int weekNumber)
		{
			season = seasonNumber;
			week = weekNumber;
		}

		/// <summary>
		/// Packs both fields into one number for ordering; season 2, week 5 gives 2005, which sorts
		/// after season 1, week 999 at 1999.
		/// </summary>
		private int timestamp { get { return season * 1000 + week; } }

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(obj, null))
				return false;

			if (!(obj is SeasonTime))
				return false;

			SeasonTime other = (SeasonTime)obj;

			return Equals(other);
		}

		public bool Equals(SeasonTime other)
		{
			return week == other.week && season == other.season;
		}

		public override int GetHashCode()
		{
			// Swapped pairs such as season 3 week 5 and season 5 week 3 share a hash, and Equals
			// still tells them apart.
			return week.GetHashCode() ^ season.GetHashCode();
		}

		public int CompareTo(object obj)
		{
			// A null argument counts as smaller, so any SeasonTime sorts after null.
			if (object.ReferenceEquals(obj, null))
				return 1;

			if (!(obj is SeasonTime))
				throw new ArgumentException("Cannot compare a non SeasonTime object");

			SeasonTime other = (SeasonTime)obj;

			if (this.timestamp < other.timestamp)
				return -1;
			else if (this.timestamp == other.timestamp)
				return 0;
			else
				return 1;
		}

		public static bool operator ==(SeasonTime l, SeasonTime r)
		{
			return l.Equals(r);
		}

		public static bool operator !=(SeasonTime l, SeasonTime r)
		{
			return !l.Equals(r);
		}

		public static bool operator <(SeasonTime l, SeasonTime r)
		{
			return l.timestamp < r.timestamp;
		}

		public static bool operator >(SeasonTime l, SeasonTime r)
		{
			return l.timestamp > r.timestamp;
		}

		public static bool operator <=(SeasonTime l, SeasonTime r)
		{
			return l.timestamp <= r.timestamp;
		}

		public static bool operator >=(SeasonTime l, SeasonTime r)
		{
			return l.timestamp >= r.timestamp;
		}

		public static readonly SeasonTime Origin = new SeasonTime(1, 1);
	}
}
