using System;
using System.Drawing;

namespace Peltatec
{
	/// <summary>
	/// A text label drawn as a box near an anchor point of a plan or a graph.
	/// <para>The box is placed around the anchor by a distance and an angle in degrees. Angle 0
	/// puts the box on the right of the anchor, 90 above it, 180 on its left and 270 below it
	/// (screen y grows downwards). The dotted line from the anchor meets the box at LinkPoint,
	/// which lies on the box border at the given distance from the anchor, so the box never
	/// covers its own anchor.</para>
	/// <para>Until MoveAway or Random is called, the box sits at the anchor: LabelPosition is
	/// PointPosition, which is what the graph layout relies on.</para>
	/// </summary>
	[Serializable]
	public class Graphic2DText
	{
		#region Attributes

		private string _text;
		private PointF _pointPosition;
		private SizeF _size = new SizeF(0, 0);

		/// <summary>
		/// Distance in pixels between the anchor and the box border.
		/// </summary>
		private float _distance = 0;

		/// <summary>
		/// Direction of the box from the anchor, in degrees [0, 360).
		/// </summary>
		private int _angle = 0;

		/// <summary>
		/// False while the box sits at the anchor; MoveAway and Random set it.
		/// </summary>
		private bool _placed = false;

		/// <summary>
		/// Angles keeping the box inside _bounds, or null before CalcGoodAngles.
		/// The array is replaced, never modified, so copies may share it.
		/// </summary>
		private int[] _goodAngles = null;
		private Rectangle _bounds;

		private bool _visible = true;
		private Color _backColor = Color.LightYellow;
		private Color _selectColor = Color.Yellow;

		/// <summary>
		/// Generator used by Random(int), which is given no generator by its callers.
		/// </summary>
		private static System.Random _random = new System.Random();

		/// <summary>
		/// Unit vectors of the whole-degree angles, in screen coordinates.
		/// </summary>
		private static PointF[] _directions = CalcDirections();

		#endregion

		#region Constructors

		/// <summary>
		/// Label anchored at (0,0).
		/// </summary>
		/// <param name="text">Text of the label</param>
		public Graphic2DText(string text) : this(text, 0, 0)
		{
		}

		/// <summary>
		/// Label anchored at (x,y) with the default colors (LightYellow, Yellow when selected).
		/// </summary>
		/// <param name="text">Text of the label</param>
		/// <param name="x">Anchor abscissa</param>
		/// <param name="y">Anchor ordinate</param>
		public Graphic2DText(string text, float x, float y) : this(text, x, y, Color.LightYellow, Color.Yellow)
		{
		}

		/// <summary>
		/// Label anchored at (x,y) with its own colors.
		/// </summary>
		/// <param name="text">Text of the label</param>
		/// <param name="x">Anchor abscissa</param>
		/// <param name="y">Anchor ordinate</param>
		/// <param name="backColor">Normal back color of the box</param>
		/// <param name="selectColor">Back color of the box under the mouse</param>
		public Graphic2DText(string text, float x, float y, Color backColor, Color selectColor)
		{
			_text = text;
			_pointPosition = new PointF(x, y);
			_backColor = backColor;
			_selectColor = selectColor;
		}

		/// <summary>
		/// Copy constructor: the new label is independent of the source.
		/// </summary>
		/// <param name="label">Label to copy</param>
		public Graphic2DText(Graphic2DText label)
		{
			Copy(label);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Text of the label.
		/// </summary>
		public string Text
		{
			get { return _text; }
		}

		/// <summary>
		/// Anchor point. Setting it moves the box along, keeping distance and angle.
		/// </summary>
		public PointF PointPosition
		{
			get { return _pointPosition; }
			set
			{
				_pointPosition = value;
				UpdateGoodAngles();
			}
		}

		/// <summary>
		/// Anchor point truncated to integers.
		/// </summary>
		public Point PointPositionInt
		{
			get { return new Point((int)_pointPosition.X, (int)_pointPosition.Y); }
		}

		/// <summary>
		/// Size of the box, usually the measured size of the text.
		/// </summary>
		public SizeF Size
		{
			get { return _size; }
			set
			{
				_size = value;
				UpdateGoodAngles();
			}
		}

		/// <summary>
		/// Width of the box.
		/// </summary>
		public float Width
		{
			get { return _size.Width; }
		}

		/// <summary>
		/// Height of the box.
		/// </summary>
		public float Height
		{
			get { return _size.Height; }
		}

		/// <summary>
		/// Top-left corner of the box. It is PointPosition until MoveAway or Random is called.
		/// </summary>
		public PointF LabelPosition
		{
			get
			{
				if(!_placed)
					return _pointPosition;
				return LabelPositionAt(_angle, _distance);
			}
		}

		/// <summary>
		/// Top-left corner of the box truncated to integers.
		/// </summary>
		public Point LabelPositionInt
		{
			get
			{
				PointF position = LabelPosition;
				return new Point((int)position.X, (int)position.Y);
			}
		}

		/// <summary>
		/// Point where the line from the anchor meets the box border: anchor + distance in the
		/// direction of the angle. It is the anchor itself while the box sits at the anchor.
		/// </summary>
		public PointF LinkPoint
		{
			get
			{
				if(!_placed)
					return _pointPosition;
				PointF direction = Direction(_angle);
				return new PointF(_pointPosition.X + _distance * direction.X,
					_pointPosition.Y + _distance * direction.Y);
			}
		}

		/// <summary>
		/// False hides the label from the graph (node selection).
		/// </summary>
		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		/// <summary>
		/// Back color of the box.
		/// </summary>
		public Color BackColor
		{
			get { return _backColor; }
		}

		/// <summary>
		/// Back color of the box when the mouse is over it.
		/// </summary>
		public Color SelectColor
		{
			get { return _selectColor; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Moves the anchor, and the box with it, by (x,y).
		/// </summary>
		public void Translate(float x, float y)
		{
			_pointPosition = new PointF(_pointPosition.X + x, _pointPosition.Y + y);
			UpdateGoodAngles();
		}

		/// <summary>
		/// Scales the anchor by muX and muY. The box follows the anchor but keeps its size,
		/// distance and angle.
		/// </summary>
		public void Transform(float muX, float muY)
		{
			_pointPosition = new PointF(_pointPosition.X * muX, _pointPosition.Y * muY);
			UpdateGoodAngles();
		}

		/// <summary>
		/// Sets the distance between the anchor and the box border, keeping the angle.
		/// </summary>
		/// <param name="distance">Distance in pixels</param>
		public void MoveAway(int distance)
		{
			_distance = distance;
			_placed = true;
			UpdateGoodAngles();
		}

		/// <summary>
		/// Gives the box a new angle taken in [0, degrees), among the good angles of that range
		/// when CalcGoodAngles found some, keeping the distance.
		/// </summary>
		/// <param name="degrees">Upper bound (excluded) of the angle, 360 for any direction</param>
		public void Random(int degrees)
		{
			int nbGood = 0;
			if(_goodAngles != null)
			{
				foreach(int angle in _goodAngles)
					if(angle < degrees)
						nbGood++;
			}

			if(nbGood > 0)
			{
				// _goodAngles is sorted, so the first nbGood ones are those below degrees
				_angle = _goodAngles[_random.Next(nbGood)];
			}
			else
			{
				_angle = _random.Next(degrees) % 360;
			}
			_placed = true;
		}

		/// <summary>
		/// Gives the box a new angle, among the good angles when CalcGoodAngles found some,
		/// else any angle of the circle, keeping the distance.
		/// </summary>
		/// <param name="rnd">Random generator</param>
		public void Random(System.Random rnd)
		{
			if(_goodAngles != null && _goodAngles.Length > 0)
				_angle = _goodAngles[rnd.Next(_goodAngles.Length)];
			else
				_angle = rnd.Next(360);
			_placed = true;
		}

		/// <summary>
		/// Computes the angles (whole degrees) for which the box, at the current distance, lies
		/// inside bounds, edges included. The bounds are kept, so the good angles are computed
		/// again whenever the anchor, the size or the distance changes.
		/// </summary>
		/// <param name="bounds">Drawing area</param>
		public void CalcGoodAngles(Rectangle bounds)
		{
			_bounds = bounds;

			int[] good = new int[360];
			int nbGood = 0;
			for(int angle = 0; angle < 360; angle++)
			{
				PointF position = LabelPositionAt(angle, _distance);
				if(position.X >= bounds.Left &&
					position.X + _size.Width <= bounds.Right &&
					position.Y >= bounds.Top &&
					position.Y + _size.Height <= bounds.Bottom)
				{
					good[nbGood++] = angle;
				}
			}

			_goodAngles = new int[nbGood];
			Array.Copy(good, _goodAngles, nbGood);
		}

		/// <summary>
		/// Copy of this label.
		/// </summary>
		public Graphic2DText Clone()
		{
			return new Graphic2DText(this);
		}

		/// <summary>
		/// Copies the whole state of label (text, anchor, size, placement, colors, visibility)
		/// into this label.
		/// </summary>
		/// <param name="label">Label to copy</param>
		public void Copy(Graphic2DText label)
		{
			_text = label._text;
			_pointPosition = label._pointPosition;
			_size = label._size;
			_distance = label._distance;
			_angle = label._angle;
			_placed = label._placed;
			_goodAngles = label._goodAngles;
			_bounds = label._bounds;
			_visible = label._visible;
			_backColor = label._backColor;
			_selectColor = label._selectColor;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Unit vectors of the angles 0 to 359 in screen coordinates (y downwards, so 90 points
		/// up).
		/// </summary>
		private static PointF[] CalcDirections()
		{
			PointF[] directions = new PointF[360];
			for(int angle = 0; angle < 360; angle++)
			{
				double radian = angle * Math.PI / 180.0;
				directions[angle] = new PointF((float)Math.Cos(radian), (float)-Math.Sin(radian));
			}
			return directions;
		}

		/// <summary>
		/// Unit vector of an angle in degrees.
		/// </summary>
		private static PointF Direction(int angle)
		{
			return _directions[angle];
		}

		/// <summary>
		/// Top-left corner of the box placed at angle and distance from the anchor. The box
		/// centre is on the ray from the anchor, far enough for the border to be hit at the
		/// given distance.
		/// </summary>
		private PointF LabelPositionAt(int angle, float distance)
		{
			PointF direction = Direction(angle);
			float halfWidth = _size.Width / 2;
			float halfHeight = _size.Height / 2;

			// Distance from the centre to the border along the ray
			float toBorder = float.MaxValue;
			if(Math.Abs(direction.X) > 1e-6f)
				toBorder = Math.Min(toBorder, halfWidth / Math.Abs(direction.X));
			if(Math.Abs(direction.Y) > 1e-6f)
				toBorder = Math.Min(toBorder, halfHeight / Math.Abs(direction.Y));

			float centre = distance + toBorder;
			return new PointF(_pointPosition.X + centre * direction.X - halfWidth,
				_pointPosition.Y + centre * direction.Y - halfHeight);
		}

		/// <summary>
		/// Keeps the good angles in step with the geometry once CalcGoodAngles has been called.
		/// </summary>
		private void UpdateGoodAngles()
		{
			if(_goodAngles != null)
				CalcGoodAngles(_bounds);
		}

		#endregion
	}
}
