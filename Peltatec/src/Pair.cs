/*
 * Holds two untyped values that callers read and replace independently; either may be null.
 */
namespace Peltatec
{
	public class Pair
	{
		private object _first, _second;

		public Pair(object first, object second)
		{
			_first = first;
			_second =second;
		}

		public object First
		{
			get
			{
				return _first;
			}
			set
			{
				_first = value;
			}
		}

		public object Second
		{
			get
			{
				return _second;
			}
			set
			{
				_second = value;
			}
		}
	}
}
