/*
 * Typed list of matrices built on CollectionBase. Clone copies each matrix through its virtual
 * Clone, so the copies are independent; subclasses that override Clone keep their type, and the
 * others come back as plain MatrixDefault.
 */
using System.Collections;

namespace Peltatec
{
    public class MatrixList : CollectionBase
    {
        public MatrixList()
        {
        }
        public void Add(MatrixDefault matrix)
        {
            List.Add(matrix);
        }
        public void Remove(MatrixDefault matrix)
        {
            List.Remove(matrix);
        }
        public object Clone()
        {
            MatrixList tempList = new MatrixList();
            for (int i = 0; i < List.Count; i++)
            {
                tempList.Add((MatrixDefault)this[i].Clone());
            }
            return tempList;
        }
        public MatrixDefault this[int index]
        {
            get
            {
                return (MatrixDefault)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
    }
}
