/*
 * Runs a correspondence analysis on the 3MAO matrix and plots actors and objectives together as
 * labelled points on one plane, actors in yellow tones and objectives in blue tones. Column 0 and
 * column 1 of the row and column coordinate matrices are merged into two coordinate vectors,
 * actors first. These vectors feed a Graphic2DTextList that is handed to the plan form. The
 * eigenvalues are kept in _eigenValues so the form's VP button can show them through ShowVP.
 */
using System.Drawing;

namespace Peltatec
{
	public class GraphAdaptatorPlanAFC3MAO  : GraphAdaptatorPlan
	{
		public GraphAdaptatorPlanAFC3MAO (string name, string description, MatrixType matrixType, Project project) : base (name, description, matrixType, project)
		{
			_formTitle = XmlLabelHandler.GetMsg("planAFC3MAO");
			Title = _formTitle;
		}

		/// <summary>
		/// The correspondence analysis of 3MAO places actors (rows) and objectives (columns) on one
		/// map, using the first two factorial axes.
		/// </summary>
		protected override void computeAndDrawGraph (FormGraph formGraph)
		{
			// Works on _lnkGraph rather than the formGraph argument, so the plan form must already
			// exist when this runs, as the base class entry points ensure through FormGraphObject
			// or by building the form first.
			MatrixDefault matrix3MAO = project.Provide (MatrixType.Matrix3MAO);
			
			CorrespondenceAnalysis correspondence = new CorrespondenceAnalysis (matrix3MAO);
			MatrixDefault objectiveValues = correspondence.MatrixColValues;
			MatrixDefault actorValues = correspondence.MatrixRowValues;
			
			// Both vectors hold every actor followed by every objective. With 3 actors and 4
			// objectives they have 7 entries, and objective 0 sits at index 3.
			VectorDefault vectorColumn1 = CreateVectorCol1 (objectiveValues, actorValues);
			VectorDefault vectorColumn2 = CreateVectorCol2 (objectiveValues, actorValues);

			// Stored for ShowVP, which passes these eigenvalues to the inertia grid when the VP
			// button is used.
			_eigenValues = correspondence.EigenValues;

			((FormGraphPlan)_lnkGraph).LabelsClear ();

			Graphic2DTextList planEntities = new Graphic2DTextList ();

			// Colours only separate the two kinds of points; every label of one kind shares one
			// fill colour and one border colour.
			System.Drawing.Color actorsFontColor = System.Drawing.Color.LightYellow;
			System.Drawing.Color actorsBorderColor = System.Drawing.Color.Yellow;
			System.Drawing.Color objectivesFontColor = System.Drawing.Color.FromArgb (217, 241, 255);
			System.Drawing.Color objectivesBorderColor = System.Drawing.Color.SkyBlue;

			if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
			{	
				// i is declared outside the actor loop, so once that loop ends it equals
				// ActorList.Count and serves as the offset i+j of the objectives in the merged
				// vectors.
				int i = 0;
				for (; i < project.ActorList.Count; i++)
					planEntities.Add (project.ActorList [i].LongLabel, (float) vectorColumn1 [i], (float) vectorColumn2[i], actorsFontColor, actorsBorderColor);
			
				for (int j = 0; j < project.ObjectiveList.Count; j++)
					planEntities.Add (project.ObjectiveList [j].LongLabel, (float) vectorColumn1[i+j], (float) vectorColumn2 [i+j], objectivesFontColor, objectivesBorderColor);
			}
			else
				if (GraphAdaptatorPlan.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
				{	
					int i = 0;
					for (; i < project.ActorList.Count; i++)
						planEntities.Add (project.ActorList [i].ShortLabel, (float) vectorColumn1 [i], (float) vectorColumn2[i], actorsFontColor, actorsBorderColor);
			
					for (int j = 0; j < project.ObjectiveList.Count; j++)
						planEntities.Add (project.ObjectiveList [j].ShortLabel , (float) vectorColumn1[i+j], (float) vectorColumn2 [i+j], objectivesFontColor, objectivesBorderColor);
				}
				else
				{
					// Fallback labels are numbered from 0, as in the histograms, because
					// Project.AFCClick reads "A3" as actor index 3.
					int i = 0;
					for (; i < project.ActorList.Count; i++)
						planEntities.Add (XmlLabelHandler.GetMsg("ActorA") + i.ToString(), (float) vectorColumn1 [i], (float) vectorColumn2[i], actorsFontColor, actorsBorderColor);
			
					for (int j = 0; j < project.ObjectiveList.Count; j++)
						planEntities.Add (XmlLabelHandler.GetMsg("ObjectiveO") + j.ToString(), (float) vectorColumn1[i+j], (float) vectorColumn2 [i+j], objectivesFontColor, objectivesBorderColor);
				}
			
			((FormGraphPlan)_lnkGraph).ClicStringDelegate = new FormGraphPlan.GraphPlanClicStringDelegate (project.AFCClick);
			((FormGraphPlan)_lnkGraph).LabelsAdd (planEntities);
			((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate (project.PropertyButton);
			((FormGraphPlan)_lnkGraph).VPDelegate = new FormGraphPlan.PlanVPDelegate (ShowVP);
			InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("CorrespondanceMap.Help"));
			_lnkGraph.drawGraph ();
		}

		/// <summary>
		/// Builds the horizontal coordinates from column 0 of both matrices: the rows of
		/// actorValues first, then the rows of objectiveValues starting at index
		/// actorValues.Height.
		/// </summary>
		private VectorDefault CreateVectorCol1 (MatrixDefault objectiveValues, MatrixDefault actorValues)
		{
			int arraySize = actorValues.Height + objectiveValues.Height;
			VectorDefault vector = new VectorDefault (arraySize);

			int i = 0;
			for (; i < actorValues.Height; i++)
				vector [i] = actorValues [i, 0];

			for (int j = 0; j < objectiveValues.Height; j++)
				vector [i+j] = objectiveValues [j, 0];

			return vector;
		}

		/// <summary>
		/// Same layout as CreateVectorCol1 but read from column 1, giving the vertical coordinates,
		/// so both matrices need at least two columns.
		/// </summary>
		private VectorDefault CreateVectorCol2 (MatrixDefault objectiveValues, MatrixDefault actorValues)
		{
			int arraySize = actorValues.Height + objectiveValues.Height;
			VectorDefault vector = new VectorDefault (arraySize);

			int i = 0;
			for (; i < actorValues.Height; i++)
				vector [i] = actorValues [i, 1];

			for (int j = 0; j < objectiveValues.Height; j++)
				vector [i+j] = objectiveValues [j, 1];

			return vector;
		}
	}
}
