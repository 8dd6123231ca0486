using System.Xml;


namespace Peltatec

{
	/// <summary>

	/// Objectif

	/// </summary>

	public class Objective: Element

	{

		private string _description;

		private string _topic;



		/// <summary>
		/// Argument order here is long label first, then short label, unlike the base Element
		/// constructor.
		/// </summary>
		public Objective(): this(null,null,null,null){}
		/// <summary>

		/// Constructeur du nouvel objectif

		/// </summary>

		/// <param name="shortlabel">Le label court</param>

		/// <param name="longLabel">Le label long</param>

		/// <param name="description">La description</param>

		/// <param name="topic">Le theme</param>

		public Objective(string longLabel, string shortlabel, string description, string topic)

		{

			ShortLabel=shortlabel;

			LongLabel=longLabel;

			Description=description;

			Topic=topic;

		}	
		/// <summary>

		/// Transporte l'element en xml

		/// </summary>

		/// <returns>Renvoie l'element en xml</returns>

		public override string toXml()

		{

			XmlDocument doc = new XmlDocument();

			XmlElement  Temp;

			XmlElement obj = doc.CreateElement("","objective","");



			Temp=doc.CreateElement("","longlabel","");

			Temp.AppendChild(doc.CreateTextNode(LongLabel));

			obj.AppendChild(Temp);



			Temp=doc.CreateElement("","shortlabel","");

			Temp.AppendChild(doc.CreateTextNode(ShortLabel));

			obj.AppendChild(Temp);



			Temp=doc.CreateElement("","description","");

			Temp.AppendChild(doc.CreateTextNode(Description));

			obj.AppendChild(Temp);



			Temp =doc.CreateElement("","topic","");

			Temp.AppendChild(doc.CreateTextNode(Topic));

			obj.AppendChild(Temp);



			doc.AppendChild(obj);

			return doc.OuterXml;

		}
		public override object Clone()

		{

			// Keeps the constructor's long-then-short argument order.
			return new Objective(LongLabel,ShortLabel,_description,_topic);

		}
		/// <summary>

		/// Accesseur sur l'attribut description

		/// </summary>

		public string Description

		{

			get{return _description;}

			set{_description=value;}

		}



		/// <summary>

		/// Accesseur sur l'attribut Topic

		/// </summary>

		public string Topic

		{

			get{return _topic;}

			set{_topic=value;}

		}

	}

}
