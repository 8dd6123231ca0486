/*
 * Plots actors on a plane from the 1CAA matrix. DistanceAnalyse gives coordinates whose first two
 * columns become x and y, and both axes are mirrored by GetOppVect before the labels are placed.
 * Clicks are routed to project.GraphPlanClickActor, and the eigenvalues are kept for ShowVP.
 */
namespace Peltatec
{
	public class GraphAdaptatorPlanConvergence1CAA : GraphAdaptatorPlan
	{
		public GraphAdaptatorPlanConvergence1CAA (string name, string description, MatrixType matrixType, Project project) : base (name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("plan1CAA");
			Title = _formTitle;
		}

		/// <summary>
		/// Reads and writes _lnkGraph instead of the formGraph argument, so the form must already
		/// be built.
		/// </summary>
		protected override void computeAndDrawGraph (FormGraph formGraph)
		{
			MatrixDefault matrixCAA = project.Provide (MatrixType.Matrix1CAA);
			DistanceAnalyse distanceAnalyse = new DistanceAnalyse (matrixCAA, true);
			MatrixDefault distanceMatrix = distanceAnalyse.AnalyseDistance ();

			VectorDefault vectorValue1Plan = GetVectorCol (distanceMatrix, 0);
			VectorDefault vectorValue2Plan = GetVectorCol (distanceMatrix, 1);

			// Stored before the coordinates are negated; negation leaves the eigenvalues
			// unchanged.
			_eigenValues = distanceAnalyse.EigenValues;

			// Both axes are flipped in place: a point computed at (0.3, 0.1) is drawn at (-0.3,
			// -0.1).
			vectorValue1Plan = GetOppVect (vectorValue1Plan);
			vectorValue2Plan = GetOppVect (vectorValue2Plan);

			((FormGraphPlan)_lnkGraph).LabelsClear ();
			((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate (project.GraphPlanClickActor);
			
			Graphic2DTextList planEntities = new Graphic2DTextList ();
			if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
			{
				// Each row i of the result takes the label of actor i.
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
