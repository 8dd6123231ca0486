using System;

namespace Peltatec
{
    /// <summary>
    ///  Classe pour plan d'analyse Direct Indirect
    /// </summary>
    public class GraphAdaptatorPlanDI : GraphAdaptatorPlan
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="name">Nom du plan</param>
        /// <param name="description">Description</param>
        /// <param name="matrixType">Type de donnée</param>
        /// <param name="project">Projet actif</param>
        public GraphAdaptatorPlanDI(String name, String description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            // The window title comes from the localized message table, keyed per plan type.
            _formTitle = XmlLabelHandler.GetMsg("planMID");
            this.Title = _formTitle;
        }

        /// <summary>
        /// Apple la fonction principale pour le calcul / tracé du plan
        /// </summary>
        /// <param name="formGraph">Form graphique à utiliser</param>
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            // The X axis takes VectorD and is captioned as dependence; the Y axis takes VectorI
            // and is captioned as influence.
            VectorDefault x = (VectorDefault)project.Provide(MatrixType.VectorD);
            VectorDefault y = (VectorDefault)project.Provide(MatrixType.VectorI);

            // Labels are cleared before new ones are added, so a redraw replaces the previous
            // point set instead of stacking on top of it.
            ((FormGraphPlan)_lnkGraph).LabelsClear();
            // Clicks on the plane are routed to the project. The test plan sets no click delegate,
            // property delegate or help.
            ((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate(project.GraphPlanClickActor);
            ((FormGraphPlan)_lnkGraph).XAxisCaption = XmlLabelHandler.GetMsg("PlanDI.Dependance");
            ((FormGraphPlan)_lnkGraph).YAxisCaption = XmlLabelHandler.GetMsg("PlanDI.Influence");

            // The same three-way label choice appears in every plan. Any mode other than long or
            // short falls to numbered labels.
            Graphic2DTextList texts = new Graphic2DTextList();
            // on construit les labels
            if (LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
            {
                // The loop runs over x.Height while indexing project.ActorList, so the vector must
                // have one row per actor, in the same order as the list.
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].LongLabel, (float)x[i], (float)y[i]);
                }
            }
            else if (LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].ShortLabel, (float)x[i], (float)y[i]);
                }
            }
            else
            {
                for (int i = 0; i < x.Height; i++)
                {
                    // In numbered mode the label is the localized actor prefix followed by a
                    // 1-based index. Row 0 therefore shows as prefix + "1".
                    texts.Add(XmlLabelHandler.GetMsg("ActorA") + (i + 1).ToString(), (float)x[i], (float)y[i]);
                }
            }

            // Labels are added in one batch after the list is fully built, and drawGraph comes
            // last so it sees the labels, delegates and help already set.
            ((FormGraphPlan)_lnkGraph).LabelsAdd(texts);
            ((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate(project.PropertyButton);

            // on ajoute l'aide
            InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("PlanDI.help"));
            //Chargement du graph au tableau de bord
            _lnkGraph.drawGraph();
        }
    }

    /// <summary>
    ///  Classe pour plan d'analyse Direct Analyse de distance
    /// </summary>
    public class GraphAdaptatorPlanDivergence : GraphAdaptatorPlan
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="name">Nom du plan</param>
        /// <param name="description">Description</param>
        /// <param name="matrixType">Type de donnée</param>
        /// <param name="project">Projet actif</param>
        public GraphAdaptatorPlanDivergence(String name, String description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            _formTitle = XmlLabelHandler.GetMsg("plan2DAA");
            this.Title = _formTitle;
        }

        /// <summary>
        /// Apple la fonction principale pour le calcul / tracé du plan
        /// </summary>
        /// <param name="formGraph">Form graphique à utiliser</param>
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            MatrixDefault matrix2DAADirect = project.Provide(MatrixType.Matrix2DAA);
            // The second argument is passed as false in every plan here.
            DistanceAnalyse distanceAnalyse = new DistanceAnalyse(matrix2DAADirect, false);
            MatrixDefault xy = distanceAnalyse.AnalyseDistance();
            // Only the first two columns of the distance-analysis result become the plane's axes.
            // Further columns, if any, are not plotted.
            VectorDefault x = GetVectorCol(xy, 0);
            VectorDefault y = GetVectorCol(xy, 1);
            // The eigenvalues are kept on the adaptor after the analysis. This plan also registers
            // ShowVP below, which is reached through VPDelegate.
            _eigenValues = distanceAnalyse.EigenValues;

            ((FormGraphPlan)_lnkGraph).LabelsClear();
            ((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate(project.GraphPlanClickActor);

            Graphic2DTextList texts = new Graphic2DTextList();
            // on construit les labels
            if (LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
            {
                // x.Height is the number of rows returned by the distance analysis, and each row i
                // is labelled with actor i. The matrix from Provide must therefore be ordered like
                // ActorList.
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].LongLabel, (float)x[i], (float)y[i]);
                }
            }
            else if (LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].ShortLabel, (float)x[i], (float)y[i]);
                }
            }
            else
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(XmlLabelHandler.GetMsg("ActorA") + (i + 1).ToString(), (float)x[i], (float)y[i]);
                }
            }

            ((FormGraphPlan)_lnkGraph).LabelsAdd(texts);
            ((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate(project.PropertyButton);
            // Only the distance-analysis plans register ShowVP, because only they compute
            // eigenvalues. The direct/indirect plan does not set this delegate.
            ((FormGraphPlan)_lnkGraph).VPDelegate = new FormGraphPlan.PlanVPDelegate(ShowVP);



            // on ajoute l'aide
            InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("PlanDAA.Help"));
            //Chargement du graph au tableau de bord
            _lnkGraph.drawGraph();
        }
    }

    /// <summary>
    ///  Classe pour plan d'analyse Direct Analyse de distance
    /// </summary>
    public class GraphAdaptatorPlanDivergence1DAA : GraphAdaptatorPlan
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="name">Nom du plan</param>
        /// <param name="description">Description</param>
        /// <param name="matrixType">Type de donnée</param>
        /// <param name="project">Projet actif</param>
        public GraphAdaptatorPlanDivergence1DAA(String name, String description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            _formTitle = XmlLabelHandler.GetMsg("plan1DAA");
            this.Title = _formTitle;
        }

        /// <summary>
        /// Apple la fonction principale pour le calcul / tracé du plan
        /// </summary>
        /// <param name="formGraph">Form graphique à utiliser</param>
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            MatrixDefault matrix1DAADirect = project.Provide(MatrixType.Matrix1DAA);
            // This plan differs from the 2DAA and 3DAA plans only in the matrix type it requests
            // and its title key. All three share the same help key.
            DistanceAnalyse distanceAnalyse = new DistanceAnalyse(matrix1DAADirect, false);
            MatrixDefault xy = distanceAnalyse.AnalyseDistance();
            VectorDefault x = GetVectorCol(xy, 0);
            VectorDefault y = GetVectorCol(xy, 1);
            _eigenValues = distanceAnalyse.EigenValues;

            ((FormGraphPlan)_lnkGraph).LabelsClear();
            ((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate(project.GraphPlanClickActor);

            Graphic2DTextList texts = new Graphic2DTextList();
            // on construit les labels
            if (LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].LongLabel, (float)x[i], (float)y[i]);
                }
            }
            else if (LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].ShortLabel, (float)x[i], (float)y[i]);
                }
            }
            else
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(XmlLabelHandler.GetMsg("ActorA") + (i + 1).ToString(), (float)x[i], (float)y[i]);
                }
            }

            ((FormGraphPlan)_lnkGraph).LabelsAdd(texts);
            ((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate(project.PropertyButton);
            ((FormGraphPlan)_lnkGraph).VPDelegate = new FormGraphPlan.PlanVPDelegate(ShowVP);



            // on ajoute l'aide
            InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("PlanDAA.Help"));
            //Chargement du graph au tableau de bord
            _lnkGraph.drawGraph();
        }
    }



    /// <summary>
    ///  Classe pour plan d'analyse Direct Analyse de distance
    /// </summary>
    public class GraphAdaptatorPlanDivergence3DAA : GraphAdaptatorPlan
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="name">Nom du plan</param>
        /// <param name="description">Description</param>
        /// <param name="matrixType">Type de donnée</param>
        /// <param name="project">Projet actif</param>
        public GraphAdaptatorPlanDivergence3DAA(String name, String description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            _formTitle = XmlLabelHandler.GetMsg("plan3DAA");
            this.Title = _formTitle;
        }

        /// <summary>
        /// Apple la fonction principale pour le calcul / tracé du plan
        /// </summary>
        /// <param name="formGraph">Form graphique à utiliser</param>
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            MatrixDefault matrix3DAADirect = project.Provide(MatrixType.Matrix3DAA);
            DistanceAnalyse distanceAnalyse = new DistanceAnalyse(matrix3DAADirect, false);
            MatrixDefault xy = distanceAnalyse.AnalyseDistance();
            VectorDefault x = GetVectorCol(xy, 0);
            VectorDefault y = GetVectorCol(xy, 1);
            _eigenValues = distanceAnalyse.EigenValues;

            ((FormGraphPlan)_lnkGraph).LabelsClear();
            ((FormGraphPlan)_lnkGraph).ClicDelegate = new FormGraphPlan.GraphPlanClicDelegate(project.GraphPlanClickActor);

            Graphic2DTextList texts = new Graphic2DTextList();
            // on construit les labels
            if (LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].LongLabel, (float)x[i], (float)y[i]);
                }
            }
            else if (LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(project.ActorList[i].ShortLabel, (float)x[i], (float)y[i]);
                }
            }
            else
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(XmlLabelHandler.GetMsg("ActorA") + (i + 1).ToString(), (float)x[i], (float)y[i]);
                }
            }

            ((FormGraphPlan)_lnkGraph).LabelsAdd(texts);
            ((FormGraphPlan)_lnkGraph).PropertyDelegate = new FormGraphPlan.PlanPropertyDelegate(project.PropertyButton);
            ((FormGraphPlan)_lnkGraph).VPDelegate = new FormGraphPlan.PlanVPDelegate(ShowVP);

            // on ajoute l'aide
            InterfaceHelp.DynamicHelp(_lnkGraph, XmlLabelHandler.GetMsg("PlanDAA.Help"));
            //Chargement du graph au tableau de bord
            _lnkGraph.drawGraph();
        }
    }

    /// <summary>
    ///  Classe pour le Plan de test
    /// </summary>
    public class GraphAdaptatorPlanTest : GraphAdaptatorPlan
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="name">Nom du plan</param>
        /// <param name="description">Description</param>
        /// <param name="matrixType">Type de donnée</param>
        /// <param name="project">Projet actif</param>
        public GraphAdaptatorPlanTest(String name, String description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            // The test plan's title is a literal and is not localized.
            _formTitle = "Le Plan de test.";
            this.Title = _formTitle;
        }

        /// <summary>
        /// Apple la fonction principale pour le calcul / tracé du plan
        /// </summary>
        /// <param name="formGraph">Form graphique à utiliser</param>
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            // Only the lower triangle is filled by hand; the loop below mirrors it into the upper
            // triangle and zeroes the diagonal, so the matrix handed to DistanceAnalyse is
            // symmetric with a zero diagonal. To add a point, grow both dimensions and the element
            // list together, since row i here must match entry i of the list.
            MatrixDefault mat = new MatrixDefault(8, 8);
            mat[1, 0] = 1119;
            mat[2, 0] = 1777;
            mat[2, 1] = 817;
            mat[3, 0] = 1486;
            mat[3, 1] = 577;
            mat[3, 2] = 291;
            mat[4, 0] = 1475;
            mat[4, 1] = 1159;
            mat[4, 2] = 906;
            mat[4, 3] = 783;
            mat[5, 0] = 1303;
            mat[5, 1] = 545;
            mat[5, 2] = 489;
            mat[5, 3] = 213;
            mat[5, 4] = 652;
            mat[6, 0] = 646;
            mat[6, 1] = 736;
            mat[6, 2] = 1182;
            mat[6, 3] = 897;
            mat[6, 4] = 856;
            mat[6, 5] = 694;
            mat[7, 0] = 1013;
            mat[7, 1] = 327;
            mat[7, 2] = 1135;
            mat[7, 3] = 904;
            mat[7, 4] = 1483;
            mat[7, 5] = 859;
            mat[7, 6] = 839;
            // on ajoute les valeurs diagonales et on complete le 
            // triangle supérieur (symétrie)
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if (i == j) mat[i, j] = 0;
                    // Because i < j, mat[j, i] lies in the lower triangle, which holds the
                    // hand-entered values. For example, mat[0, 1] takes the 1119 set in mat[1, 0].
                    if (i < j) mat[i, j] = mat[j, i];
                }
            }

            // elements
            Element ath = new Element("Ath", "Athènes");
            Element ber = new Element("Ber", "Berlin");
            Element dub = new Element("DUb", "Dublin");
            Element lon = new Element("Lon", "London");
            Element mad = new Element("Madrid", "Madrid");
            Element par = new Element("Paris", "Paris");
            // The long label carries a trailing space as written.
            Element rom = new Element("Rome", "Rome ");
            Element rws = new Element("Warsaw", "Warsaw");
            // The order of insertion gives each element its row index in the matrix, so a label is
            // drawn at the coordinates of the row with the same index. Reordering these Add calls
            // without reordering the matrix moves labels onto the wrong points.
            ElementList le = new ElementList();
            le.Add(ath);
            le.Add(ber);
            le.Add(dub);
            le.Add(lon);
            le.Add(mad);
            le.Add(par);
            le.Add(rom);
            le.Add(rws);

            // on lance le postraitement
            DistanceAnalyse pp = new DistanceAnalyse(mat, false);
            MatrixDefault xy = pp.AnalyseDistance();

            VectorDefault x = GetVectorCol(xy, 0);
            VectorDefault y = GetVectorCol(xy, 1);


            ((FormGraphPlan)_lnkGraph).LabelsClear();

            Graphic2DTextList texts = new Graphic2DTextList();
            // on construit les labels
            if (LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(le[i].LongLabel, (float)x[i], (float)y[i]);
                }
            }
            else if (LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
            {
                for (int i = 0; i < x.Height; i++)
                {
                    texts.Add(le[i].ShortLabel, (float)x[i], (float)y[i]);
                }
            }
            else
            {
                for (int i = 0; i < x.Height; i++)
                {
                    // Unlike the actor plans, the test plan numbers its points with the bare
                    // 1-based index and no localized prefix.
                    texts.Add((i + 1).ToString(), (float)x[i], (float)y[i]);
                }
            }

            ((FormGraphPlan)_lnkGraph).LabelsAdd(texts);

            //Chargement du graph au tableau de bord
            _lnkGraph.drawGraph();
        }
    }

    /// <summary>
    /// Classe InterfaceHelp pour ajouter la gestion de l'aide Dynamique aux objet de l'interface (label) 
    /// et gestion de l'apparence des ListeViews
    /// </summary>
    abstract class InterfaceHelp
    {
        /// <summary>
        /// This is static and shared by the whole application. Assigning a new provider does not
        /// carry over registrations made on the old one.
        /// </summary>
        private static System.Windows.Forms.HelpProvider _helpProvider;

        /// <summary>
        /// Ajoute l'aide dynamique à un objet
        /// </summary>
        /// <param name="obj">objet</param>
        /// <param name="helpString">texte de l'aide associée</param>
        public static void DynamicHelp(System.Windows.Forms.Control obj, String helpString)
        {
            // HelpP must have been assigned before the first call, since this calls through it
            // directly. One provider is shared by every control registered here.
            HelpP.SetShowHelp(obj, true);
            HelpP.SetHelpKeyword(obj, helpString);
            // With KeywordIndex, the help string is looked up as a keyword in the help file's
            // index rather than shown as text.
            HelpP.SetHelpNavigator(obj, System.Windows.Forms.HelpNavigator.KeywordIndex);
        }

        /// <summary>
        /// Récupère ou affecte l'helpProvider
        /// </summary>
        public static System.Windows.Forms.HelpProvider HelpP
        {
            get
            {
                return _helpProvider;
            }
            set
            {
                _helpProvider = value;
            }
        }
    }

    /// <summary>
    /// Classe pour gérer les ListView 
    /// </summary>
    abstract class InterfaceListViewElement
    {
        /// <summary>
        /// The font is shared statically by every list view that reads it. It stays null until a
        /// value is assigned.
        /// </summary>
        private static System.Drawing.Font _fontListView;

        /// <summary>
        /// Retourne la police des éléments pour création d'une liste View
        /// </summary>
        public static System.Drawing.Font FontListView
        {
            get
            {
                return _fontListView;
            }
            set
            {
                _fontListView = value;
            }
        }
    }
}
