/*
 * Sequence and string helpers: a cartesian product over several collections, plus common-prefix
 * lookup and removal for strings.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Talnonex.AccuMark.Extensions
{
	public static class EnumerableExtension
	{
		/// <summary>
		/// Compute the cartesian product of a list of collections 
		/// </summary>
		/// <param name="sequences"></param>
		/// <returns></returns>
		public static IEnumerable<IEnumerable<T>> CartesianProduct<T>(this IEnumerable<IEnumerable<T>> sequences)
		{
			IEnumerable<IEnumerable<T>> emptyProduct = new[] { Enumerable.Empty<T>() };
			// Starts from one empty tuple and, for each sequence, extends every tuple by each of
			// its items: [1,2] and [a,b] give 1a, 1b, 2a, 2b. No sequences yields one empty tuple,
			// and any empty sequence yields none.
			return sequences.Aggregate(emptyProduct, (accumulator, sequence) => accumulator.SelectMany(accseq => sequence, (accseq, item) => accseq.Concat(new[] {item})));
		}
	}

	public static class StringExtension
	{
		public static string GetPrefix(string first, string second)
		{
			if (first == null || second == null)
			{
				return null;
			}

			int index = 0;
			for (int i = 0; i < Math.Min(first.Length, second.Length); ++i)
			{
				if (first[i] != second[i])
				{
					break;
				}
				++index;
			}
			return first.Substring(0, index);
		}

		public static string GetPrefix(IEnumerable<string> strings)
		{
			// An empty input becomes a single null, so the result is null; any null element also
			// makes the whole result null.
			return strings.DefaultIfEmpty().Aggregate(GetPrefix);
		}

		public static IEnumerable<string> RemovePrefix(IEnumerable<string> strings)
		{
			string prefix = GetPrefix(strings);
			if (string.IsNullOrEmpty(prefix))
			{
				return strings;
			}

			return strings.Select(s => s.Substring(prefix.Length, s.Length - prefix.Length));
		}

		public static string RemovePrefixInPlace(ref string first, ref string second)
		{
			string prefix = GetPrefix(first, second);
			// Both references are changed only when a non-empty prefix exists; with "AB#C" and
			// "ABD", they become "#C" and "D", and "AB" is returned.
			if (string.IsNullOrEmpty(prefix))
			{
				return prefix;
			}

			first = first.Substring(prefix.Length, first.Length - prefix.Length);
			second = second.Substring(prefix.Length, second.Length - prefix.Length);
			return prefix;
		}
	}
}
