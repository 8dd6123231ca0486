/*
 * Represents a user with name, contact, company, profession, role and a comment. The first name is
 * mirrored into LongLabel and the last name into ShortLabel, which are the labels ElementList uses
 * to detect duplicates. toXml writes all nine fields, in a fixed order, as children of a user
 * element. Clone passes the stored fields back through the full constructor, so its labels end up
 * mirrored the same way.
 */
using System.Xml;



namespace Peltatec

{
	/// <summary>

	/// Description résumée de User.

	/// </summary>

	public class User:Element

	{



		private string _firstname;

		private string _lastname;

		private string _email;

		private string _telephone;

		private string _adress;

		private string _company;

		private string _profession;

		private string _role;

		private string _comment;	



		/// <summary>
		/// Sets the labels directly and then again through the FirstName and LastName setters, so
		/// they end up equal to firstname and lastname.
		/// </summary>
		public User(string firstname,string lastname,string email,string telephone,string adress,string company,string profession,string role,string comment)

		{

			LongLabel=firstname;

			ShortLabel=lastname;

			FirstName=firstname;

			LastName=lastname;

			Email=email;

			Telephone=telephone;

			Adress=adress;

			Company=company;

			Profession=profession;

			Role=role;

			Comment=comment;

		}
		/// <summary>
		/// Leaves every field and both labels null, so ElementList.Add rejects such a user until
		/// both names are set to non-empty strings.
		/// </summary>
		public User()

		{



		}
		/// <summary>

		/// Transporte l'element en xml

		/// </summary>

		/// <returns>Renvoie l'element en xml</returns>

		public override string toXml()

		{

			// Every field is written whether or not it is empty, unlike Interview.toXml, which
			// leaves out empty optional fields.
			XmlDocument doc = new XmlDocument();

			XmlElement  Temp;

			XmlElement act = doc.CreateElement("","user","");



			Temp=doc.CreateElement("","firstname","");

			Temp.AppendChild(doc.CreateTextNode(FirstName));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","lastname","");

			Temp.AppendChild(doc.CreateTextNode(LastName));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","email","");

			Temp.AppendChild(doc.CreateTextNode(Email));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","telephone","");

			Temp.AppendChild(doc.CreateTextNode(Telephone));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","adress","");

			Temp.AppendChild(doc.CreateTextNode(Adress));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","company","");

			Temp.AppendChild(doc.CreateTextNode(Company));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","profession","");

			Temp.AppendChild(doc.CreateTextNode(Profession));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","role","");

			Temp.AppendChild(doc.CreateTextNode(Role));

			act.AppendChild(Temp);



			Temp=doc.CreateElement("","comment","");

			Temp.AppendChild(doc.CreateTextNode(Comment));

			act.AppendChild(Temp);



			doc.AppendChild(act);

			return doc.OuterXml;



		}



		public override object Clone()

		{

			return new User(_firstname,_lastname,_email,_telephone,_adress,_company,_profession,_role,_comment);

		}





		/// <summary>

		/// Accesseur sur FirstName

		/// </summary>

		public string FirstName

		{

			get{return _firstname;}

			// Keeps LongLabel equal to the first name. ElementList's label lookup compares a label
			// against both labels of every entry, so a user whose first name equals another user's
			// last name is refused as a duplicate.
			set

			{ 

				_firstname=value;

				LongLabel=_firstname;

			}

		}



		/// <summary>

		/// Accesseur sur LastName

		/// </summary>

		public string LastName

		{

			get{return _lastname;}

			// Keeps ShortLabel equal to the last name. With first name X and last name Y, the user
			// is found in an ElementList by either "X" or "Y".
			set

			{

				_lastname=value;

				ShortLabel=_lastname;

			}

		}



		/// <summary>

		/// Accesseur sur l'attribut email

		/// </summary>

		public string Email

		{

			get{return _email;}

			set{_email=value;}

		}

		

		/// <summary>

		/// Accesseur sur Telephone

		/// </summary>

		public string Telephone

		{

			get{return _telephone;}

			set{_telephone=value;}

		}



		/// <summary>

		/// Accesseur sur Adress

		/// </summary>

		public string Adress

		{

			get{return _adress;}

			set{_adress=value;}

		}



		/// <summary>

		/// Accesseur sur Company

		/// </summary>

		public string Company

		{

			get{return _company;}

			set{_company=value;}

		}



		/// <summary>

		/// Accesseur sur Profession

		/// </summary>

		public string Profession

		{

			get{return _profession;}

			set{_profession=value;}

		}



		/// <summary>

		/// Accesseur sur Role

		/// </summary>

		public string Role

		{

			get{return _role;}

			set{_role=value;}

		}



		/// <summary>

		/// Accesseur sur Comment

		/// </summary>

		public string Comment

		{

			get{return _comment;}

			set{_comment=value;}

		}





	}

}
