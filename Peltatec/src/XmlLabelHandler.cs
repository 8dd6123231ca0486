using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace Peltatec
{
	/// <summary>
	/// Handles all XML files
	/// </summary>
	abstract class XmlLabelHandler
	{

		private static Hashtable _allLabelByClassHashTable = new Hashtable();
		private static XmlDocument _xmlMsg = new XmlDocument();
		private static bool _validationFailed;

		/// <summary>
		/// Returns the class dictionary
		/// </summary>
		/// <param name="keyClass"></param>
		/// <returns></returns>
		public static Hashtable GetClassHashTable(string keyClass)
		{
			Hashtable htClass = new Hashtable();
			// The Hashtable indexer returns null for an unknown key, so callers get null rather
			// than an exception.
			htClass = (Hashtable)(_allLabelByClassHashTable[keyClass]);
			return htClass;
		}

		/// <summary>
		/// Retunrs all text messages
		/// </summary>
		/// <param name="nameNode"></param>
		/// <returns></returns>
		public static string GetMsg(string nameNode)
		{
			// An absent tag makes the list lookup return null, and reading InnerText then throws.
			// The message document must be loaded first.
			return (_xmlMsg.GetElementsByTagName(nameNode)[0].InnerText);
		}

		public static Hashtable AllLabelByClassHashTable
		{
			get { return _allLabelByClassHashTable; }
			set { _allLabelByClassHashTable = value; }
		}

		public static XmlDocument XmlMsg
		{
			get { return _xmlMsg; }
			set { _xmlMsg = value; }
		}

		/// <summary>
		/// Loads XML file
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static XmlDocument loadXML(string name)
		{
			XmlDocument xml = new XmlDocument();
			// The file is validated before loading. On failure it is not loaded and the method
			// returns null.
			if (!ValidateXML(name))
				return null;
			xml.Load(name);
			return xml;
		}

		/// <summary>
		/// Verifies if XML file respects limitation rules
		/// </summary>
		/// <param name="FileName"></param>
		/// <returns></returns>
		private static bool ValidateXML(String FileName)
		{
			XmlTextReader reader = new XmlTextReader(FileName);
			try
			{
				XmlValidatingReader validatingReader = new XmlValidatingReader(reader);
				validatingReader.ValidationType = ValidationType.DTD;
				validatingReader.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
				_validationFailed = false;
				// The whole file is read only so that the DTD validation events fire.
				while (validatingReader.Read()) { }
				reader.Close();
			}
			catch (Exception e)
			{
				// Exceptions make validation fail. Validation errors that go to the handler
				// are shown, and also make validation fail.
				System.Windows.Forms.MessageBox.Show(e.Message);
				reader.Close();
				return false;
			}

			return !_validationFailed;
		}
		
		/// <summary>
		/// XML File validation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private static void ValidationHandler(object sender, ValidationEventArgs args)
		{
			// This reads captions from _xmlMsg, so the message file must already be loaded when
			// validation errors occur.
			_validationFailed = true;
			System.Windows.Forms.MessageBox.Show(GetMsg("ErreurFichier") +"\r\n\r\n" + args.Message, GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
