/*
 * Models an actor with short and long labels, a description, three plain ArrayLists (goals,
 * strengths, weaknesses) and a list of interviews. Interviews can only be added through
 * AddInterview and read back through GetInterview and GetInterviewNb. toXml builds an actor
 * element from the labels, description and lists, then embeds the XML produced by the interview
 * list. Clone rebuilds the actor from the labels, description and shallow copies of the three
 * ArrayLists, so the copy starts with its own empty interview list.
 */
using System;

using System.Xml;

using System.Collections;

using System.Windows.Forms;



namespace Peltatec

{

	/// <summary>

	/// Classe abstraite de la categorie acteur

	/// </summary>

	public class Actor: Element 

	{

		string _description;

		ArrayList _goalObjList;

		ArrayList _strengthList;

		ArrayList _weaknessList;

		/// <summary>
		/// Created by both constructors and never replaced, so it is never null. It can only be
		/// filled through AddInterview.
		/// </summary>
		ElementList _interview;



		/// <summary>

		/// Constructeur d'un nouvel acteur

		/// </summary>

		/// <param name="shortlabel">Label court</param>

		/// <param name="longLabel">Label Long</param>

		/// <param name="description">Description de l'acteur</param>

		/// <param name="strengthList">Liste des forces de l'acteur</param>

		/// <param name="weaknessList">Liste des faiblesses de l'acteur</param>

		public Actor(string shortlabel, string longLabel, string description, ArrayList goalObjList, ArrayList strengthList, ArrayList weaknessList)

		{

			ShortLabel=shortlabel;

			LongLabel=longLabel;

			// Description is not inherited from Element, so it is set here alongside the two
			// inherited labels.
			Description=description;

			GoalObjList = goalObjList;

			StrengthList = strengthList;

			WeaknessList = weaknessList;

			_interview = new ElementList();

		}	
		/// <summary>
		/// Leaves both labels and the description null, but gives every list an empty instance, so
		/// toXml writes an empty element for each list.
		/// </summary>
		public Actor()

		{



			_interview = new ElementList();

			GoalObjList = new ArrayList();

			StrengthList = new ArrayList();

			WeaknessList = new ArrayList();

		}





		/// <summary>
		/// ElementList.Add lets any Interview through without checking for duplicate labels, so the
		/// call always stores the new interview before returning it.
		/// </summary>
		public Interview AddInterview(string interviewed,string interviewer, DateTime date, string content, string function, string contact, string company)

		{

			Interview element = new Interview(interviewed,interviewer,date,content, function, contact,company);

			_interview.Add(element);

			return element;

		}



		public Interview GetInterview(int index)

		{

			// An index past the end is clamped to the last interview: with 3 interviews, index 7
			// returns the one at index 2. A negative index is not clamped, and with no interviews
			// the clamp gives -1, so the indexer fails in both cases.
			if(index>_interview.Count-1){index=_interview.Count-1;}

			return (Interview) _interview[index];

		}



		public int GetInterviewNb()

		{

			return _interview.Count;

		}





		/// <summary>

		/// Transporte l'element en xml

		/// </summary>

		/// <returns>Renvoie l'element en xml</returns>

		public override string toXml()

		{



			XmlDocument doc = new XmlDocument();

			XmlElement L, act;

			XmlElement Temp;

			XmlDocumentFragment xfrag;



			// The fragment belongs to doc, so the interview XML parsed into it can be appended
			// under act.
			xfrag = doc.CreateDocumentFragment();

			act = doc.CreateElement("","actor","");



			L=doc.CreateElement("","longlabel","");

			L.AppendChild(doc.CreateTextNode(LongLabel));

			act.AppendChild(L);



			L=doc.CreateElement("","shortlabel","");

			L.AppendChild(doc.CreateTextNode(ShortLabel));

			act.AppendChild(L);



			L=doc.CreateElement("","description","");

			L.AppendChild(doc.CreateTextNode(Description));

			act.AppendChild(L);



			// A null list writes no element at all, while an empty list writes an empty goalList
			// element. Each entry is written with ToString().
			if(GoalObjList!=null)

			{

				Temp=doc.CreateElement("","goalList","");

				for(int i=0;i<GoalObjList.Count;i++)

				{

					L=doc.CreateElement("","goal","");

					L.AppendChild(doc.CreateTextNode(GoalObjList[i].ToString()));

					Temp.AppendChild(L);

				}

				act.AppendChild(Temp);

			}

			

			// Weaknesses are written before strengths, which is the reverse of the constructor's
			// parameter order.
			if(WeaknessList!=null)

			{

				Temp=doc.CreateElement("","weaknessList","");

				for(int i=0;i<WeaknessList.Count;i++)

				{

					L=doc.CreateElement("","weakness","");

					L.AppendChild(doc.CreateTextNode(WeaknessList[i].ToString()));

					Temp.AppendChild(L);

				}

				act.AppendChild(Temp);

			}

			if(StrengthList!=null)

			{

				Temp=doc.CreateElement("","strengthList","");

				for(int i=0;i<StrengthList.Count;i++)

				{

					L=doc.CreateElement("","strength","");

					L.AppendChild(doc.CreateTextNode(StrengthList[i].ToString()));

					Temp.AppendChild(L);

				}

				act.AppendChild(Temp);

			}



			// ElementList.toXml returns an empty string when there are no interviews. The fragment
			// then stays empty, and appending it adds nothing to act.
			xfrag.InnerXml=_interview.toXml("interviewList");

			act.AppendChild(xfrag);



			doc.AppendChild(act);

			return doc.OuterXml;



		}



		public override object Clone()

		{

			// The interview list is not passed on, because the constructor creates a new empty
			// one.
			return new Actor(ShortLabel,LongLabel,_description,(ArrayList)_goalObjList.Clone(),(ArrayList)_strengthList.Clone(),(ArrayList)_weaknessList.Clone());

		}
		/// <summary>

		/// Accesseur de la liste des objectifs

		/// </summary>

		public ArrayList GoalObjList

		{

			get{return _goalObjList;}

			set{_goalObjList= value;}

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

		/// Accesseur sur la liste des forces

		/// </summary>

		public ArrayList StrengthList

		{

			get{return _strengthList;}

			set{_strengthList=value;}

		}



		/// <summary>

		/// Accesseur sur la liste des faiblesses

		/// </summary>

		public ArrayList WeaknessList

		{

			get{return _weaknessList;}

			set{_weaknessList=value;}

		}

	}

}
