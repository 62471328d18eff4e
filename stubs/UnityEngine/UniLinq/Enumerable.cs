// Stand-in for Unity's UniLinq (its own LINQ): the operators the client uses, handed on to System.Linq.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UniLinq
{
	public static class Enumerable
	{
		public static IEnumerable<TSource> Where<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			return System.Linq.Enumerable.Where(source, predicate);
		}

		public static IEnumerable<TResult> Select<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
		{
			return System.Linq.Enumerable.Select(source, selector);
		}

		public static IOrderedEnumerable<TSource> OrderBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return System.Linq.Enumerable.OrderBy(source, keySelector);
		}

		public static IOrderedEnumerable<TSource> OrderByDescending<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return System.Linq.Enumerable.OrderByDescending(source, keySelector);
		}

		public static IOrderedEnumerable<TSource> ThenBy<TSource, TKey>(this IOrderedEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return System.Linq.Enumerable.ThenBy(source, keySelector);
		}

		public static IOrderedEnumerable<TSource> ThenByDescending<TSource, TKey>(this IOrderedEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return System.Linq.Enumerable.ThenByDescending(source, keySelector);
		}

		public static List<TSource> ToList<TSource>(this IEnumerable<TSource> source)
		{
			return System.Linq.Enumerable.ToList(source);
		}

		public static TSource[] ToArray<TSource>(this IEnumerable<TSource> source)
		{
			return System.Linq.Enumerable.ToArray(source);
		}

		public static Dictionary<TKey, TSource> ToDictionary<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			return System.Linq.Enumerable.ToDictionary(source, keySelector);
		}

		public static Dictionary<TKey, TElement> ToDictionary<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector)
		{
			return System.Linq.Enumerable.ToDictionary(source, keySelector, elementSelector);
		}

		public static bool Contains<TSource>(this IEnumerable<TSource> source, TSource value)
		{
			return System.Linq.Enumerable.Contains(source, value);
		}

		public static IEnumerable<TSource> Distinct<TSource>(this IEnumerable<TSource> source)
		{
			return System.Linq.Enumerable.Distinct(source);
		}

		public static IEnumerable<TSource> Concat<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second)
		{
			return System.Linq.Enumerable.Concat(first, second);
		}

		public static IEnumerable<TSource> Reverse<TSource>(this IEnumerable<TSource> source)
		{
			return System.Linq.Enumerable.Reverse(source);
		}

		public static int Count<TSource>(this IEnumerable<TSource> source)
		{
			return System.Linq.Enumerable.Count(source);
		}

		public static int Count<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			return System.Linq.Enumerable.Count(source, predicate);
		}

		public static TSource FirstOrDefault<TSource>(this IEnumerable<TSource> source)
		{
			return System.Linq.Enumerable.FirstOrDefault(source);
		}

		public static TSource FirstOrDefault<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			return System.Linq.Enumerable.FirstOrDefault(source, predicate);
		}

		public static TResult Max<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
		{
			return System.Linq.Enumerable.Max(source, selector);
		}

		public static TResult Min<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
		{
			return System.Linq.Enumerable.Min(source, selector);
		}
	}
}
