using System;
using System.Collections;

namespace Peltatec
{
	/// <summary>
	/// Une liste typifie de MatrixType.
	/// Pour le moment nous n'avons pas besoin de gerer les performances
	///  car cette liste sera tres petite.
	/// </summary>
	[Serializable]
	public class ObserverList : CollectionBase
	{	
		/// <summary>
		/// Kept small, so the linear Remove cost does not matter.
		/// </summary>
		public ObserverList()
		{
		}

		public void Add(MatrixType type)
		{
			List.Add(type);
		}
		
		/// <summary>
		/// Removes only the first equal item.
		/// </summary>
		public void Remove(MatrixType type)
		{
			List.Remove(type);
		}

		public MatrixType this[int index]
		{
			get
			{
				// Bounds are checked here so a bad index raises this message, not the one from the
				// inner list.
				if(index < List.Count && index >= 0)
					return (MatrixType)List[index];
				else
					throw new System.Exception("ObserverList -- index out of range");
			}
			set
			{
				if(index < List.Count && index >= 0)
					List[index] = value;
				else
					throw new System.Exception("ObserverList -- index out of range");
			}
		}
	}
}
