/*
 * Holds one interview: who was interviewed, with optional function, contact and company, plus the
 * interviewer, a date and the content. toXml writes an interview element that groups the
 * interviewee fields in a nested interviewed element, followed by the interviewer, date and
 * content. Neither the constructor nor Clone sets the inherited labels, so both stay null.
 * ElementList still accepts interviews because it checks the type name before it checks labels.
 */
using System;


using System.Xml;



namespace Peltatec

{
	public class Interview:Element

	{

		private string _interviewed;

		private string _interviewer;

		private string _function;

		private string _contact;

		private string _company;

		private string _content;

		

		private DateTime _date;



		public Interview(string interviewed, string interviewer, DateTime date, string content, string function, string contact, string company)

		{

			Interviewed=interviewed;

			Interviewer=interviewer;

			Date=date;

			Content=content;

			Function=function;

			Contact = contact;

			Company = company;



		}



		public override string toXml()

		{

			XmlDocument doc = new XmlDocument();

			// Returns an empty string when any of the three required fields is empty, and the
			// enclosing ElementList then appends nothing for that interview. A null field is not
			// equal to "" and so does not trigger this early return.
			if(Interviewed==""||Interviewer==""||Content=="") {return "";}

			XmlElement  Temp;

			XmlElement act = doc.CreateElement("","interview","");



			XmlElement Temp2 = doc.CreateElement("","interviewed","");



			Temp=doc.CreateElement("","nameinterviewed","");

			Temp.AppendChild(doc.CreateTextNode(Interviewed));

			Temp2.AppendChild(Temp);



			// Empty optional fields are left out of the interviewed element entirely, rather than
			// written as empty elements.
			if(Function!="")

			{

				Temp=doc.CreateElement("","function","");

				Temp.AppendChild(doc.CreateTextNode(Function));

				Temp2.AppendChild(Temp);

			}



			if(Contact!="")

			{

				Temp=doc.CreateElement("","contact","");

				Temp.AppendChild(doc.CreateTextNode(Contact));

				Temp2.AppendChild(Temp);

			}



			if(Company!="")

			{

				Temp=doc.CreateElement("","company","");

				Temp.AppendChild(doc.CreateTextNode(Company));

				Temp2.AppendChild(Temp);

			}

			act.AppendChild(Temp2);



			Temp=doc.CreateElement("","interviewer","");

			Temp.AppendChild(doc.CreateTextNode(Interviewer));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","date","");

			// DateTime.ToString() uses the current culture's format, so the text written depends
			// on the machine's settings.
			Temp.AppendChild(doc.CreateTextNode(Date.ToString()));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","content","");

			Temp.AppendChild(doc.CreateTextNode(Content.ToString()));

			act.AppendChild(Temp);



			doc.AppendChild(act);



			return doc.OuterXml;

		}



		/// <summary>
		/// Copies the seven fields through the constructor, so the clone's labels stay null just
		/// like the original's.
		/// </summary>
		public override object Clone()

		{

			return new Interview(_interviewed,_interviewer,_date,_content,_function,_contact,_company);

		}



		/// <summary>

		/// Accessor on Company

		/// </summary>

		public string Company

		{

			get{return _company;}

			set{_company=value;}

		}



		/// <summary>

		/// Accessor on Contact

		/// </summary>

		public string Contact

		{

			get{return _contact;}

			set{_contact=value;}

		}







		/// <summary>

		/// Accessor on Function

		/// </summary>

		public string Function

		{

			get{return _function;}

			set{_function=value;}

		}



		/// <summary>

		/// Accessor on Interviewed

		/// </summary>

		public string Interviewed

		{

			get{return _interviewed;}

			set{_interviewed=value;}

		}



		/// <summary>

		/// Accessor on Interviewer

		/// </summary>

		public string Interviewer

		{

			get{return _interviewer;}

			set{_interviewer=value;}

		}



		/// <summary>

		/// Accessor on Date

		/// </summary>

		public DateTime Date

		{

			get{return _date;}

			set{_date=value;}

		}



		/// <summary>

		/// Accessor on Content

		/// </summary>

		public string Content

		{

			get{return _content;}

			set{_content=value;}

		}



	}

}
