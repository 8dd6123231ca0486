using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Graphique des influences associées à la matrice 2MAO
	/// </summary>
	public class GraphAdaptatorHisto2MAO : GraphAdaptatorHisto 
	{
		/// <summary>
		/// The title is looked up once, when the adaptor is built, so a later change of interface
		/// language is not reflected in an existing adaptor.
		/// </summary>
		public GraphAdaptatorHisto2MAO (string name, string description, MatrixType matrixType, Project project) : base(name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("histo2MAO");	
		}
		
		/// <summary>
		/// Builds one bar pair per column of the 2MAO matrix: the total of its positive cells and
		/// the total magnitude of its negative cells.
		/// </summary>
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			Matrix2MAO m2mao = (Matrix2MAO) project.Provide (MatrixType.Matrix2MAO);
			// Both vectors are sized by the matrix width, while the labels are sized by the
			// objective count, so the two counts are expected to match.
			VectorDefault negativeMac = new VectorDefault (m2mao.Width);
			VectorDefault positiveMac = new VectorDefault (m2mao.Width);
			FormGraphHisto formGraphHisto = (FormGraphHisto)formGraph;
			
			int i,j;
			int length = project.ObjectiveList.Count;
			string [] objectiveName = new string [length];

			// calcul de la somme des valeurs positives et de la somme des valeurs négatives
			for (i=0; i<m2mao.Width; i++) 
			{
				positiveMac[i] = 0.0f;
				negativeMac[i] = 0.0f;
				for (j=0; j<m2mao.Height; j++) 
				{
					// Zero cells fall into the else branch, and subtracting zero leaves the total
					// unchanged. For example, a column of 2, -1, 0 and 3 gives 5 for agreement and
					// 1 for disagreement.
					if (m2mao[j,i] > 0)
						positiveMac[i] += m2mao[j,i];
					else
						negativeMac[i] -= m2mao[j,i];			
				}
			}

			// noms des objectifs en fonction de la variable qui a été sélectionnée (longue ou courte)
			for (i=0; i<length; i++)
			{
				if (_longTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
				{
					objectiveName [i] = project.ObjectiveList[i].LongLabel;
				}
				else if (_longTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
				{
					objectiveName [i] = project.ObjectiveList[i].ShortLabel;
				}
				else
				{
					// The fallback label uses the zero-based index, so the first objective gets
					// the suffix 0.
					objectiveName [i] = XmlLabelHandler.GetMsg("ObjectiveO") + i;
				}
			}
		
			//Nom de la fenetre d'aide dynamique et du tag correspondant
			InterfaceHelp.DynamicHelp(formGraphHisto, XmlLabelHandler.GetMsg("Histo2MAO"));
			
			formGraphHisto.Text = FormTitle;
			formGraphHisto.PropertyDelegate = new FormGraphHisto.HistoPropertyDelegate(project.PropertyButton);
			formGraphHisto.ClicStringDelegate = new FormGraphHisto.HistoClicStringDelegate(project.AFCClick);	
			
			formGraphHisto.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
			formGraphHisto.StringList = objectiveName;
			// The previous series are cleared before adding, so redrawing the same form does not
			// stack old bars.
			formGraphHisto.ClearValues();
			formGraphHisto.AddValues(positiveMac, XmlLabelHandler.GetMsg("Agree"));
			// The order of series matters: agreement is added first and disagreement second.
			formGraphHisto.AddValues(negativeMac, XmlLabelHandler.GetMsg("Disagree"));
			formGraphHisto.drawGraph();
		} 
		 
	}
}
