/*
 * Keeps an ordered, serializable list of Graphic2DText labels and forwards move, scale, random and
 * angle calls to every element. The Min/Max properties scan the list for the extent of anchor
 * points (PointPosition) or of label boxes (LabelPosition plus Width and Height). They throw on an
 * empty list, so check Count first.
 */
using Micmac;
using System;
using System.Collections;
using System.Drawing;
namespace Peltatec
{
	[Serializable]
	public class Graphic2DTextList : ArrayList
	{
		public Graphic2DTextList()
		{
		}

		/// <summary>
		/// Builds a new Graphic2DText from each element of lst, so the new list holds new objects
		/// instead of sharing references with lst; Clone relies on this.
		/// </summary>
		public Graphic2DTextList(Graphic2DTextList lst)
		{
			for (int a = 0; a < lst.Count; a++)
			{
				Add(new Graphic2DText(lst.Get(a)));
			}
		}

		/// <summary>
		/// Casts the stored object, so an element added through the untyped ArrayList.Add that is
		/// not a Graphic2DText makes this throw InvalidCastException.
		/// </summary>
		public Graphic2DText Get(int index)
		{
			return (Graphic2DText)this[index];
		}

		public void Add(string text, float x, float y)
		{
			Add(new Graphic2DText(text, x, y));
		}

		public void Add(string text, float x, float y, Color backColor, Color selectColor)
		{
			Add(new Graphic2DText(text, x, y, backColor, selectColor));
		}

		public void Add(Graphic2DTextList lst)
		{
			for (int a = 0; a < lst.Count; a++)
			{
				Add(new Graphic2DText(lst.Get(a)));
			}
		}

		public void Translate(float x, float y)
		{
			for (int a = 0; a < Count; a++)
			{
				Get(a).Translate(x, y);
			}
		}

		public void Transform(float muX, float muY)
		{
			for (int a = 0; a < Count; a++)
			{
				Get(a).Transform(muX, muY);
			}
		}

		/// <summary>
		/// Starts from the first element and keeps the smallest PointPosition.X. MinY, MaxX and
		/// MaxY follow the same pattern on the other coordinate or with the larger value.
		/// </summary>
		public float MinX
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).PointPosition.X;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					if (Get(a).PointPosition.X < ret)
					{
						ret = Get(a).PointPosition.X;
					}
				}
				return ret;
			}
		}

		public float MinY
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).PointPosition.Y;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					if (Get(a).PointPosition.Y < ret)
					{
						ret = Get(a).PointPosition.Y;
					}
				}
				return ret;
			}
		}

		public float MaxX
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).PointPosition.X;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					if (Get(a).PointPosition.X > ret)
					{
						ret = Get(a).PointPosition.X;
					}
				}
				return ret;
			}
		}

		public float MaxY
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).PointPosition.Y;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					if (Get(a).PointPosition.Y > ret)
					{
						ret = Get(a).PointPosition.Y;
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Reads LabelPosition rather than PointPosition, giving the left edge of all label boxes
		/// together.
		/// </summary>
		public float MinXLabel
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).LabelPosition.X;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					Graphic2DText tmp = Get(a);
					ret = (float)Math.Min(tmp.LabelPosition.X, ret);
				}
				return ret;
			}
		}

		public float MinYLabel
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).LabelPosition.Y;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					Graphic2DText tmp = Get(a);
					ret = (float)Math.Min(tmp.LabelPosition.Y, ret);
				}
				return ret;
			}
		}

		/// <summary>
		/// Uses each label box's right edge: a label at X 10 with Width 30 gives 40, and the
		/// largest edge wins. MaxYLabel does the same with Y plus Height.
		/// </summary>
		public float MaxXLabel
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).LabelPosition.X + Get(0).Width;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					Graphic2DText tmp = Get(a);
					ret = (float)Math.Max(tmp.LabelPosition.X + tmp.Width, ret);
				}
				return ret;
			}
		}

		public float MaxYLabel
		{
			get
			{
				float ret;
				if (Count > 0)
				{
					ret = Get(0).LabelPosition.Y + Get(0).Height;
				}
				else
				{
					throw new InvalidOperationException("La liste doit contenir au moins un GraphicVariable");
				}
				for (int a = 1; a < Count; a++)
				{
					Graphic2DText tmp = Get(a);
					ret = (float)Math.Max(tmp.LabelPosition.Y + tmp.Height, ret);
				}
				return ret;
			}
		}
		public void Random(System.Random rnd)
		{
			for (int a = 0; a < Count; a++)
			{
				Get(a).Random(360);
			}
		}

		/// <summary>
		/// Goes through the copy constructor, so the clone holds new element objects rather than
		/// the references a plain ArrayList.Clone would copy.
		/// </summary>
		public override object Clone()
		{
			return new Graphic2DTextList(this);
		}

		/// <summary>
		/// Returns the first element whose Text equals text by ordinal comparison, or null, so
		/// later duplicates are never reached.
		/// </summary>
		public Graphic2DText this[string text]
		{
			get
			{
				for (int a = 0; a < Count; a++)
				{
					if (Get(a).Text == text)
					{
						return Get(a);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Returns the first element in list order whose label box contains the point, with all
		/// four edges inclusive, or null. For a label at (10, 20) with Width 30 and Height 5, any x
		/// from 10 to 40 and y from 20 to 25 hits it, and where boxes overlap the earlier element
		/// wins.
		/// </summary>
		public Graphic2DText GetDataAt(int x, int y)
		{
			foreach (Graphic2DText tmp in this)
			{
				if (x >= tmp.LabelPosition.X)
					if (x <= tmp.LabelPosition.X + tmp.Width)
						if (y >= tmp.LabelPosition.Y)
							if (y <= tmp.LabelPosition.Y + tmp.Height)
							{
								return tmp;
							}
			}
			return null;
		}

		public void CalcGoodAngles(Rectangle bound)
		{
			foreach (Graphic2DText tmp in this)
			{
				tmp.CalcGoodAngles(bound);
			}
		}
	}
}
