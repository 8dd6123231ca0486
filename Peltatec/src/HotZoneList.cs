/*
 * Holds HotZone entries in insertion order and finds which zone covers a point by a linear scan.
 * Zones may overlap, and the earliest added zone that contains the point wins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Peltatec
{
    public class HotZoneList : System.Collections.CollectionBase
    {
        public HotZoneList()
        {
        }

        public void Add(HotZone hotZone)
        {
            List.Add(hotZone);
        }

        public HotZone this[int index]
        {
            get
            {
                return ((HotZone)List[index]);
            }
        }


        public bool Contains(Point pt)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Contains(pt))
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Returns null both when no zone covers the point and when the covering zone's Data is
        /// null, so use Contains to tell the two cases apart.
        /// </summary>
        public object GetDataAt(Point pt)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Contains(pt))
                {
                    return (this[i].Data);
                }
            }
            return (null);
        }

        /// <summary>
        /// Does the same first-match scan as the Point overload, with exclusive right and bottom
        /// edges.
        /// </summary>
        public object GetDataAt(int x, int y)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Contains(x, y))
                {
                    return (this[i].Data);
                }
            }
            return (null);
        }
    }
}
