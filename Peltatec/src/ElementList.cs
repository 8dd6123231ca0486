using System;

using System.Collections;


using System.Windows.Forms;

using System.Xml;

namespace Peltatec

{
	/// <summary>

	/// Abstraction d'une liste d'elements

	/// </summary>

	public class ElementList:CollectionBase

	{
		public ElementList()

		{

		}	
		/// <summary>

		/// Clone la liste

		/// </summary>

		/// <returns>La liste clonee</returns>

		public ElementList Clone()

		{

			ElementList elList=new ElementList();

			foreach(Element el in this) elList.Add((Element) el.Clone());

			return elList;

		}
		/// <summary>

		/// Convertit une liste en xml

		/// </summary>

		/// <param name="RootElement">La racine xml</param>

		/// <returns>Le xml correspondant</returns>

		public String toXml(String RootElement)

		{

			XmlDocument doc = new XmlDocument();

			// An empty list yields an empty string rather than an empty root element.
			if (Count==0) return "";

			XmlElement Root = doc.CreateElement("",RootElement,"");

			XmlDocumentFragment xfrag = doc.CreateDocumentFragment();

			for(int i=0;i<Count;i++)

			{

				// Each item's XML is parsed into the reused fragment; appending moves its nodes
				// under Root and leaves the fragment empty for the next item.
				xfrag.InnerXml = this[i].toXml();

				Root.AppendChild(xfrag);

			}

			doc.AppendChild(Root);

			return doc.OuterXml;

		}

		/// <summary>

		/// Ajoute un element a la liste

		/// </summary>

		/// <param name="element">L'element</param>

		public bool Add(Element element) 

		{ 
			// Rejected items are reported in a message box and the call returns false instead of
			// throwing.
			if (IsValidElement(element)){ List.Add(element); return true;}

			else MessageBox.Show(XmlLabelHandler.GetMsg("ErreurDoublon")+element.ShortLabel+"' '"+element.LongLabel+"'",XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			return false;
		}

		//Test si l'element est present dans la liste

		private bool IsValidElement(Element element)
		{
			// Interviews have no labels, so they bypass the duplicate and non-empty checks.
			if(element.GetType().ToString()=="Peltatec.Interview"){return true;}
			// Valid only if both labels are non-null, non-empty, and neither matches a short or
			// long label already in the list.
			if(this[element.LongLabel]==-1 && this[element.ShortLabel]==-1 && element.LongLabel!=null && element.ShortLabel!=null && element.LongLabel!="" && element.ShortLabel!="") {return true;}
			return false;
		}

		/// <summary>

		/// Retire un element de la liste

		/// </summary>

		/// <param name="element">l'element</param>

		///

		public void Remove(Element element) { List.Remove(element); }

		/// <summary>

		/// Accede a un element par son index

		/// </summary>

		/// <param name="index">L'index</param>

		/// <returns></returns>

		public Element this[int index] 

		{ 

			get 

			{ 

				return (Element) List[index]; 

			} 

			set 

			{ 

				// Only replaces an existing slot; setting at Count or beyond throws instead of
				// appending.
				if (index < List.Count) 

					List[index] = value;

				else

					throw new Exception("ListElement -- index out of range");

			} 

		}
		/// <summary>

		/// Cherche un element dans la liste en fonction de son Label court ou long

		/// </summary>

		/// <param name="label">Le label</param>

		/// <returns>L'index admis ou -1</returns>

		public int this[string label] 

		{ 

			get 

			{ 

		// Linear search over both labels; the first item whose short or long label equals the
		// given text wins.
		for (int i=0;i<Count;i++)

			if(this[i].LongLabel==label||this[i].ShortLabel==label)

				return i; 

		return -1;

			} 

		}

	}

}
