/*
 * Base window for graph views, holding the project and the GraphAdaptator that created it.
 * Subclasses override drawGraph, SendToClipboard and the SendToWord overloads. By default, the
 * parameterless SendToWord falls back to SendToClipboard. When the form closes, it tells the
 * adaptator through SetFormGraphNull.
 */
using System;

using System.Drawing;


using System.ComponentModel;

using System.Windows.Forms;

using ExcelDocumentEditor;

using WordDocumentEditor;

using System.Drawing.Printing;

using System.Drawing.Imaging;



namespace Peltatec

{
	/// <summary>

	/// Description résumée de FormGraph.

	/// </summary>

	public class FormGraph : Form

	{

		protected GraphAdaptator _adaptator;

		protected Project _project;



		/// <summary>
		/// Leaves _adaptator null, and FormGraph_Closed calls a method on it, so only the
		/// three-argument constructor sets up what closing relies on.
		/// </summary>
		public FormGraph()

		{

			InitializeComponent();

		}

		public FormGraph(Project project,GraphAdaptator adaptator,string text)

		{

			InitializeComponent();

			_project=project;

			_adaptator=adaptator;

			this.Text=text;

		}

	

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()

		{

			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGraph));

			this.AutoScale = false;

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);

			this.ClientSize = new System.Drawing.Size(392, 271);

			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

			this.Name = "FormGraph";

			this.Closed += new System.EventHandler(this.FormGraph_Closed);



		}

		#endregion



		/// <summary>

		/// Envoi log clipboard

		/// </summary>

		public virtual void SendToClipboard()

		{

		}

		/// <summary>

		/// Envoi log Word

		/// </summary>

		public virtual void SendToWord()

		{

			SendToClipboard();

		}

		public virtual void SendToWord(WordDocumentEditor.DocumentEditor wordEditor)

		{

		}



		public virtual void drawGraph()

		{

		}



		public virtual void FormGraph_Closed(object sender, System.EventArgs e)

		{

			// Runs on the Closed event, which is wired up in InitializeComponent.
			_adaptator.SetFormGraphNull();

		}

	}

}
