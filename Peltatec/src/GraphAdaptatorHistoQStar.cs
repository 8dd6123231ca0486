/*
 * Draws the vector the project provides for VectorQStar as a one-series histogram over the actors.
 * Bars are named by long label, short label or a numbered fallback, according to _longTitle.
 */
using WordDocumentEditor;

namespace Peltatec
{
	public class GraphAdaptatorHistoQStar : GraphAdaptatorHisto 
	{
		public GraphAdaptatorHistoQStar (string name, string description, MatrixType matrixType, Project project) : base(name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("histoQ");
		}
		
		/// <summary>
		/// Builds the name array before touching the form. It then sets title, names and the single
		/// series, attaches the project's property and click handlers, and calls drawGraph last.
		/// </summary>
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			int i;
			int length = project.ActorList.Count;
			string [] actorName = new string [length];
			// The vector is cast without a check, so Provide must return a VectorDefault for
			// VectorQStar.
			VectorDefault qStar = (VectorDefault) project.Provide (MatrixType.VectorQStar);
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
					// Fallback names are numbered from 0, so actor index 2 shows as the "ActorA"
					// message plus "2".
					actorName [i] = XmlLabelHandler.GetMsg("ActorA") + i;
				}
			}
			
			//Nom de la fenetre d'aide dynamique et du tag correspondant
			InterfaceHelp.DynamicHelp(formGraphHisto, XmlLabelHandler.GetMsg("GraphAdaptatorBalanceMA.Help"));
			
			formGraphHisto.Text = _formTitle;
			formGraphHisto.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
			formGraphHisto.StringList = actorName;
			formGraphHisto.ClearValues();
			// Only one series is added, with no legend text, unlike the two labelled series of the
			// 2MAO and 3MAO histograms.
			formGraphHisto.AddValues(qStar);
			
			formGraphHisto.PropertyDelegate = new FormGraphHisto.HistoPropertyDelegate(project.PropertyButton);
			formGraphHisto.ClicStringDelegate = new FormGraphHisto.HistoClicStringDelegate(project.AFCClick);	
			formGraphHisto.drawGraph();
		} 
	}
}
