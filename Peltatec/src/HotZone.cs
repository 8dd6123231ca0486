/*
 * Pairs a rectangle with an arbitrary payload object, so that a point or rectangle can be tested
 * against the area and the payload read back on a hit. Every geometric property and operation
 * forwards to the single Rectangle field. Because Rectangle is a value type held in a field,
 * Offset, Inflate and the property setters change this zone's own rectangle in place.
 */
using System;
using System.Drawing;

namespace Peltatec
{
    public class HotZone
    {
        protected Rectangle _rectangle;
        protected object _data;

        /// <summary>
        /// Protected constructors leave _data null, for subclasses that supply their payload later.
        /// </summary>
        protected HotZone(Rectangle Zone)
        {
            _rectangle = new Rectangle(Zone.Location, Zone.Size);
        }

        protected HotZone(Point Location, Size Size)
        {
            _rectangle = new Rectangle(Location, Size);
        }

        protected HotZone(int x, int y, int width, int height)
        {
            _rectangle = new Rectangle(x, y, width, height);
        }

        public HotZone(Rectangle Zone, object Data)
        {
            _rectangle = new Rectangle(Zone.Location, Zone.Size);
            _data = Data;
        }

        public HotZone(Point Location, Size Size, object Data)
        {
            _rectangle = new Rectangle(Location, Size);
            _data = Data;
        }

        public HotZone(int x, int y, int width, int height, object Data)
        {
            _rectangle = new Rectangle(x, y, width, height);
            _data = Data;
        }

        public object Data
        { get { return _data; } set { _data = value; } }

        public Rectangle Rectangle
        { get { return _rectangle; } set { _rectangle = value; } }

        public Size Size
        { get { return _rectangle.Size; } set { _rectangle.Size = value; } }

        public Point Location
        { get { return _rectangle.Location; } set { _rectangle.Location = value; } }

        public int Top
        { get { return _rectangle.Top; } }

        public int Bottom
        { get { return _rectangle.Bottom; } }

        public int X
        { get { return _rectangle.X; } set { _rectangle.X = value; } }

        public int Y
        { get { return _rectangle.Y; } set { _rectangle.Y = value; } }

        public int Width
        { get { return _rectangle.Width; } set { _rectangle.Width = value; } }

        public int Height
        { get { return _rectangle.Height; } set { _rectangle.Height = value; } }

        public int Left
        { get { return _rectangle.Left; } }

        public int Right
        { get { return _rectangle.Right; } }

        /// <summary>
        /// True only when the rectangle has zero location and size and there is no payload; a
        /// zero-size rectangle that carries data is not empty.
        /// </summary>
        public bool IsEmpty
        { get { return (_rectangle.IsEmpty && ((_data == null))); } }

        /// <summary>
        /// Right and bottom edges are exclusive: a zone at (0,0) of size 10x10 contains (9,9) but
        /// not (10,10).
        /// </summary>
        public bool Contains(Rectangle rect)
        {
            return _rectangle.Contains(rect);
        }

        public bool Contains(Point pt)
        {
            return _rectangle.Contains(pt);
        }

        public bool Contains(int x, int y)
        {
            return _rectangle.Contains(x, y);
        }

        public void Offset(int x, int y)
        {
            _rectangle.Offset(x, y);
        }

        public void Offset(Point pos)
        {
            _rectangle.Offset(pos);
        }

        public override string ToString()
        {
            // A null payload still leaves a trailing space after the rectangle text.
            return _rectangle.ToString() + " " + (_data != null ? _data.ToString() : string.Empty);
        }

        public void Inflate(Size size)
        {
            _rectangle.Inflate(size);
        }

        /// <summary>
        /// Each side moves outward by the amount, so the size grows by twice it: (5,5) 10x10
        /// inflated by (2,3) becomes (3,2) 14x16.
        /// </summary>
        public void Inflate(int width, int height)
        {
            _rectangle.Inflate(width, height);
        }
    }
}
