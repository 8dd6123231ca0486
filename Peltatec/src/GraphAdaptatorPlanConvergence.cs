/*
 * Plots actors on a plane from the 2CAA matrix. DistanceAnalyse turns the matrix into coordinates,
 * columns 0 and 1 give x and y, and both axes are negated before the points are labelled. Clicks
 * go to project.GraphPlanClickActor, and the eigenvalues are stored for ShowVP.
 */
namespace Peltatec
{
	public class GraphAdaptatorPlanConvergence : GraphAdaptatorPlan
	{
		public GraphAdaptatorPlanConvergence (string name, string description, MatrixType matrixType, Project project) : base (name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("plan2CAA");
			Title = _formTitle;
		}

		/// <summary>
		/// Uses _lnkGraph rather than formGraph, so the plan form must exist before this is called.
		/// </summary>
		protected override void computeAndDrawGraph (FormGraph formGraph)
		{
			MatrixDefault matrixCAA = project.Provide (MatrixType.Matrix2CAA);
			DistanceAnalyse distanceAnalyse = new DistanceAnalyse (matrixCAA, true);
			MatrixDefault distanceMatrix = distanceAnalyse.AnalyseDistance ();

			VectorDefault vectorValue1Plan = GetVectorCol (distanceMatrix, 0);
			VectorDefault vectorValue2Plan = GetVectorCol (distanceMatrix, 1);

			// Eigenvalues are taken from the analysis before the negation, which changes only the
			// coordinates.
			_eigenValues = distanceAnalyse.EigenValues;

			// GetOppVect negates in place and returns the same vector, so a point computed at
			// (0.4, -0.2) is drawn at (-0.4, 0.2).
			vectorValue1Plan = GetOppVect (vectorValue1Plan);
			vectorValue2Plan = GetOppVect (vectorValue2Plan);

			((FormGraphPlan)_lnkGraph).LabelsClear ();
			((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate (project.GraphPlanClickActor);
			
			Graphic2DTextList planEntities = new Graphic2DTextList ();
			if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
			{
				// Row i of the distance result is labelled with actor i.
				for (int i = 0; i < vectorValue1Plan.Height; i++) 
					planEntities.Add (project.ActorList [i].LongLabel, (float) vectorValue1Plan [i], (float) vectorValue2Plan [i]);
			}
			else
				if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
				{
					for (int i = 0; i < vectorValue1Plan.Height; i++) 
						planEntities.Add (project.ActorList [i].ShortLabel, (float) vectorValue1Plan [i], (float) vectorValue2Plan [i]);
				}
				else
					for (int i = 0; i < vectorValue1Plan.Height; i++) 
						planEntities.Add (XmlLabelHandler.GetMsg("ActorA") + (i + 1).ToString (), (float) vectorValue1Plan [i], (float) vectorValue2Plan [i]);

			((FormGraphPlan)_lnkGraph).LabelsAdd (planEntities);
			((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate (project.PropertyButton);
			((FormGraphPlan)_lnkGraph).VPDelegate = new FormGraphPlan.PlanVPDelegate (ShowVP);
			InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("PlanCAA.Help"));
			_lnkGraph.drawGraph ();
		}
	}
}
