using System;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
	public class GraphAdaptatorDataGridMIDI : GraphAdaptatorDataGrid
    {
        public GraphAdaptatorDataGridMIDI(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend) 
        {
            ReadOnly = true;
            _formTitle = XmlLabelHandler.GetMsg("matriceMIDI");
            FloatDisplay = false;
            this.Legend = XmlLabelHandler.GetMsg("legendMIDI1")+"\r\n"+XmlLabelHandler.GetMsg("legendMIDI2");
        }
        protected override void computeAndDrawGraph(FormGraph formGraph) 
        {   MatrixDefault ExcelMatrix = project.Provide(_matrixType);
            // The extra row and column hold the totals. For example, a 3x3 matrix becomes 4x4: row
            // 3 receives VectorD, column 3 receives VectorI, and cell [3,3] receives the sum of
            // VectorD. The loops below fill only cells that lie inside these bounds.
            MatrixDefault ExcelMatrixBis = new MatrixDefault(ExcelMatrix.Height + 1, ExcelMatrix.Width + 1);
            for (int i = 0; i < ExcelMatrix.Height; i++)
                {
                    for (int j = 0; j < ExcelMatrix.Width; j++)
                     {
                         ExcelMatrixBis[i, j] = ExcelMatrix[i, j];
                     }
                }
             VectorDefault VectorD; 
		     VectorD = (VectorDefault)project.Provide(MatrixType.VectorD);
             for (int i = 0; i < VectorD.Height; i++)
             {
                 ExcelMatrixBis[ExcelMatrix.Height, i] = VectorD[i];
             }
    	     VectorDefault VectorI;
		     VectorI = (VectorDefault)project.Provide(MatrixType.VectorI);
             for (int i = 0; i < VectorI.Height; i++)
             {
                 ExcelMatrixBis[i, ExcelMatrix.Width] = VectorI[i];
             }
		     // Only VectorD's total goes into the corner cell. VectorI is not summed here.
		     float SommeD = VectorD.Sum();
             ExcelMatrixBis[ExcelMatrix.Height, ExcelMatrix.Width] = SommeD;
            ElementList ElementListActorR = new ElementList();
	        for (int i = 0; i < project.ActorList.Count; i++)
	        {
		       ElementListActorR.Add(project.ActorList[i]);
	        }
	        // This element labels the added bottom row, so the row labels number one more than the
	        // actors.
	        ElementListActorR.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMIDI.D"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMIDI.Dependance")));
            ElementList ElementListActorC = new ElementList();
            for (int i = 0; i < project.ActorList.Count; i++)
            {
                ElementListActorC.Add(project.ActorList[i]);
            }
            ElementListActorC.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMIDI.I"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMIDI.Influence"))); 
            // The enlarged copy is tagged as MatrixMIDI before it is drawn.
            ExcelMatrixBis.Type = MatrixType.MatrixMIDI;
            InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("MatrixMIDI"));
            (formGraph as FormGraphDataGrid).drawGraph(ExcelMatrixBis, ElementListActorR, ElementListActorC, 1,1);
        }
    }
}
