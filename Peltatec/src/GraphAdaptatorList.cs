/*
 * Typed wrapper over CollectionBase that stores GraphAdaptator objects. Its indexer casts each
 * stored element back to GraphAdaptator.
 */
using System;

namespace Peltatec
{
	public class GraphAdaptatorList : System.Collections.CollectionBase		
	{
		public GraphAdaptatorList ()
		{
		}
		
		public void Add (GraphAdaptator adaptator)
		{
			this.List.Add (adaptator);
		}

		public void Remove (GraphAdaptator adaptator)
		{
			this.List.Remove (adaptator);
		}
		
		public GraphAdaptator this[int index] 
		{
			get 
			{
				if (index > this.List.Count)
					throw (new ArgumentOutOfRangeException());
				else
					return (GraphAdaptator) this.List[index];
			}
			set 
			{
				this.List[index] = value;
			}
		}
	}
}
