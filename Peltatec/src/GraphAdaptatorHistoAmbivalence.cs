/*
 * Shows a histogram with one bar per actor. The bars come from the vector the project provides for
 * Vector3EQ, and each bar is named by long label, short label or a numbered fallback, depending on
 * _longTitle.
 */
using WordDocumentEditor;

namespace Peltatec
{
	public class GraphAdaptatorHistoAmbivalence : GraphAdaptatorHisto 
	{
		public GraphAdaptatorHistoAmbivalence (string name, string description, MatrixType matrixType, Project project) : base(name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("histoAmb");
		}
		
		/// <summary>
		/// Fills the name array first. It then sets the title, the names and a single unlabelled
		/// series, attaches the project's property and click handlers, and calls drawGraph last so
		/// every setting is in place before drawing.
		/// </summary>
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			int i;
			// The number of bar names follows ActorList, not the length of the provided vector.
			int length = project.ActorList.Count;
			string [] actorName = new string [length];
			// The cast has no check, so Provide must return a VectorDefault for Vector3EQ or the
			// cast throws.
			VectorDefault ambivalence = (VectorDefault) project.Provide (MatrixType.Vector3EQ);
			FormGraphHisto formGraphHisto = (FormGraphHisto)formGraph;
			
			// noms des actors en fonction de la variable qui a été sélectionnée (longue ou courte)
			for (i=0; i<length; i++)
			{
				if (_longTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
				{
					actorName [i] = project.ActorList[i].LongLabel;
				}
				else if (_longTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
				{
					actorName [i] = project.ActorList[i].ShortLabel;
				}
				else
				{
					// Fallback names count from 0, so the third actor gets the "ActorA" message
					// followed by 2.
					actorName [i] = XmlLabelHandler.GetMsg("ActorA") + i;
				}
			}
			
			
			//Nom de la fenetre d'aide dynamique et du tag correspondant
			InterfaceHelp.DynamicHelp(formGraphHisto, XmlLabelHandler.GetMsg("histoAmb"));
			
			formGraphHisto.Text = _formTitle;
			formGraphHisto.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
			formGraphHisto.StringList = actorName;
			formGraphHisto.ClearValues();
			formGraphHisto.AddValues(ambivalence);
			
			formGraphHisto.PropertyDelegate = new FormGraphHisto.HistoPropertyDelegate(project.PropertyButton);
			formGraphHisto.ClicStringDelegate = new FormGraphHisto.HistoClicStringDelegate(project.AFCClick);	
			formGraphHisto.drawGraph();
		} 
	}
}
