using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using WordDocumentEditor;




namespace Peltatec
{
	/// <summary>
	/// Construction du graphe.
	/// </summary>
	public class FormGraphLayout : FormGraph
	{
		/**********************************************************************
		.Private Attributes
		**********************************************************************/
		// Drawing
		private bool _highQualityRendering = true;	// qualité graphique améliorée
		/// <summary>
		/// Also sets the shadow strip thickness through _shadow, which zoom increments and
		/// decrements.
		/// </summary>
		private bool _showShadows = true;			// ombrage des labels

		// Show arc value
		private bool _showArcValue = true;			// affichage des valeurs des arcs

		// Show Border
		private bool _showLabelBorder = true;		//affichage des bordures des labels

		// Force appliquées aux labels
		private float _alphaA = 2;
		private float _alphaR = 4;
		private float _frontier;
		private int _shadow = 3;

		private bool _needRepaint = true;
		private float _k = -20;
		private string _description = "";
		private float _valMin;
		private float _valMax;
		private float _percent;
		private bool _readyToPaint;
		private bool _labelListUpdate;
		private string _copyright;

		private Font _font;
		private Font _fontTitle;
		private Font _fontArcVal;
		private Font _exportFont;
		private Size _dialogSize;
		private Font _fontCopyright = new Font("Arial Unicode Ms",6);
		
		private Random _rnd = new Random((int)System.DateTime.Now.Ticks);
		private Bitmap _backBufferImage; // Image de sauvegarde du graphique
		private Hashtable _arcMap = new Hashtable();
		private Hashtable _labelHashTable = new Hashtable();
		private ArrayList _edge;
		private MatrixDefault _graph;
		private MatrixDefault _graphVirgin;

		private Graphic2DTextList _bestLabelDisposition = new Graphic2DTextList();
		private Graphic2DTextList _graphic2DList = new Graphic2DTextList();
		private Graphic2DText _selectedLabel;
		private GraphAdaptatorGraph _graphAdaptator;
		private GraphClicStringDelegate _clicStringDelegate;
		private GraphPropertyDelegate	_propertyDelegate;

		// Controls
		private System.Windows.Forms.Panel graphPanel;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonView;
		private System.Windows.Forms.ToolBarButton toolBarButtonExport;
		private System.Windows.Forms.ToolBar toolBarPlan;
		private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.Button ButtonZoomMinus;
		private System.Windows.Forms.Button ButtonZoomPlus;
		private System.Windows.Forms.Panel panelContainer;
		private System.Windows.Forms.ToolBarButton toolBarButtonExportWord;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox comboBoxPercent;
		private System.Windows.Forms.Label labelPercent;
		private System.Windows.Forms.TextBox textBoxAlphaA;
		private System.Windows.Forms.TextBox textBoxAlphaR;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolBarButton toolBarButtonNodeSelect;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PrintDialog printDialog;


		/**********************************************************************
		.Public Delegate
		**********************************************************************/
		public delegate void GraphClicStringDelegate(string name);
		public delegate void GraphPropertyDelegate(GraphAdaptator adaptator);



		/**********************************************************************
		.Constructor
		**********************************************************************/
		private FormGraphLayout()
		{
			InitializeComponent();
		}// PrivateVoid constructor



		/// <summary>
		/// Initialise un objet FormPlan qui va afficher le graphe passé en
		/// argument. Note a setter les options d'affichage de labels, zoom etc
		/// seulement apres avoir inisialiser une déclaration
		/// </summary>
		/// <param name="adaptator"> le GraphAdaptator </param>
		/// <param name="title"> le titre est à transmettre tq graph layout prenne le relai </param>
		/// <param name="copyright"> legende </param>
		/// <param name="project"> </param>
		public FormGraphLayout(Project project,GraphAdaptator adaptator,string title, string copyright)
			:base(project, adaptator, title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = title;

			// Pour l'affichage de valeurs d'arcs
			try
			{
				// petite police a creux uniformes
				_fontArcVal = new Font("Small Fonts", 6 );
			}
			catch
			{
				// remplacer par la police du form
				_fontArcVal = this.Font;
			}

			GDIFont = GraphAdaptatorGraph.Font;
			textBoxAlphaA.Text = _alphaA.ToString();
			textBoxAlphaR.Text = _alphaR.ToString();
			_exportFont = _font;
			_copyright = copyright;
			_dialogSize = new Size(this.Width,this.Height);
			_graphAdaptator = (GraphAdaptatorGraph)adaptator;

			BackBufferInitialize(graphPanel.Width,graphPanel.Height);
			GetLabels();
		}


		// Traduction
		private void GetLabels()
		{
			buttonClose.Text		=XmlLabelHandler.GetMsg("BtnClose");
			toolBarButtonView.ToolTipText	= XmlLabelHandler.GetMsg("TTProperty");
			toolBarButtonNodeSelect.ToolTipText	=XmlLabelHandler.GetMsg("TTSelectNode");
			toolBarButtonExport.ToolTipText	=XmlLabelHandler.GetMsg("TTExportClipboard");
			toolBarButtonExportWord.ToolTipText	=XmlLabelHandler.GetMsg("TTExportWord");
			toolBarButtonPrint.ToolTipText	=XmlLabelHandler.GetMsg("TTPrint"); 
			toolTip1.SetToolTip(ButtonZoomPlus,XmlLabelHandler.GetMsg("TTZoomPlus"));
			toolTip1.SetToolTip(ButtonZoomMinus,XmlLabelHandler.GetMsg("TTZoomMinus"));
		}






		/**********************************************************************
		.Protected Methods
		**********************************************************************/
		/// <summary>
		/// Nettoie toutes les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}// end if

			base.Dispose(disposing);
		}// end protected void Dispose



		/**********************************************************************
		.Public Virtual Methods
		**********************************************************************/
		/// <summary>
		/// Envoie le graphe dans le presse-papier.
		/// </summary>
		public override void SendToClipboard()
		{
			Metafile metafile = ExportToClipBoard();
			SendToClipboard(metafile.GetHenhmetafile(), 14);
			metafile.Dispose();
		}


		public override void SendToWord() 
		{
			DocumentEditor myEditor = new DocumentEditor();
			
			myEditor.LoadTemplate(	_project.Template,
									true);
			SendToWord(myEditor);
			myEditor.Close();
		}


		public override void SendToWord(DocumentEditor wordEditor) 
		{
			Size frameSize = wordEditor.GetDrawingZoneInPixels(false);
			Size tempSize = new Size (graphPanel.Width, graphPanel.Height);

			// The panel is resized temporarily to the document frame (half its height). The resize
			// flow rebuilds the buffer at that size before it is saved. The old size is restored
			// afterwards, and the percent filtering is reapplied.
			graphPanel.Size = new Size (frameSize.Width, frameSize.Height/2);
			wordEditor.SetTextStyle("MicmacBlockTextCentered");

			ExportToClipBoard().Dispose();
			string tempImagePath = DocumentEditor.getImagePath();
			_backBufferImage.Save(tempImagePath);
			wordEditor.Image(tempImagePath);
			wordEditor.NewLine();
			
			PercentCalc(comboBoxPercent.Text);
			graphPanel.Size = new Size (tempSize.Width, tempSize.Height);
		}


		public override void drawGraph()
		{}

		
		/// <summary>
		/// Prépare le planform à afficher le graph
		/// </summary>
		/// <param name="nameList"> noms des sommets du graphe </param>
		/// <param name="graph"> le graphe </param>
		public void drawGraph(string[] nameList, MatrixDefault graph)
		{
			if(graph == null)
				return;

			if(nameList == null)
				return;

			// Silently ignores a non-square matrix, or a name list that does not match the matrix
			// size. No layout happens in that case.
			if(graph.Width != graph.Height)
				return;

			if(nameList.Length != graph.Width)
				return;
			
			_graph = (MatrixDefault)graph.Clone();
			_graphVirgin = (MatrixDefault)graph.Clone();
			_graphic2DList = new Graphic2DTextList();

			int i;		
			for(i=0;i<nameList.Length;i++)
				_graphic2DList.Add(nameList[i],0,0);

			// Calcul de l'intervalle des valeurs
			// Recherche la pente min/max
			bool flag = false;

			// _valMin/_valMax are reset only when the first diagonal cell is nonzero. Otherwise
			// they carry over from any earlier call.
			if(graph.Width!=0 && graph[0, 0] != 0f)
			{
				_valMin = 0;
				_valMax = _valMin;
				flag = true;
			}// end if

			_arcMap.Clear();

			int x;

			for(x=0; x<graph.Width; x++)
			{
				for(int y=0; y<graph.Height; y++)
					if(graph[x, y] != 0f)
					{
						// Zero is used as "unset". A genuine minimum of 0 is replaced by the next
						// value.
						_valMin = (float)((_valMin == 0) ? (graph[x, y]) : Math.Min(_valMin, graph[x, y]));
						_valMax = Math.Max(_valMax, graph[x, y]);
						flag = true;

						// Collects the distinct nonzero values as keys. Duplicates fold into one
						// key.
						_arcMap[graph[x, y]] = 0;
					}// end if
			}// end for x

			// With no nonzero cell, min and max are both 1, so distVal in PaintLabels is 0 and
			// every arc uses the first pen.
			if(!flag)
				_valMin = _valMax = 1;

			ArrayList arcValueList = new ArrayList();
			foreach(float dist in _arcMap.Keys)
				arcValueList.Add(dist);

			Sort.BubbleSort(arcValueList, new Sort.ComparisonDelegate(FloatComparisonMethod));
			_arcMap.Clear();

			// Replaces each value with its 1-based rank in ascending order. Example: values {0.5,
			// 2, 3} map to 1, 2, 3.
			for(x=0; x<arcValueList.Count; x++)
				_arcMap[(float)arcValueList[x]] = x + 1;

			// Creation de la liste des labels
			_bestLabelDisposition = new Graphic2DTextList(_graphic2DList);

			// Calcul de chaque taille
			//-------------------------
			foreach(Graphic2DText label in _bestLabelDisposition)
			{
				// Récupération des graphiques
				Graphics g = Graphics.FromHwnd(graphPanel.Handle);

				// Calcul de la taille
				label.Size = g.MeasureString(label.Text, _font);
			}// end foreach
			

			// Les labels sont aléatoirement placés dans le field et
			// font pchhh pchh pendant un certain temps pour trouver un état stable
			//--
			// Récupération des graphiques
			Graphics g1 = Graphics.FromHwnd(graphPanel.Handle);

			SizeF copyrightSize = g1.MeasureString(_copyright, _fontCopyright);
			PointF margin = new PointF(copyrightSize.Height, g1.MeasureString(Text, _font).Height);

			g1.Dispose();

			SizeF size = new SizeF(graphPanel.Width - 2 * margin.X-14, graphPanel.Height - margin.Y - margin.X-14);
			RectangleF rectangle = new RectangleF(margin.X + 7, margin.Y + 7, size.Width, size.Height);
			
			LabelCalculation(rectangle);
			_readyToPaint = true;
			_needRepaint = true;
			_labelListUpdate = true;
			SetOptions();
			PercentCalc(comboBoxPercent.Text);
		}



		/// <summary>
		/// Back buffer initialization.
		/// </summary>
		/// <param name="width"> The buffer width </param>
		/// <param name="height"> The buffer height </param>
		private void BackBufferInitialize(int width, int height)
		{
			if(width == 0 || height == 0)
				return;

			if(_backBufferImage != null)
				_backBufferImage.Dispose();
			
			_backBufferImage = new Bitmap(width,height, PixelFormat.Format24bppRgb);

			BackBufferClear();
		}// end private void BackBufferInitialize



		/// <summary>
		/// Clears the back buffer.
		/// </summary>
		private void BackBufferClear()
		{	
			Graphics g = Graphics.FromImage(_backBufferImage);
			g.Clear(Color.White);
			g.Dispose();
		}// end private void BackBufferClear



		private int SendToClipboard(	DocumentEditor wordEditor, ref Graphics g, 
										ref Metafile metafile, Bitmap src, Rectangle bound)
		{
			g.DrawImage(src,
						new Rectangle(new Point(0, 0), bound.Size),
						bound,
						GraphicsUnit.Pixel);
			g.Dispose();
			SendToClipboard(metafile.GetHenhmetafile(), 14);
			string tempImagePath = DocumentEditor.getImagePath();
			wordEditor.Image(tempImagePath);
			g = Graphics.FromHwnd(panelContainer.Handle);
			IntPtr InterfaceContext = g.GetHdc();
			metafile = new Metafile(InterfaceContext, EmfType.EmfOnly);
			g.ReleaseHdc(InterfaceContext);
			g.Dispose();
			g = Graphics.FromImage(metafile);
			
			return 1;
		}// end private void SendToClipboard



		/// <summary>
		/// Export to printer.
		/// </summary>
		private void ExportToPrinter()
		{
			if(printDialog.ShowDialog()==DialogResult.OK)
			{
				try
				{
					// Impression
					printDocument.Print();
				}
				catch
				{
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurPrint"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK,  MessageBoxIcon.Error);
				}// end try-catch
			}// end if
		}// end private void ExportToPrinter


		// Récupère les options d'affichage de l'adaptateur
		private void SetOptions()
		{
			_showLabelBorder = GraphAdaptatorGraph.ShowLabelBorder;
			_showShadows = GraphAdaptatorGraph.ShowShadows;
			_showArcValue = GraphAdaptatorGraph.ShowArcValue;
			GDIFont = GraphAdaptatorGraph.Font;
			_highQualityRendering = GraphAdaptatorGraph.HighQuality;

			// cas percent sélectionnable << a planform
			_percent = _graphAdaptator.Percent / 100f;
			comboBoxPercent.Text = _graphAdaptator.Percent.ToString() + "%";
		}



		/// <summary>
		/// Draws the graph into a metafile for the clipboard.
		/// </summary>
		private Metafile ExportToClipBoard()
		{
			_needRepaint = true;
			Graphics g = Graphics.FromHwnd(graphPanel.Handle);
			PaintPanel(g);
			IntPtr InterfaceContext = g.GetHdc();
			Metafile metafile = new Metafile(InterfaceContext, EmfType.EmfOnly);
			g.ReleaseHdc(InterfaceContext);
			g.Dispose();
			g = Graphics.FromImage(metafile);
			g.DrawImage(_backBufferImage, 0, 0);
			g.Dispose();
			return metafile;
		}// end private Metafile ExportToClipBoard



		/// <summary>
		/// Send data to clipboard.
		/// </summary>
		/// <param name="data"> </param>
		/// <param name="type"> </param>
		private void SendToClipboard(IntPtr data, int type)
		{
			if(!Win32.OpenClipboard(panelContainer.Handle))
				return;
			Win32.EmptyClipboard();
			Win32.SetClipboardData(type, data);
			Win32.CloseClipboard();
		}// end private void SendToClipboard



		/// <summary>
		/// Toggle flag and update.
		/// </summary>
		private void ToggleFlagAndUpdate(ref bool flag, MenuItem menuItem)
		{
			_needRepaint = true;
			flag = !flag;
			menuItem.Checked = flag;
			graphPanel.Refresh();
		}// end private void ToggleFlagAndUpdate



		/// <summary>
		/// Comparison method between first element of two pair.
		/// </summary>
		/// <param name="first"> </param>
		/// <param name="second"> </param>
		/// <returns>
		/// -1 if first is smaller than second,
		///  0 if there are equals,
		///  1 if first is greater than second
		/// </returns>
		private int ComparisonMethod(object first, object second)
		{
			float firstVal = (float)((Pair)first).First;
			float secondVal = (float)((Pair)second).First;

			if(firstVal<secondVal)
				return -1;
			
			if(firstVal>secondVal)
				return 1;

			return 0;
		}// end private int ComparisonMethod


		
		/// <summary>
		/// Comparison method between two floats.
		/// </summary>
		/// <param name="first"> </param>
		/// <param name="second"> </param>
		/// <returns>
		/// -1 if first is smaller than second,
		///  0 if there are equals,
		///  1 if first is greater than second
		/// </returns>
		private int FloatComparisonMethod(object first, object second)
		{
			float firstVal = (float)first;
			float secondVal = (float)second;

			if(firstVal<secondVal)
				return -1;
			
			if(firstVal>secondVal)
				return 1;

			return 0;
		}// end private int FloatComparisonMethod



		/// <summary>
		/// Compute the relative position of c between a and b.
		/// </summary>
		/// <param name="a"> </param>
		/// <param name="b"> </param>
		/// <param name="c"> </param>
		/// <returns> </returns>
		private float CalcMu(float a, float b, float c)
		{
			// Example: a=10, b=20, c=15 gives 0.5. The caller must make sure a != b.
			return (c - a) / (b - a);
		}// end private float CalcMu



		/// <summary>
		/// Check intersection between line [p1, p2] and label boundaries.
		/// </summary>
		/// <param name="label"> </param>
		/// <param name="p1"> </param>
		/// <param name="p2"> </param>
		/// <returns> </returns>
		private bool DoesIntersect(Graphic2DText label, PointF p1, PointF p2)
		{
			float mu;
			PointF lowerLeft = label.PointPosition;
			PointF lowerRight = new PointF(lowerLeft.X, label.PointPosition.Y+label.Height);
			PointF upperRight = new PointF(lowerLeft.X+label.Width, label.PointPosition.Y);
			
			// Check with horizontal border
			if(p1.Y != p2.Y)
			{
				// lower
				mu = CalcMu(p1.Y, p2.Y, lowerRight.Y);
				if(mu<0 || mu>1)
					return false;

				// upper
				mu = CalcMu(p1.Y, p2.Y, upperRight.Y);
				if(mu<0 || mu>1)
					return false;
			}// end if
			
			// Check with vertical border
			if(p1.X != p2.X)
			{
				//left
				mu = CalcMu(p1.X, p2.X, lowerRight.X);
				if(mu<0 || mu>1)
					return false;

				//right
				mu = CalcMu(p1.X, p2.X, upperRight.X);
				if(mu<0 || mu>1)
					return false;
			}// end if

			return true;
		}// end private bool DoesIntersect



		/// <summary>
		/// Calcule le percentage.
		/// </summary>
		/// <param name="str">
		/// Une chaine correspond à un pourcentage <i>(ex: 100%, 75%, 50%, 25%)</i>.
		/// </param>
		private void PercentCalc(string str)
		{
			// Existence de '%' à la fin de la chaine
			if(str.Length > 0 && str[str.Length-1]=='%')
				// Suppression de '%' à la fin de la chaine
				str = str.Substring(0,str.Length-1);

			try
			{
				//on peut changer par la liste roulante ...
				int percent = int.Parse(str);

				// Conversion de la chaine en pourcentage
				_percent = percent/100f;

				// The percentage is stored on the adaptator before the range check below. A value
				// over 100 is therefore saved even though the method then throws.
				_graphAdaptator.Percent = percent;

				if(_percent>1)
					throw(new InvalidOperationException(XmlLabelHandler.GetMsg("ErreurPercentGraph")));

				// Création d'un tableau de valeurs numériques
				ArrayList edge = new ArrayList();
				int i=0;

				// Only the lower triangle (j > i) of the unfiltered matrix is read. Each
				// undirected link is taken once, with its value from _graphVirgin[j, i].
				for(i=0 ; i<_graph.Height ; i++)

					if(_graphic2DList.Get(i).Visible)
					{
						int j=i+1;
						for(; j<_graph.Width ; j++)

							if(_graphic2DList.Get(j).Visible && _graphVirgin[j, i] != 0)
								edge.Add(new Pair(_graphVirgin[j, i],new Pair(j,i)));
					}// end for x

				// Tri du tableau de valeurs numériques par ordre croissant
				Sort.BubbleSort(edge, new Sort.ComparisonDelegate(ComparisonMethod));

				//liste à vide avant affectations graphique
				_edge = new ArrayList();

				//met à 0 le graphe avant d'affecter
				for(i=0;i<_graph.Width; i++)
					for(int j=0; j<_graph.Height; j++)
						_graph[j, i] = 0;

				// Keeps the strongest edges. Example: 40 candidate edges at 25% gives int(10.0) =
				// 10 edges. Truncation means a small edge count at a low percentage can keep none.
				int numberOfElement = (int)(edge.Count * _percent);

				Pair e, ss_e;
				int x, y;

				// Walks from the largest value downward. The bubble sort above ordered the edges
				// ascending.
				for(i=edge.Count-1 ; i>=0 && _edge.Count<numberOfElement; i--)
				{
					e = (Pair)edge[i];
					ss_e = (Pair)e.Second;
					x = (int)ss_e.First;
					y = (int)ss_e.Second;

					if(_graphic2DList.Get(x).Visible && _graphic2DList.Get(y).Visible)
					{
						// The kept value is written to both triangles, so _graph is symmetric
						// after filtering whatever the input was.
						_graph[x, y] = (float)e.First;
						_graph[y, x] = (float)e.First;
						_edge.Add(e);
					}
				}

				// Calcul de l'intervalle des valeurs
				// Recherche la pente min/max

				_arcMap.Clear();

				for(x=0; x<_graph.Width; x++)
					for(int y2=x+1; y2<_graph.Height; y2++)
					{
						if(_graph[y2, x] != 0)
							_arcMap[_graph[y2, x]] = 0;
						
						if(_graph[x, y2] != 0)
							_arcMap[_graph[x, y2]] = 0;
					}// end if

				ArrayList floatList = new ArrayList();
				foreach(float dist in _arcMap.Keys)
					floatList.Add(dist);

				Sort.BubbleSort(floatList, new Sort.ComparisonDelegate(FloatComparisonMethod));
				_arcMap.Clear();

				for(i=0; i<floatList.Count; i++)
					_arcMap[(float)floatList[i]] = i + 1;

				// Les labels placés sur le panel 
				_bestLabelDisposition.Clear();

				// A label is placed only if both its row and its column in the filtered graph have
				// a nonzero sum. Isolated actors are dropped from the layout but stay in
				// _graphic2DList.
				for(i=0 ; i<_graphic2DList.Count ; i++)
				{
					bool add = true;
					float sum = 0;
				
					for(x=0 ; x<_graph.Width ; x++)
						sum += _graph[x,i];
						
					if(sum==0)
						add = false;

					// The row sum is skipped when the column sum was already zero.
					for(x=0, sum=0 ; x<_graph.Height && add!=false ; x++)
						sum += _graph[i, x];	

					add = add && (sum!=0);

					if(add)
						((ArrayList)_bestLabelDisposition).Add(_graphic2DList.Get(i));
				}

				LabelCalculation(DrawingBound(Graphics.FromHwnd(graphPanel.Handle)));

				// Convert from index to Graphic2DText
				for(i=0 ; i<_edge.Count ; i++)
				{
					e = (Pair)_edge[i];
					ss_e = (Pair)e.Second;
					ss_e.First	= _graphic2DList.Get((int)ss_e.First);
					ss_e.Second	= _graphic2DList.Get((int)ss_e.Second);
				}

				UpdateGraphic(Graphics.FromHwnd(graphPanel.Handle), _font, false);
			}
			catch
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurPercent"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK,  MessageBoxIcon.Error);
			}// end try-catch
		}// end private void PercentCalc



		/// <summary>
		/// Update label and graphic.
		/// </summary>
		/// <param name="font"> la font des labels</param>
		private void UpdateGraphic(Graphics g, Font font, bool printToGraphic)
		{
			SizeF copyrightSize = g.MeasureString(_copyright, _fontCopyright);
			PointF margin = new PointF(copyrightSize.Height, g.MeasureString(Text, font).Height);

			SizeF size = new SizeF(	graphPanel.Width - 2 * margin.X-14,
									graphPanel.Height - margin.Y - margin.X-14);

			RectangleF rectangle = new RectangleF(	margin.X + 7,
													margin.Y + 7,
													size.Width,
													size.Height);

			LabelCalculation(rectangle);
				
			_labelListUpdate = true;

			if(printToGraphic)
				PaintPanel(g);

			_labelListUpdate = true;
			// Force refresh
			graphPanel.Refresh();
		}// end private void UpdateGraphic



		/// <summary>
		/// Label list update.
		/// </summary>
		private void LabelListUpdate(Graphics g, Font font)
		{
			foreach(Graphic2DText label in _bestLabelDisposition)
				label.Size = g.MeasureString(label.Text, font);
			_labelListUpdate = false;
		}// end private void LabelListUpdate



		/// <summary>
		/// Check segment intersection.
		/// </summary>
		private bool DoesIntersect(PointF p1, PointF p2, PointF p3, PointF p4)
		{
			float d =	(p4.X-p3.X) * (p2.Y-p1.Y) -
						(p4.Y-p3.Y) * (p2.X-p1.X);

			// Segments paralleles
			if(d == 0)
				return false;

			float c =	((p1.X-p3.X) * (p4.Y-p3.Y) -
						(p1.Y-p3.Y) * (p4.X-p3.X)) / d;
						
			float e =	((p3.Y-p1.Y) * (p2.X-p1.X) +
						(p1.X-p3.X) * (p2.Y-p1.Y)) / d;
						
			// The strict bounds exclude touching at the endpoints, so arcs meeting at a shared
			// label are not counted as crossing.
			return (0<c && c<1 && 0<e && e<1);
		}// end private bool DoesIntersect



		/// <summary>
		/// Gets label center position.
		/// </summary>
		private PointF LabelCenter(PointF upperLeft, SizeF size)
		{
			return new PointF(	upperLeft.X + size.Width/2,
								upperLeft.Y + size.Height/2);
		}// end private PointF LabelCenter



		/// <summary>
		/// Gets label center position.
		/// </summary>
		private PointF LabelCenter(Graphic2DText label)
		{
			SizeF size = label.Size;
			PointF upperLeft = label.PointPosition;

			return new PointF(	upperLeft.X + size.Width/2,
								upperLeft.Y + size.Height/2);
		}// end private PointF LabelCenter



		/// <summary>
		/// Number of intersections between arc and labels.
		/// </summary>
		private int NbIntersections(PointF pt, int srcIndex)
		{
			int nb=0;

			// Conjonction de coincidence
			Pair conj;

			// Recupere les conjonctions
			ArrayList conjunctions = new ArrayList();
			// Indices i and j here are positions in _bestLabelDisposition; _graph is indexed in
			// the full _graphic2DList.
			for(int i=0; i<_bestLabelDisposition.Count; i++)
				for(int j=i+1; j<_bestLabelDisposition.Count; j++)
					if(	_graph[GraphIndex(i), GraphIndex(j)] != 0 && _graph[GraphIndex(j), GraphIndex(i)] != 0)
					{
						conj = new Pair(0, 0);
						
						if(i == srcIndex)
							conj.First = pt;
						else
							conj.First = LabelCenter(_bestLabelDisposition.Get(i));
						
						if(j == srcIndex)
							conj.Second = pt;
						else
							conj.Second = LabelCenter(_bestLabelDisposition.Get(j));
						
						conjunctions.Add(conj);
					}// end if i && j != srcIndex

			// Recherche si deux segments se croisent
			Pair s1, s2;
			// j starts at 1 rather than i+1, so each pair of segments is tested in both orders.
			// Segments that share an endpoint give c or e equal to 0 or 1 and are not counted.
			for(int i=0; i<conjunctions.Count; i++)
				for(int j=1; j<conjunctions.Count; j++)
				{
					s1 = (Pair)conjunctions[i];
					s2 = (Pair)conjunctions[j];
					
					if(DoesIntersect((PointF)s1.First, (PointF)s1.Second, (PointF)s2.First, (PointF)s2.Second))
						nb++;
				}// end for j

			// Renvoie le nombre d'intersections
			return nb;
		}// end private int NbIntersections



		/// <summary>
		/// Position label at a random position in a neibourhood.
		/// </summary>
		private PointF PositionRandom(Graphic2DText label, RectangleF zone, float relative)
		{
			// totalement aléatoire
			if(relative == 0)
			{
				SizeF size = label.Size;
				RectangleF rectangle = new RectangleF(zone.Location, zone.Size);

				// Pour être sûr que le label pourra être placé
				rectangle.Width = Math.Max(	rectangle.Width, label.Width);
				rectangle.Height= Math.Max(	rectangle.Height, label.Height);
				return new PointF(	zone.Left + _rnd.Next((int)(rectangle.Width-size.Width)),
									zone.Top  + _rnd.Next((int)(rectangle.Height-size.Height)));
			}// end if
			
			// aléatoire dans une zone précise propotionelle au différence entre etape n et n-1
			int dx = (int)(zone.Width * relative);
			int dy = (int)(zone.Height * relative);

			PointF pt = label.LabelPosition;

			return new PointF(	pt.X + _rnd.Next(dx) - dx/2,
								label.LabelPosition.Y + _rnd.Next(dy) - dy/2);
		}// end private PointF PositionRandom



		/// <summary>
		/// Calculate the attractive force between two points.
		/// </summary>
		/// <param name="firstPt"> Position of the first point </param>
		/// <param name="secondPt"> Position of the second point </param>
		private float ForceAttraction(PointF firstPt, PointF secondPt)
		{
			// Computes dist^alphaA / _k. Since _k is negative, the sign is opposite to that of
			// repulsion.
			return Convert.ToSingle(
						(	Math.Pow(
							Math.Sqrt(Math.Pow(((double)(firstPt.X-secondPt.X)), 2)+Math.Pow(((double)(firstPt.Y-secondPt.Y)), 2)),
						 ((double)_alphaA ))) / (double)(_k));
		}// end private float ForceAttraction



		/// <summary>
		/// Calculate the attractive force on a point from its neighbours.
		/// </summary>
		/// <param name="pt"> Position of the point </param>
		/// <param name="srcIndex"> Index of the label </param>
		private float ForceAttraction(PointF pt, int srcIndex)
		{
			float ret=0;

			// Each neighbour's pull is weighted by the rank of the arc value in _arcMap, not by
			// the raw value, so the strongest distinct value pulls hardest. The lookup uses
			// whichever of the two entries is nonzero, indexed in the full _graphic2DList.
			int src = GraphIndex(srcIndex);

			for(int i=0; i<_bestLabelDisposition.Count; i++)
			{
				int dst = GraphIndex(i);
				float val = (_graph[src, dst] != 0) ? _graph[src, dst] : _graph[dst, src];
				if(val != 0)
					ret += ((int)_arcMap[val]) * ForceAttraction(pt, _bestLabelDisposition.Get(i).PointPosition);
			}

			return ret;
		}// end private void ForceAttraction



		/// <summary>
		/// Index in _graphic2DList of a label of _bestLabelDisposition.
		/// </summary>
		private int GraphIndex(int listIndex)
		{
			int index = ((ArrayList)_graphic2DList).IndexOf(_bestLabelDisposition.Get(listIndex));
			return (index < 0) ? listIndex : index;
		}// end private int GraphIndex



		/// <summary>
		/// Calculate the repulsive force between two points.
		/// </summary>
		/// <param name="firstPt"> Position of the first point </param>
		/// <param name="secondPt"> Position of the second point </param>
		/// <returns> The repulsive force </returns>
		private float ForceRepulsion(PointF firstPt, PointF secondPt)
		{
			double dist = Math.Sqrt(Math.Pow(((double)(firstPt.X-secondPt.X)),2)+Math.Pow(((double)(firstPt.Y-secondPt.Y)),2));
			
			// if distance supérieur à la moitié des figures repulsion nulle
			if(dist > _frontier)
				return 0;
			
			// calcul de l'intensité de la force de répulsion
			return Convert.ToSingle( -(double)(_k)*(double)(_k)* (1/Math.Pow(dist,(double)_alphaR)) );
		}// end private void ForceRepulsion



		/// <summary>
		/// Calculate the repulsive force on a point from the other labels.
		/// </summary>
		/// <param name="pt"> Position of the point </param>
		/// <param name="avoidIndex"> Index of the label to skip </param>
		/// <returns> The repulsive force </returns>
		private float ForceRepulsion(PointF pt, int avoidIndex)
		{
			float ret=0;

			for(int i=0; i<_bestLabelDisposition.Count; i++)
				if(i != avoidIndex)
					ret += ForceRepulsion(pt, _bestLabelDisposition.Get(i).PointPosition);

			return ret;
		}// end private void ForceRepulsion


		/// <summary>
		/// Fits labels.
		/// </summary>
		/// <param name="zone"> Zone to fit labels </param>
		private void LabelsAdjust(RectangleF zone)
		{
			if(_bestLabelDisposition.Count == 0)
				return;

			int shadowOffset = (_showShadows) ? (_shadow + 4) : 4;
			PointF min = new PointF(_bestLabelDisposition.MinXLabel, _bestLabelDisposition.MinYLabel);
			PointF max = new PointF(_bestLabelDisposition.MaxXLabel, _bestLabelDisposition.MaxYLabel);

			RectangleF rectangle = new RectangleF(	min.X,
													min.Y,
													max.X - min.X + shadowOffset,
													max.Y - min.Y + shadowOffset);
			// Stretches the label cloud independently on each axis to fill the zone minus a 10
			// pixel border. The shadow offset in the bounding box keeps shadows inside that
			// border.
			float scaleX = (zone.Width-20)/rectangle.Width;
			float scaleY = (zone.Height-20)/rectangle.Height;
		
			// Order matters: move to the origin, scale, then move into the zone. Scaling before
			// translating would also scale the offset.
			_bestLabelDisposition.Translate(-rectangle.Left, -rectangle.Top);
			_bestLabelDisposition.Transform(scaleX, scaleY);
			_bestLabelDisposition.Translate(zone.Left+10, zone.Top+10);
		}// end private void LabelsAdjust



		/// <summary>
		/// Compute energy of label l1.
		/// </summary>
		/// <returns></returns>
		private float Energy(PointF pt, int srcIndex)
		{
			// Energy is the absolute value of the net scalar force, not a vector sum. Annealing
			// drives each label toward where attraction and repulsion cancel.
			return Math.Abs(ForceAttraction(pt, srcIndex) + ForceRepulsion(pt, srcIndex));
		}// end private void Energy



		/// <summary>
		/// <para> Calculates the frontier from which repulsion is negligible</para>
		/// <para> (x-1)*(int)(y/1.1547005)=nbr < x*(int)(y/1.1547005)</para>
		/// </summary>
		private float FrontierCalculation(RectangleF zone)
		{
			// With two labels or fewer, the frontier is the zone diagonal, so repulsion applies at
			// any distance inside the zone.
			if(_bestLabelDisposition.Count <= 2)
				return Convert.ToSingle(Math.Sqrt(Math.Pow(zone.Width,2)+Math.Pow(zone.Height,2)));

			// Dims optimales
			Size size = new Size((int)zone.Width, (int)(zone.Height * 1.1547005f));

			int nbr = _bestLabelDisposition.Count;
			int cols, rows;
			int y=1;
			int x=1;

			// Grows the cell size y until a hexagonal-style packing of (cols+1)*ceil(rows/2) +
			// (rows-1)*cols cells holds fewer cells than there are labels. x keeps the last cell
			// size that still held every label. The height was stretched by 1.1547005 before this
			// loop. Each pass recomputes nbr, so the loop always runs at least once.
			while(nbr >= _bestLabelDisposition.Count)
			{
				cols = size.Width/y;
				rows = size.Height/y;
				
				// Example: for a 100 x 115 stretched zone with y = 10, cols = 10 and rows = 11, so
				// nbr = 11*6 + 10*10 = 166 cells.
				nbr = (cols+1) * (rows/2+rows%2) + (rows-1) * cols;
				x = y++;
			}// end while
			
			return x;
		}// end private void FrontierCalculation



		/// <summary>
		/// Main processus, all of the magic come here.
		/// </summary>
		/// <param name="zone"> Zone to paint </param>
		private void LabelCalculation(RectangleF zone)
		{
			if(_bestLabelDisposition.Count == 0)
				return;

			this.Cursor = Cursors.WaitCursor;

			// Initialisation du systéme
			//--
			int i;
			int N = _bestLabelDisposition.Count;
			float eps   = 1000;
			float limit = 1;
			float decay = 0.95f;
			float deltaE;							// delta of energy
			
			// initial position
			float[] labelEnergy = new float[_bestLabelDisposition.Count];

			// Labels start at uniformly random positions, so two runs on the same graph give
			// different layouts. _rnd is seeded from the clock ticks.
			for(i=0; i<N; i++)
				_bestLabelDisposition.Get(i).PointPosition = PositionRandom(_bestLabelDisposition.Get(i), zone, 0);

			// Calcul de la distance à partir de laquelle normallement la répulsion est négligeable
			//        :: REPULSION = _k^2 * (1/distance^_alphaR) ::
			// (x-1)(int)(y/1.1547005)=nbr < x(int)(y/1.1547005)
			_frontier = FrontierCalculation(zone);

			// Couples the force constant to the frontier: with the defaults alphaA=2 and alphaR=4
			// the exponent is 2, so a frontier of 30 gives _k = -900. The sign is negative so that
			// attraction divided by _k and repulsion multiplied by _k squared pull in opposite
			// directions.
			_k = -Convert.ToSingle(Math.Pow(_frontier,(_alphaA+_alphaR)/3));
	
			//-----------
			// algorithm
			//==============================================
			int remain = (int) (Math.Ceiling(-Math.Log(eps - limit) / Math.Log(decay)));
			int remainInit = remain;
			PointF tmp;

			// method simulated annealing - energy minimization
			for(float T = eps; T >= limit; T *= decay)
			{
				// compute all energy
				for(i=0; i<N; i++)
					labelEnergy[i] = Energy(_bestLabelDisposition.Get(i).PointPosition, i);

				for(i=0; i<N; i++)
				{
					// Récupération des labels
					Graphic2DText label = _bestLabelDisposition.Get(i);
					// Nouvelle position en mémoire
					tmp = PositionRandom(label, zone, 0);

					// Recuit simulé
					deltaE = Energy(tmp, i) - labelEnergy[i];

					// Test de l'energy de la particule
					if(deltaE != 0)
					{
						// Si delta energy negatif ou df en te-deltaE/Ee
						if(deltaE < 0 || _rnd.NextDouble() <= Math.Exp(-deltaE/T))
							label.PointPosition = tmp;
					}// end if
				}//end for i

				remain --;
			}// end for T
				
			LabelsAdjust(zone);
			this.Cursor = Cursors.Default;
		}// end private void LabelCalculation



		/// <summary>
		/// Returns drawing bounding rectangle.
		/// </summary>
		/// <param name="g"> GDI+ graphics </param>
		/// <returns> The bounding rectangle of drawing </returns>
		private Rectangle DrawingBound(Graphics g)
		{
			Size copyrightSize, titleSize, dimension, labelSmallestSize;

			// Retreive copyright size
			copyrightSize	= g.MeasureString(_copyright, _fontCopyright).ToSize();

			// Retreive title size
	
			dimension		= new Size(graphPanel.Width-4-2*copyrightSize.Height, 0);
			titleSize		= g.MeasureString(Text, _fontTitle, dimension.Width).ToSize();

			// Plus small measure
			labelSmallestSize = g.MeasureString("pl", _font).ToSize();

			// Compute dimension
			dimension.Height = graphPanel.Height-6-titleSize.Height-copyrightSize.Height-5*labelSmallestSize.Height-10;

			return new Rectangle(new Point(copyrightSize.Height+2, titleSize.Height+4), dimension);
		}// end protected Rectangle DrawingBound



		/// <summary>
		/// Returns arc caption bounding rectangle
		/// </summary>
		/// <param name="g"> GDI+ graphics </param>
		/// <returns> The boouding rectangle of caption </returns>
		private Rectangle CaptionBound(Graphics g)
		{
			// Retreive copyright size
			Size copyrightSize = g.MeasureString(_copyright, _fontCopyright).ToSize();

			// Retreive drawing bound
			Rectangle bound	= DrawingBound(g);

			// Return correct value
			return new Rectangle(	bound.Left,
									bound.Bottom + 10,
									bound.Width,
									graphPanel.Height-10-bound.Bottom-copyrightSize.Height-2);
		}// end private Rectangle CaptionBound



		/// <summary>
		/// Paint the drawing panel.
		/// </summary>
		private void PaintPanel(Graphics g)
		{
			Graphics backGraphics = Graphics.FromImage(_backBufferImage);

			// Apply quality if we have to
			if(_highQualityRendering)
			{
				g.InterpolationMode			= System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.SmoothingMode				= System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				backGraphics.InterpolationMode	= System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				backGraphics.SmoothingMode		= System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}// end if

			// The back buffer is rebuilt only when flagged. Otherwise the cached image is blitted,
			// which keeps repaints cheap.
			if(_labelListUpdate || _needRepaint)
			{
				BackBufferClear();

				// Labels' width and height update
				if(_labelListUpdate)
					LabelListUpdate(backGraphics, _font);

				// Retreive drawing bounding rectangle
				Rectangle drawingBound	= DrawingBound(g);
				Rectangle captionBound	= CaptionBound(g);

				// Adjust positions
				LabelsAdjust(drawingBound);

				// painting 
				backGraphics.DrawRectangle(Pens.Black, drawingBound);
				PaintTitle(backGraphics, Text);
				PaintLabels(_bestLabelDisposition, _graph, backGraphics);
				PaintCaption(backGraphics, captionBound);

				StringFormat sf = new StringFormat(StringFormatFlags.DirectionVertical);
				sf.Alignment = StringAlignment.Far;					
				backGraphics.DrawString(_copyright, _fontCopyright, Brushes.Black, drawingBound.Right, drawingBound.Bottom+1, sf);
			}// end if

			// Fill graph reprensentation
			g.DrawImageUnscaled(_backBufferImage, 0, 0);
			backGraphics.Dispose();
			_needRepaint = false;
		}// end private void PaintPanel



		/// <summary>
		/// Paints the "symbol=force caption" bottom center.
		/// </summary>
		private void PaintCaption(System.Drawing.Graphics g, System.Drawing.Rectangle bound)
		{
			int tab = 20;	// Space between species symbol and space after
			int lineSpacing = 5;

			// Compute maximal y
			int step;
			int y;

			Size smallestLabel = g.MeasureString("pl", _font).ToSize();

			step = smallestLabel.Height;
			y = bound.Top + step/2;
			
			// Symbols

			Pen[] pen = new Pen[] {	
								new Pen(Color.FromArgb(128, 128, 128), 1),
								new Pen(Color.FromArgb(96 , 96 , 96) , 1),
								new Pen(Color.FromArgb(64 , 64 , 255), 1),
								new Pen(Color.FromArgb(64 , 64 , 255), 2),
								new Pen(Color.FromArgb(255, 64 , 64) , 2)
								};
			
			// Set dash style for first one
			float[] pattern = new float[] { 1, 4 };
			
			pen[0].DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
			pen[0].DashPattern = pattern;
			
			// Text positioning
			Rectangle textMargin = new Rectangle(bound.Left+tab+lineSpacing, bound.Top, bound.Width-tab-lineSpacing, step);
			
			for(int i=0; i<pen.Length; i++)
			{				
				g.DrawLine(pen[i], bound.Left, y, textMargin.Left-lineSpacing, y);
				// Caption is indexed 0..4, one entry per pen, so it must hold at least five
				// strings.
				g.DrawString(_graphAdaptator.Caption[i],
							_font, Brushes.Black, textMargin);

				y += step;
				textMargin.Y += step;
			}// end for i
		}// end private void PaintCaption



		/// <summary>
		/// Paints arcs betwens labels
		/// </summary>
		/// <param name="labelList"> </param>
		private void PaintLabels(Graphic2DTextList labelList, MatrixDefault graph, Graphics g)
		{
			// affichabe des labels et des graphes sur le field

			int arcIndex;
			float val;
			float distVal = _valMax - _valMin;
			float alpha;
			float[] pattern = new float[] { 1, 4 };

			// Recupération des pen en fonction de la moyenne
			StringFormat f = new StringFormat();

			Pen[] pen = new Pen[] {	
								new Pen(Color.FromArgb(128, 128, 128), 1),
								new Pen(Color.FromArgb(96 , 96 , 96) , 1),
								new Pen(Color.FromArgb(64 , 64 , 255), 1),
								new Pen(Color.FromArgb(64 , 64 , 255), 2),
								new Pen(Color.FromArgb(255, 64 , 64) , 2)
							};

			// Set dash style for first one
			pen[0].DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
			pen[0].DashPattern = pattern;

			// Affichages des arcs
			Pair e, graphic2D;
			Graphic2DText first, second;
			Point pFirst, pSecond;

			for(int i=_edge.Count-1 ; i>=0 ; i--)
			{
				e = (Pair)_edge[i];
				val = (float)e.First;

				// ne pas afficher les arcs de valeur nulle
				if(val == 0)
					continue;

				graphic2D = (Pair)e.Second;

				first = (Graphic2DText)graphic2D.First;
				second= (Graphic2DText)graphic2D.Second;

				pFirst = first.PointPositionInt;
				pSecond = second.PointPositionInt;
					
				pFirst = new Point(pFirst.X+(int)(first.Width/2),
					pFirst.Y+(int)(first.Height/2));

				pSecond = new Point(pSecond.X+(int)(second.Width/2),
									pSecond.Y+(int)(second.Height/2));

				// Position of the value inside [_valMin, _valMax]. Example: min 1, max 5, value 4
				// gives 0.75, which selects pen 3.
				alpha = (distVal==0) ? 0 : Math.Abs((val - _valMin) / distVal);
				
				// The bands match the caption order in PaintCaption. Pens 0..4 there must stay in
				// step with the pens here.
				if(alpha < 0.25)
					arcIndex = 0;
				else if(alpha < 0.50)
					arcIndex = 1;
				else if(alpha < 0.75)
					arcIndex = 2;
				else if(alpha < 0.95)
					arcIndex = 3;
				else
					arcIndex = 4;

				g.DrawLine(pen[arcIndex],pFirst.X,pFirst.Y,pSecond.X,pSecond.Y);
			}// end for i
			
			// affichage des valeurs d'arcs
			if(_showArcValue)
			{
				// centrage du texte
				f.Alignment = StringAlignment.Center;

				for(int i=_edge.Count-1 ; i>=0 ; i--)
				{				
					e = (Pair)_edge[i];

					val = Convert.ToSingle(Math.Round((float)e.First, 1));

					// ne pas afficher les arcs de valeur nulle
					if(val == 0)
						continue;

					graphic2D = (Pair)e.Second;

					first = (Graphic2DText)graphic2D.First;
					second= (Graphic2DText)graphic2D.Second;

					pFirst = first.PointPositionInt;
					pSecond = second.PointPositionInt;
						
					pFirst = new Point(pFirst.X+(int)(first.Width/2),
						pFirst.Y+(int)(first.Height/2));

					pSecond = new Point(pSecond.X+(int)(second.Width/2),
						pSecond.Y+(int)(second.Height/2));

					Point textPosition = new Point((pFirst.X+pSecond.X)/2, (pFirst.Y+pSecond.Y)/2);

					double vx, vy;
					vx = pFirst.X-pSecond.X;
					vy = pFirst.Y-pSecond.Y;
					double n = Math.Sqrt(vx*vx+vy*vy);
					// For a zero-length arc n is 0 and the offsets become NaN.
					vx /= n;
					vy /= n;

					// On va composer les decalages pour pouyvoirs
					// placer le texte dans u cadre entourant l'arc
					// puis rediger on les prend perpendiculaires
					n = vx;
					vx = -vy;
					vy = n;
					
					Size s = g.MeasureString(val.ToString(), _fontArcVal).ToSize();
					textPosition.X -= s.Width/2;
					textPosition.Y -= s.Height/2;
					
					vx*=s.Width;
					vy*=s.Height;

					g.DrawString(	val.ToString(),
									_fontArcVal,
									Brushes.Black,
									textPosition.X+(int)(vx),
									textPosition.Y+(int)(vy));
				}// end for i
			}// end if _showArcValue

			// Affichage des sommets
			for(int i=0 ; i<labelList.Count ; i++)
				PaintLabel(g, labelList.Get(i), _font, labelList.Get(i).BackColor, Color.Black);
		}// end private void PaintLabels



		/// <summary>
		/// Paint one label.
		/// </summary>
		/// <param name="label"> </param>
		private void PaintLabel(Graphics g, Graphic2DText label, Font font, Color backColor, Color labelBorder)
		{
			// Brushes
			SolidBrush	brush = new SolidBrush(backColor);
			Pen			pen   = new Pen(labelBorder);

			// Position			
			Rectangle rectangle = new Rectangle(
					label.LabelPositionInt.X,
					label.LabelPositionInt.Y,
					(int)label.Width,
					(int)label.Height);

			// Radius calculation for round rectangle
			float size = font.Size/2, radius = size / 2;

			if(_showLabelBorder)
			{
				// Shadow
				if(_showShadows)
				{
					// Recreate shadow
					g.FillRectangle(Brushes.Gray, rectangle.X+_shadow,
						rectangle.Y+rectangle.Height,
						rectangle.Width, _shadow);
					g.FillRectangle(Brushes.Gray,
						rectangle.X+rectangle.Width,
						rectangle.Y+_shadow,
						_shadow, rectangle.Height-_shadow+1);
				}// end if _showShadows

				// Fill rectangle
				g.FillRectangle(brush, rectangle);

				// Draw shape
				g.DrawRectangle(pen, rectangle);
			}// end if _showLabelBorder

			//Draw the string
			g.DrawString(label.Text, font, Brushes.Black, rectangle.Location.X, rectangle.Location.Y);
		}// end private void PaintLabel



		/// <summary>
		/// Paint the title.
		/// </summary>
		private void PaintTitle(Graphics g, string title)
		{
			Rectangle drawingRectangle = new Rectangle(new Point(0, 0), graphPanel.Size);

			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;

			g.DrawString(title, _fontTitle, Brushes.Black, drawingRectangle, center);
		}// end private void PaintTitle



		/// <summary>
		/// Repaint when a panel changes size.
		/// </summary>
		private void graphPanel_SizeChanged(object sender, System.EventArgs e)
		{
			// A zero width or height keeps the old buffer, because BackBufferInitialize returns
			// early.
			BackBufferInitialize(graphPanel.Width,graphPanel.Height);
			_labelListUpdate = true;
			graphPanel.Refresh();
		}


		/// <summary>
		/// Panel paint event occurs.
		/// </summary>
		private void OnPanelPaint(object sender, PaintEventArgs e)
		{
			if(_readyToPaint)
				PaintPanel(e.Graphics);
		}// end private void OnPanelPaint



		// Control mouse click
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button!=MouseButtons.Left)
				return;

			try
			{
				// Clicking outside any label makes GetDataAt's result unusable, and the exception
				// is swallowed. An unset delegate fails the same way.
				_clicStringDelegate((_bestLabelDisposition.GetDataAt(e.X, e.Y)).Text);
			}
			catch
			{}
		}// end private void OnMouseDown



		/// <summary>
		/// Increases zoom.
		/// </summary>
		private void ButtonZoomPlus_Click(object sender, System.EventArgs e)
		{
			float width = graphPanel.Width;
			float height = graphPanel.Height;

			ButtonZoomMinus.Enabled = true;

			width *= 1.5f;
			// Each zoom step scales the panel by 1.5 and changes the font by one point. Zooming in
			// then out restores the size only up to integer truncation.
			height *= 1.5f;

			// fontsize
			try
			{
				// this one throw an exception in some files
				_font = new Font(_font.FontFamily, _font.Size+1);
			}
			catch{}

			_shadow ++;

			graphPanel.Size = new Size((int)width, (int)height);
		}// end private void ButtonZoomPlus_Click



		/// <summary>
		/// Reduces zoom.
		/// </summary>
		private void ButtonZoomMinus_Click(object sender, System.EventArgs e)
		{
			float width = graphPanel.Width;
			float height = graphPanel.Height;


			// Computes new width/height
			width *= 1f/1.5f;
			height *= 1f/1.5f;

			// Computes new fonts size
			try
			{
				// this one throw an exception in some files
				_font = new Font(_font.FontFamily, _font.Size-1);
			}
			catch{}

			// Reset zoom button status if needed
			if(_font.Size <= 1)
				ButtonZoomMinus.Enabled = false;

			// Reset shadow offset
			_shadow --;

			// Compute new size
			int newWidth = (int)width;
			int newHeight = (int)height;

			// Affect new size to panel
			graphPanel.Size = new Size(newWidth, newHeight);
		}// end private void ButtonZoomMinus_Click



		private void toolBarPlan_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			ToolBarButton testButton = e.Button;
			string str = testButton.Tag.ToString();
			// Tags are assumed to start with the 13-character prefix "toolBarButton". The
			// remainder picks the action.
			str = str.Substring(13, str.Length-13);
			
			if(str == "View")
			{
				DialogRepresentationSelection dlg = new DialogRepresentationSelection(_graphAdaptator.MatrixType, _project, _graphAdaptator.Name);
				dlg.SetGraphOptions(GraphAdaptatorGraph.HighQuality, GraphAdaptatorGraph.LongTitle, GraphAdaptatorGraph.ShowLabelBorder, GraphAdaptatorGraph.ShowShadows, GraphAdaptatorGraph.ShowArcValue, GraphAdaptatorGraph.Font);

				dlg.ShowDialog();

				if(dlg.DialogResult == DialogResult.OK)
				{
					dlg.AdaptData();
				}// end if
			}
			else if(str == "Export" || str == "ExportWord")
			{
				_exportFont = _font;
				// "Export" ends in 't' and goes to the clipboard, while "ExportWord" goes to the
				// word-processor document.
				if(str[str.Length-1] == 't')
					SendToClipboard();
				else
					SendToWord();
			}
			else if(str == "NodeSelect")
			{
				DialogNodeSelection dlg = new DialogNodeSelection();

				for(int i=0 ; i<_graphic2DList.Count ; i++)
				{
					Graphic2DText gText = _graphic2DList.Get(i);
					dlg.CheckedListBox.Items.Add(gText.Text, gText.Visible);
				}// end for i

				if(dlg.ShowDialog() == DialogResult.OK)
				{
					for(int i=0 ; i<_graphic2DList.Count ; i++)
					{
						Graphic2DText gText = _graphic2DList.Get(i);
						gText.Visible = dlg.CheckedListBox.GetItemChecked(i);
					}// end for i
					PercentCalc(comboBoxPercent.Text);
				}// end if
			}
			else if(str == "Print")
			{
				DocumentEditor myEditor = new DocumentEditor();
				myEditor.LoadTemplate(_project.Template, false);
				SendToWord(myEditor);
				myEditor.Close();
				myEditor.Print();
			}// end if
		}// end private void toolBarPlan_ButtonClick



		// Impression du graphe
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			DocumentEditor myEditor = new DocumentEditor();
			myEditor.LoadTemplate(_project.Template, false);
			SendToWord(myEditor);
			myEditor.Close();
			myEditor.Print();
		}// end private void printDocument_PrintPage



		// Resize
		private void FormGraphPlan_Resize(object sender, System.EventArgs e)
		{
			//récupération de la quantité dont la fenetre a été agrandie a la sortie du resize
			int resizeWidth = this.Width-_dialogSize.Width;
			int resizeHeight = this.Height-_dialogSize.Height;

			//précen array _dialogSize les nouvelles valeurs du resize
			_dialogSize.Width = this.Width;
			_dialogSize.Height = this.Height;

			// The panel grows or shrinks by the same amount as the window, measured from the last
			// size seen in _dialogSize.
			graphPanel.Size = new Size(graphPanel.Width + resizeWidth, 
										graphPanel.Height + resizeHeight);
		}// end private void FormGraphPlan_Resize


		// Demande un nouveau dessin du graphe
		private void FormGraphPlan_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Marks the graph dirty whenever the form itself repaints, so the panel's next paint
			// rebuilds the back buffer.
			_needRepaint = true;
		}// end private void FormGraphPlan_Paint


		// Mouse enter
		private void graphPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Graphic2DText label = _bestLabelDisposition.GetDataAt(e.X, e.Y);

			// Do we leave from an actor ?
			if(label == null)
			{
				if(_selectedLabel != null)
					PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
								_selectedLabel,
								_font,
								Color.LightYellow,
								Color.Black);
				
				_selectedLabel = null;
				return;
			}// end if

			// Check if there is a change
			if(_selectedLabel != label)
			{
				// We leave first one
				if(_selectedLabel != null)
					PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
								_selectedLabel,
								_font,
								Color.LightYellow,
								Color.Black);

				// Mouse cursor is now in a new actor
				_selectedLabel = label;
				PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
							label,
							_font,
							Color.Yellow,
							Color.Black);
			}// end if
		}// end private void graphPanel_MouseMove


		// Exit programme normalement
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}// end private void buttonClose_Click



		// On change le pourcentage
		private void comboBoxPercent_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PercentCalc((string)comboBoxPercent.Text.Clone());
		}// end private void comboBoxPercent_SelectedIndexChanged



		// On change le pourcentage
		private void comboBoxPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyValue == 13)
				PercentCalc((string)comboBoxPercent.Text.Clone());
		}// end private void comboBoxPercent_KeyDown



		// alpha pour l'attraction a affecter ne pas ensuite merge dans le PercentCalc
		private void textBoxAlphaA_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Only whole numbers are accepted (the box holds one character). Invalid text
				// clears the box, which raises this handler again with empty text.
				_alphaA = Convert.ToInt32(textBoxAlphaA.Text);
				UpdateGraphic(Graphics.FromHwnd(graphPanel.Handle), _font, false);
			}
			catch
			{
				textBoxAlphaA.Text = "";
			}// end try-catch
		}// end private void textBoxAlphaA_TextChanged



		// alpha pour la repulsion a affecter ne pas ensuite merge dans le PercentCalc
		private void textBoxAlphaR_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				_alphaR = Convert.ToInt32(textBoxAlphaR.Text);
				UpdateGraphic(Graphics.FromHwnd(graphPanel.Handle), _font, false);
			}
			catch
			{
				textBoxAlphaR.Text = "";
			}// end try-catch
		}// end private void textBoxAlphaR_TextChanged



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGraphLayout));
			this.graphPanel = new System.Windows.Forms.Panel();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.toolBarPlan = new System.Windows.Forms.ToolBar();
			this.toolBarButtonView = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonNodeSelect = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonExport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonExportWord = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.ButtonZoomMinus = new System.Windows.Forms.Button();
			this.ButtonZoomPlus = new System.Windows.Forms.Button();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBoxPercent = new System.Windows.Forms.ComboBox();
			this.labelPercent = new System.Windows.Forms.Label();
			this.textBoxAlphaA = new System.Windows.Forms.TextBox();
			this.textBoxAlphaR = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// graphPanel
			// 
			this.graphPanel.AutoScroll = true;
			this.graphPanel.BackColor = System.Drawing.Color.White;
			this.graphPanel.Location = new System.Drawing.Point(0, 0);
			this.graphPanel.Name = "graphPanel";
			this.graphPanel.Size = new System.Drawing.Size(492, 524);
			this.graphPanel.TabIndex = 0;
			this.graphPanel.SizeChanged += new System.EventHandler(this.graphPanel_SizeChanged);
			this.graphPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
			this.graphPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graphPanel_MouseMove);
			this.graphPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			// 
			// fontDialog
			// 
			this.fontDialog.AllowScriptChange = false;
			this.fontDialog.AllowVerticalFonts = false;
			this.fontDialog.FontMustExist = true;
			this.fontDialog.MaxSize = 80;
			this.fontDialog.MinSize = 5;
			this.fontDialog.ScriptsOnly = true;
			// 
			// toolBarPlan
			// 
			this.toolBarPlan.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.toolBarButtonView,
																						   this.toolBarButtonNodeSelect,
																						   this.toolBarButtonExport,
																						   this.toolBarButtonExportWord,
																						   this.toolBarButtonPrint});
			this.toolBarPlan.ButtonSize = new System.Drawing.Size(33, 25);
			this.toolBarPlan.DropDownArrows = true;
			this.toolBarPlan.ImageList = this.imageListToolBar;
			this.toolBarPlan.Location = new System.Drawing.Point(0, 0);
			this.toolBarPlan.Name = "toolBarPlan";
			this.toolBarPlan.ShowToolTips = true;
			this.toolBarPlan.Size = new System.Drawing.Size(496, 31);
			this.toolBarPlan.TabIndex = 0;
			this.toolBarPlan.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarPlan_ButtonClick);
			// 
			// toolBarButtonView
			// 
			this.toolBarButtonView.ImageIndex = 0;
			this.toolBarButtonView.Tag = "toolBarButtonView";
			this.toolBarButtonView.ToolTipText = "Paramètres d\'affichage ...";
			// 
			// toolBarButtonNodeSelect
			// 
			this.toolBarButtonNodeSelect.ImageIndex = 4;
			this.toolBarButtonNodeSelect.Tag = "toolBarButtonNodeSelect";
			this.toolBarButtonNodeSelect.ToolTipText = "Sélectionner les acteurs...";
			// 
			// toolBarButtonExport
			// 
			this.toolBarButtonExport.ImageIndex = 1;
			this.toolBarButtonExport.Tag = "toolBarButtonExport";
			this.toolBarButtonExport.ToolTipText = "Exporter vers le presse-papiers";
			// 
			// toolBarButtonExportWord
			// 
			this.toolBarButtonExportWord.ImageIndex = 3;
			this.toolBarButtonExportWord.Tag = "toolBarButtonExportWord";
			this.toolBarButtonExportWord.ToolTipText = "Exporter vers Word";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 2;
			this.toolBarButtonPrint.Tag = "toolBarButtonPrint";
			this.toolBarButtonPrint.ToolTipText = "Imprimer...";
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// printDocument
			// 
			this.printDocument.OriginAtMargins = true;
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// ButtonZoomMinus
			// 
			this.ButtonZoomMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("ButtonZoomMinus.Image")));
			this.ButtonZoomMinus.Location = new System.Drawing.Point(420, 4);
			this.ButtonZoomMinus.Name = "ButtonZoomMinus";
			this.ButtonZoomMinus.TabIndex = 2;
			this.toolTip1.SetToolTip(this.ButtonZoomMinus, "Réduire le zoom");
			this.ButtonZoomMinus.Click += new System.EventHandler(this.ButtonZoomMinus_Click);
			// 
			// ButtonZoomPlus
			// 
			this.ButtonZoomPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("ButtonZoomPlus.Image")));
			this.ButtonZoomPlus.Location = new System.Drawing.Point(342, 4);
			this.ButtonZoomPlus.Name = "ButtonZoomPlus";
			this.ButtonZoomPlus.TabIndex = 1;
			this.toolTip1.SetToolTip(this.ButtonZoomPlus, "Augmenter le zoom");
			this.ButtonZoomPlus.Click += new System.EventHandler(this.ButtonZoomPlus_Click);
			// 
			// panelContainer
			// 
			this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelContainer.AutoScroll = true;
			this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelContainer.Controls.Add(this.graphPanel);
			this.panelContainer.Location = new System.Drawing.Point(0, 32);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(496, 528);
			this.panelContainer.TabIndex = 5;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(416, 568);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Fermer";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(6, 582);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(112, 16);
			this.label10.TabIndex = 24;
			this.label10.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// comboBoxPercent
			// 
			this.comboBoxPercent.Items.AddRange(new object[] {
																 "100%",
																 "75%",
																 "50%",
																 "25%",
																 "5%"});
			this.comboBoxPercent.Location = new System.Drawing.Point(246, 6);
			this.comboBoxPercent.Name = "comboBoxPercent";
			this.comboBoxPercent.Size = new System.Drawing.Size(56, 21);
			this.comboBoxPercent.TabIndex = 26;
			this.comboBoxPercent.Text = "100%";
			this.comboBoxPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxPercent_KeyDown);
			this.comboBoxPercent.SelectedIndexChanged += new System.EventHandler(this.comboBoxPercent_SelectedIndexChanged);
			// 
			// labelPercent
			// 
			this.labelPercent.Location = new System.Drawing.Point(168, 6);
			this.labelPercent.Name = "labelPercent";
			this.labelPercent.Size = new System.Drawing.Size(78, 18);
			this.labelPercent.TabIndex = 27;
			this.labelPercent.Text = "Pourcentage :";
			this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAlphaA
			// 
			this.textBoxAlphaA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAlphaA.Location = new System.Drawing.Point(246, 570);
			this.textBoxAlphaA.MaxLength = 1;
			this.textBoxAlphaA.Name = "textBoxAlphaA";
			this.textBoxAlphaA.Size = new System.Drawing.Size(24, 20);
			this.textBoxAlphaA.TabIndex = 28;
			this.textBoxAlphaA.Text = "";
			this.textBoxAlphaA.Visible = false;
			this.textBoxAlphaA.TextChanged += new System.EventHandler(this.textBoxAlphaA_TextChanged);
			// 
			// textBoxAlphaR
			// 
			this.textBoxAlphaR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAlphaR.Location = new System.Drawing.Point(372, 570);
			this.textBoxAlphaR.MaxLength = 1;
			this.textBoxAlphaR.Name = "textBoxAlphaR";
			this.textBoxAlphaR.Size = new System.Drawing.Size(24, 20);
			this.textBoxAlphaR.TabIndex = 29;
			this.textBoxAlphaR.Text = "";
			this.textBoxAlphaR.Visible = false;
			this.textBoxAlphaR.TextChanged += new System.EventHandler(this.textBoxAlphaR_TextChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(180, 570);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 18);
			this.label1.TabIndex = 30;
			this.label1.Text = "Attraction :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Visible = false;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(306, 570);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 18);
			this.label2.TabIndex = 31;
			this.label2.Text = "Répulsion :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Visible = false;
			// 
			// FormGraphLayout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(496, 597);
			this.Controls.Add(this.textBoxAlphaR);
			this.Controls.Add(this.textBoxAlphaA);
			this.Controls.Add(this.comboBoxPercent);
			this.Controls.Add(this.labelPercent);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.panelContainer);
			this.Controls.Add(this.ButtonZoomPlus);
			this.Controls.Add(this.ButtonZoomMinus);
			this.Controls.Add(this.toolBarPlan);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(504, 528);
			this.Name = "FormGraphLayout";
			this.Text = "PlanForm";
			this.Resize += new System.EventHandler(this.FormGraphPlan_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormGraphPlan_Paint);
			this.panelContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		/**********************************************************************
		.Private Accessors
		**********************************************************************/
	    private bool HighQuality
		{
			get
			{
				return _highQualityRendering;
			}// end get

			set
			{
				_highQualityRendering = value;
				
				if(_adaptator != null)
					GraphAdaptatorGraph.HighQuality = value;
			}// end set
		}// end private bool HighQuality



		/// <summary>
		/// Accesseur privé de _showLabelBorder.
		/// </summary>
		private bool LabelBorder
		{
			get
			{
				return _showLabelBorder;
			}// end get

			set
			{
				_showLabelBorder = value;

				if(_adaptator != null)
					GraphAdaptatorGraph.ShowLabelBorder = value;
			}// end set
		}// end private bool LabelBorder



		/// <summary>
		/// Accesseur privé de _showShadows.
		/// </summary>
		private bool ShowShadows
		{
			get
			{
				return _showShadows;
			}// end get

			set
			{
				_showShadows = value;
				
				if(_adaptator != null)
					GraphAdaptatorGraph.ShowShadows = value;
			}// end set
		}// end private bool ShowShadows



		/// <summary>
		/// Show arc valeus.
		/// </summary>
		private bool ShowArcValue
		{
			get
			{
				return _showArcValue;
			}// end get

			set
			{
				_showArcValue = value;

				if(_adaptator != null)
					GraphAdaptatorGraph.ShowArcValue = value;
			}// end set
		}// end private bool ShowArcValue



		/// <summary>
		/// Accesseur de _description
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}// end get

			set
			{
				_description = value;
			}// end set
		}// end public text Description



		/// <summary>
		/// Accessor of graph font.
		/// </summary>
		public Font GDIFont
		{
			get{ return _font; }// end get
			
			set
			{
				try
				{
					_labelListUpdate = true;
					_font = value;
					// The title font is the label font two points larger and in bold. If either
					// font cannot be built, both fall back to the form font.
					_fontTitle = new Font(	_font.FontFamily,
											_font.SizeInPoints+2,
											FontStyle.Bold);
					GraphAdaptatorGraph.Font = _font;
				}
				catch
				{
					_font = this.Font;
					_fontTitle = this.Font;
				}// end try
			}// end set
		}// end public Font GDIFont


		/// <summary>
		/// Set string clic delegate.
		/// </summary>
		public GraphClicStringDelegate ClicStringDelegate
		{
			set
			{
				_clicStringDelegate = value;
			}// end set
		}// end public ClicStringDelegate



		/// <summary>
		/// Set open property delegate.
		/// </summary>
		public GraphPropertyDelegate PropertyDelegate
		{
			set
			{
				_propertyDelegate = value;
			}// end set
		}// end public PropertyDelegate
	}// end class FormGraphLayout
}// end namespace
