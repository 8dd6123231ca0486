/*
 * Plots actors on a plane from the difference between the 2CAA and 2DAA matrices. The difference
 * goes through DistanceAnalyse; columns 0 and 1 of its result become x and y, and each row becomes
 * one labelled point. Clicks on a point go to project.GraphPlanClickActor, and the eigenvalues are
 * stored for the VP button.
 */
namespace Peltatec
{
	public class GraphAdaptatorPlanCAADAA : GraphAdaptatorPlan
	{
		public GraphAdaptatorPlanCAADAA (string name, string description, MatrixType matrixType, Project project) : base (name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("planCAADAA");
			Title = _formTitle;
		}

		protected override void computeAndDrawGraph (FormGraph formGraph)
		{
			MatrixDefault matrixDAA = project.Provide (MatrixType.Matrix2DAA);
			MatrixDefault matrixCAA = project.Provide (MatrixType.Matrix2CAA);
			
			MatrixDefault matrixDAACAA = new MatrixDefault(matrixCAA.Height, matrixCAA.Width);
			// The variable takes the result of CAA minus DAA, so the convergence matrix is the
			// left operand and divergence is subtracted from it.
			matrixDAACAA = matrixCAA - matrixDAA;

			DistanceAnalyse distanceAnalyse = new DistanceAnalyse (matrixDAACAA, true);
			MatrixDefault distanceMatrix = distanceAnalyse.AnalyseDistance ();

			// Column 0 gives the horizontal coordinate and column 1 the vertical one; the
			// coordinates are drawn as returned, with no sign flip.
			VectorDefault vectorValue1Plan = GetVectorCol (distanceMatrix, 0);
			VectorDefault vectorValue2Plan = GetVectorCol (distanceMatrix, 1);

			_eigenValues = distanceAnalyse.EigenValues;

			((FormGraphPlan)_lnkGraph).LabelsClear ();
			((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate (project.GraphPlanClickActor);

			Graphic2DTextList planEntities = new Graphic2DTextList ();
			if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
			{
				// Row i of the distance result is labelled with actor i, so the loop reads
				// ActorList[i] for every row of the result.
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
			InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("planCAADAA"));
			_lnkGraph.drawGraph ();
		}
	}
}
