/*
 * Draws the vector the project provides for VectorRStar as a one-series histogram over the actors.
 * Each bar carries the actor's long label, short label or a numbered fallback, as chosen by
 * _longTitle.
 */
using WordDocumentEditor;

namespace Peltatec
{
	public class GraphAdaptatorHistoRStar : GraphAdaptatorHisto 
	{
		public GraphAdaptatorHistoRStar (string name, string description, MatrixType matrixType, Project project) : base(name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("histoR");
		}
		
		/// <summary>
		/// Prepares all bar names first. It then fills the form's title, names and single series,
		/// hooks the project's property and click handlers, and draws only at the end.
		/// </summary>
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			int i;
			int length = project.ActorList.Count;
			string [] actorName = new string [length];
			// The cast is unchecked, so Provide must hand back a VectorDefault for VectorRStar.
			VectorDefault rStar = (VectorDefault) project.Provide (MatrixType.VectorRStar);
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
					// Fallback names start at 0, so the first actor shows as the "ActorA" message
					// followed by "0".
					actorName [i] = XmlLabelHandler.GetMsg("ActorA") + i;
				}
			}
			
			//Nom de la fenetre d'aide dynamique et du tag correspondant
			InterfaceHelp.DynamicHelp(formGraphHisto, XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid.R"));
			
			formGraphHisto.Text = _formTitle;
			formGraphHisto.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
			formGraphHisto.StringList = actorName;
			formGraphHisto.ClearValues();
			// A single series without legend text is added after clearing the form's previous
			// values.
			formGraphHisto.AddValues(rStar);
			
			formGraphHisto.PropertyDelegate = new FormGraphHisto.HistoPropertyDelegate(project.PropertyButton);
			formGraphHisto.ClicStringDelegate = new FormGraphHisto.HistoClicStringDelegate(project.AFCClick);	
			formGraphHisto.drawGraph();
		} 
	}
}
