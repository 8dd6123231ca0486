/*
 * Reorders an IList in place, comparing each position with every later one through a
 * caller-supplied comparison and swapping in the direction set by the shared static Order.
 */
using System;
using System.Windows.Forms;
using System.Collections;
namespace Peltatec
{
	/// <summary>
	/// Implements a bubble sort.
	/// </summary>
	public class Sort
	{
		public Sort()
		{
		}

		public delegate int ComparisonDelegate(object left, object right);

		/// <summary>
		/// Static, so setting Order affects every later BubbleSort call in the process.
		/// </summary>
		private static SortOrder _sortOrder = SortOrder.Ascending;

		public static int BubbleSort(IList collection, ComparisonDelegate function)
		{
			int Swaps=0;

			// Null or a list with fewer than two items is left unchanged and 0 is returned.
			if(collection == null || collection.Count < 2)
				return Swaps;

			object Temporary;

			//Bubble sort works in ascending order.
			if(_sortOrder == SortOrder.Ascending)
			{
				for(int OuterLoop=0; OuterLoop < collection.Count; OuterLoop++)
				{
					
					for(int InnerLoop= OuterLoop + 1; InnerLoop < collection.Count; InnerLoop++)
					{
						// Swaps only when the comparison returns exactly 1, so a comparer
						// returning other positive values leaves that pair alone. For [3, 1, 2]
						// this gives [1, 2, 3] with 2 swaps.
						if(function(collection[OuterLoop], collection[InnerLoop]) == 1)
						{
							Temporary=collection[OuterLoop];
							collection[OuterLoop]=collection[InnerLoop];
							collection[InnerLoop]=Temporary;
							Swaps++;
						}
					}
				}
			}
			else
			{
				for(int OuterLoop=0; OuterLoop < collection.Count; OuterLoop++)
				{
					for(int InnerLoop= OuterLoop + 1; InnerLoop < collection.Count; InnerLoop++)
					{
						if(function(collection[OuterLoop], collection[InnerLoop]) == -1)
						{
							Temporary=collection[OuterLoop];
							collection[OuterLoop]=collection[InnerLoop];
							collection[InnerLoop]=Temporary;
							Swaps++;
						}
					}
				}
			}
			return Swaps;
		}

		public static SortOrder Order
		{
			get
			{
				return _sortOrder;
			}
			set
			{
				_sortOrder = value;
			}
		}
	}
}
