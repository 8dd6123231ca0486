using System;




namespace Peltatec

{
	/// <summary>

	/// Element generic

	/// </summary>

	public class Element

	{

		string _shortLabel;

		string _longLabel;



		public Element() {}
		public Element(string shortLabel, string longLabel)

		{

			_shortLabel = shortLabel;

			_longLabel = longLabel;	

		}

		/// <summary>
		/// The base element serializes to an empty string, which ElementList.toXml parses into no
		/// nodes.
		/// </summary>
		public virtual string toXml(){return "";}
		/// <summary>
		/// Copies only the two labels; subclasses override to copy their own fields.
		/// </summary>
		public virtual Object Clone(){return new Element(_shortLabel, _longLabel);}
		/// <summary>

		/// Accessor on ShortLabel

		/// </summary>

		public string ShortLabel

		{

			get{return _shortLabel;}

			set{_shortLabel=value;}

		}

		/// <summary>

		/// Accessor on LongLabel

		/// </summary>

		public string LongLabel

		{

			get{return _longLabel;}

			set{_longLabel=value;}

		}

	}

}
