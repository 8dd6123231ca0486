/*
 * Plots objectives on a plane from the 2COO matrix minus the 2DOO matrix. The difference goes
 * through DistanceAnalyse, and columns 0 and 1 of its result give each objective's x and y. Points
 * are labelled by long, short or numbered names. Clicks call project.GraphPlanClickObjective, and
 * the eigenvalues are stored so the VP button can show them through ShowVP.
 */
using WordDocumentEditor;

namespace Peltatec
{
	public class GraphAdaptatorPlanCOODOO : GraphAdaptatorPlan
	{
		public GraphAdaptatorPlanCOODOO (string name, string description, MatrixType matrixType, Project project) : base(name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("planCOODOO");
			Title = _formTitle;
		}
		
		protected override void computeAndDrawGraph (FormGraph formGraph)
		{
			MatrixDefault matrixDOO = project.Provide (MatrixType.Matrix2DOO);
			MatrixDefault matrixCOO = project.Provide (MatrixType.Matrix2COO);
			
			MatrixDefault matrixDOOCOO = new MatrixDefault(matrixCOO.Height, matrixCOO.Width);
			// The subtraction puts convergence first: each cell is the COO value minus the DOO
			// value.
			matrixDOOCOO = matrixCOO - matrixDOO;
			
			DistanceAnalyse distanceAnalyse = new DistanceAnalyse (matrixDOOCOO, true);
			MatrixDefault distanceMatrix = distanceAnalyse.AnalyseDistance ();

			// Unlike the actor convergence plans, these coordinates are used as returned, without
			// the sign flip of GetOppVect.
			VectorDefault vectorValue1Plan = GetVectorCol (distanceMatrix, 0);
			VectorDefault vectorValue2Plan = GetVectorCol (distanceMatrix, 1);

			_eigenValues = distanceAnalyse.EigenValues;

			((FormGraphPlan)_lnkGraph).LabelsClear ();
			((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate (project.GraphPlanClickObjective);

			Graphic2DTextList planEntities = new Graphic2DTextList ();
			if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
			{
				// Row i of the distance result gets objective i's label, so ObjectiveList is read
				// once per row.
				for (int i = 0; i < vectorValue1Plan.Height; i++) 
					planEntities.Add (project.ObjectiveList [i].LongLabel, (float) vectorValue1Plan [i], (float) vectorValue2Plan [i]);
			}
			else
			if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
				{
					for (int i = 0; i < vectorValue1Plan.Height; i++) 
						planEntities.Add (project.ObjectiveList [i].ShortLabel, (float) vectorValue1Plan [i], (float) vectorValue2Plan [i]);
				}
				else
					for (int i = 0; i < vectorValue1Plan.Height; i++) 
						planEntities.Add (XmlLabelHandler.GetMsg("ObjectiveO") + (i + 1).ToString (), (float) vectorValue1Plan [i], (float) vectorValue2Plan [i]);
					
			((FormGraphPlan)_lnkGraph).LabelsAdd (planEntities);
			((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate (project.PropertyButton);
			((FormGraphPlan)_lnkGraph).VPDelegate = new FormGraphPlan.PlanVPDelegate (ShowVP);
			InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("planCOODOO"));
			_lnkGraph.drawGraph ();
		}
	}
}
