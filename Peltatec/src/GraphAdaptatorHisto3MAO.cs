using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Graphique des influences associées à la matrice 3MAO
	/// </summary>
	public class GraphAdaptatorHisto3MAO : GraphAdaptatorHisto 
	{
		public GraphAdaptatorHisto3MAO (string name, string description, MatrixType matrixType, Project project) : base(name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("histo3MAO");
		}
		
		/// <summary>
		/// Same computation as for the 2MAO histogram, applied to the 3MAO matrix: per column, the
		/// positive total and the magnitude of the negative total.
		/// </summary>
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			Matrix3MAO m3mao = (Matrix3MAO) project.Provide (MatrixType.Matrix3MAO);
			// The vectors are sized by the matrix width, while the labels use the objective count,
			// so the two counts are expected to agree.
			VectorDefault negativeMac = new VectorDefault (m3mao.Width);
			VectorDefault positiveMac = new VectorDefault (m3mao.Width);
			FormGraphHisto formGraphHisto = (FormGraphHisto)formGraph;
			
			int i,j;
			int length = project.ObjectiveList.Count;
			string [] objectiveName = new string [length];

			// calcul de la somme des valeurs positives et de la somme des valeurs négatives
			for (i=0; i<m3mao.Width; i++) 
			{
				positiveMac[i] = 0.0f;
				negativeMac[i] = 0.0f;
				for (j=0; j<m3mao.Height; j++) 
				{
					// A zero cell goes to the else branch and leaves both totals unchanged. For
					// example, a column of -2, 4 and -1 gives 4 for agreement and 3 for
					// disagreement.
					if (m3mao[j,i] > 0)
						positiveMac[i] += m3mao[j,i];
					else
						negativeMac[i] -= m3mao[j,i];			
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
					// The fallback label uses the zero-based index, so the first objective is
					// suffixed 0.
					objectiveName [i] = XmlLabelHandler.GetMsg("ObjectiveO") + i;
				}
			}
		
			//Nom de la fenetre d'aide dynamique et du tag correspondant
			InterfaceHelp.DynamicHelp(formGraphHisto, XmlLabelHandler.GetMsg("Histo3MAO"));
			
			formGraphHisto.Text = FormTitle;
			formGraphHisto.PropertyDelegate = new FormGraphHisto.HistoPropertyDelegate(project.PropertyButton);
			formGraphHisto.ClicStringDelegate = new FormGraphHisto.HistoClicStringDelegate(project.AFCClick);	
			formGraphHisto.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
			formGraphHisto.StringList = objectiveName;
			// Clearing first keeps repeated draws on a reused form from accumulating series.
			formGraphHisto.ClearValues();
			formGraphHisto.AddValues(positiveMac, XmlLabelHandler.GetMsg("Agree"));
			formGraphHisto.AddValues(negativeMac, XmlLabelHandler.GetMsg("Disagree"));
			formGraphHisto.drawGraph();
		} 
		 
	}
}
