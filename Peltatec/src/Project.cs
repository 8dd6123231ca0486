/*
 * Holds one project's actors, objectives, users, topics and abstract, together with its matrices
 * and graph adaptors, and keeps them consistent as elements are added, removed, loaded and saved.
 * Adding or removing an actor or objective first drops every derived matrix through
 * ClearMatrixList, then resizes the two input matrices MAO and MID in step with the lists. Provide
 * later rebuilds any derived matrix on demand, by reflection from the class names in _MatrixName,
 * and caches it until the next structural change. Opening a file validates it against the main
 * form's XSD, reads it element by element into the lists and input matrices, then recomputes.
 * SaveFile writes the same element names back as XML. Accessory windows are kept one per type in
 * _wndMap, and a group of methods writes lists and details to a DocumentEditor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using WordDocumentEditor;

namespace Peltatec
{
    /// <summary>
    /// cette classe gère les méthodes de gestion de projet
    /// </summary>
    public class Project
    {
        private string _name;
        /// <summary>
        /// Copied from the main form's TemplateFile when the project is built; unlike most setters
        /// here, its property setter does not mark the project changed.
        /// </summary>
        private string _template;
        private string _abstract;
        private string _currentFilename;
        /// <summary>
        /// The three element lists. Actors index the rows of MAO and both the rows and columns of
        /// MID, objectives index the columns of MAO, and users belong to no matrix at all.
        /// </summary>
        private ElementList _actorList;
        private ElementList _objectiveList;
        private ElementList _userList;
        /// <summary>
        /// Cache of matrices, one per MatrixType. Provide appends to it lazily, SetMatrixToList
        /// replaces by type, and ClearMatrixList cuts it back to the two input matrices.
        /// </summary>
        private MatrixList _matrixList;
        /// <summary>
        /// Every representation built by registerAdaptator, in registration order; the lookups
        /// below return matches in this same order.
        /// </summary>
        private GraphAdaptatorList _graphAdaptatorList;
        /// <summary>
        /// Class name per MatrixType, indexed by (int)type and filled by registerMatrixNames. The
        /// array is created with 50 slots, so every MatrixType value used with Provide or
        /// MatrixName must be below 50.
        /// </summary>
        private string[] _MatrixName;
        /// <summary>
        /// Used as a set of topic strings: the key is the topic, and TopicAdd stores 0 as the
        /// value.
        /// </summary>
        private Hashtable _topics = new Hashtable();
        private Form _parentForm;
        /// <summary>
        /// Dirty flag. The mutating methods and most property setters set it; SaveFile clears it
        /// after a successful write and the opening constructor clears it after loading.
        /// </summary>
        private bool _hasChanged;
        /// <summary>
        /// Exposed as NumberRowsToRotate and set to 15 by the public constructor.
        /// </summary>
        private int _nbColumnRotate;
        /// <summary>
        /// Open accessory windows keyed by the full class name that WndOpen builds, so each window
        /// type is held at most once.
        /// </summary>
        private Hashtable _wndMap = new Hashtable();
        /// <summary>
        /// Result of the last validation run; LoadFailed returns its negation.
        /// </summary>
        private bool _isValidXML = true;

        /// <summary>
        /// Used only by Clone. It stores each argument as given and, unlike the public
        /// constructors, registers no matrix names or adaptors and leaves the shared GDIListView
        /// settings untouched.
        /// </summary>
        private Project(string name,
                        string template,
                        string abs,
                        string currentFilename,
                        ElementList actorList,
                        ElementList objectiveList,
                        ElementList userList,
                        MatrixList matrixList,
                        Hashtable topics,
                        GraphAdaptatorList graphAdaptatorList,
                        string[] MatrixName,
                        Form parentForm,
                        bool hasChanged,
                        Hashtable wndMap,
                        int nbColumnRotate,
                        bool isValidXML)
        {
            _name = name;
            _template = template;
            _abstract = abs;
            _currentFilename = currentFilename;
            _actorList = actorList;
            _objectiveList = objectiveList;
            _userList = userList;
            _matrixList = matrixList;
            _topics = topics;
            _graphAdaptatorList = graphAdaptatorList;
            _MatrixName = MatrixName;
            _parentForm = parentForm;
            _hasChanged = hasChanged;
            _wndMap = wndMap;
            _nbColumnRotate = nbColumnRotate;
            _nbColumnRotate = nbColumnRotate;
            _isValidXML = isValidXML;
        }

        /// <summary>
        /// fenêtre mère: en créant un projet vide, on a plus que des matrices t des listes vides , on enregistre les adaptateurs, on construit la GDILIST
        /// </summary>
        public Project(Form parentForm)
        {
            // Stays empty until a file is opened successfully or FileName is set.
            _currentFilename = "";
            // parentForm must be the Peltatec main form, because the template, the XSD and the menu
            // state are read from it.
            _template = ((Peltatec)parentForm).TemplateFile;
            // All three lists start empty, so any input matrix Provide builds before elements are
            // added is sized for 0 actors and 0 objectives and is then grown by AddActor and
            // AddObjective.
            _actorList = new ElementList();
            _objectiveList = new ElementList();
            _userList = new ElementList();

            _matrixList = new MatrixList();

            // One slot per MatrixType value, filled by registerMatrixNames before anything can
            // call Provide.
            _MatrixName = new string[50];

            _name = "";

            _parentForm = parentForm;
            // A new project counts as unsaved; the opening constructor sets this back to false
            // once OpenFile returns.
            _hasChanged = true;

            _nbColumnRotate = 15;

            // Set through the property, which also sets _hasChanged; that is harmless here because
            // the flag is already true.
            Abstract = "";

            // construction des adaptateurs
            _graphAdaptatorList = new GraphAdaptatorList();
            // Matrix names are registered before the adaptors are built, because Provide reads
            // _MatrixName to pick the class of any matrix requested while the adaptors are being
            // constructed.
            registerMatrixNames();
            registerAdaptator();

            //params d'affichages graphiques
            GDIListView.Instance.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
            // GDIListView is a single shared instance, so these display settings apply across
            // every project built in the process, the last constructor run setting them again.
            GDIListView.Instance.Alignment = HorizontalAlignment.Center;
            GDIListView.Instance.Spacing = 2;
            GDIListView.Instance.TitleBrush = System.Drawing.Brushes.LightBlue;
        }

        /// <summary>
        /// fenêtre mère, FileName  fichier t'ouverture: en créant un projet à partir d'un fichier on a plus que des matrices t des listes vides , on enregistre les adaptateurs, on construit la GDILIST
        /// </summary>
        public Project(string FileName, Form parentForm) : this(parentForm)
        {
            // The chained constructor has already built an empty project. A failed open is
            // reported and marked in LoadFailed, so the caller keeps the project it has open.
            try
            {
                // OpenFile can also return early without loading when validation fails;
                // _hasChanged is still reset then, and only LoadFailed tells an empty result from
                // a loaded one.
                OpenFile(FileName);
                _hasChanged = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XmlLabelHandler.GetMsg("Erreur") + " " + FileName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _isValidXML = false;
            }
        }

        #region méthodes

        /// <summary>
        /// The two input matrices are inspected first, then every registered adaptor updates, so
        /// each representation refreshes after the matrices it reads from have been recomputed.
        /// </summary>
        public void UpdateAll()
        {
            ((MatrixComputed)Provide(MatrixType.Matrix2MAO)).inspectObervers();
            ((MatrixComputed)Provide(MatrixType.MatrixMID)).inspectObervers();
            foreach (GraphAdaptator a in _graphAdaptatorList)
                a.update();
        }

        /// <summary>
        /// ouverture de fenetres accessoires en fonction de ce qu'on a t'ans l'AFC
        /// </summary>
        /// <param name="name"></param>
        public void AFCClick(string name)
        {
            // Resolution order: a label found in the actor list, then one found in the objective
            // list, then a code made of the letter A or O followed by an index. The list indexers
            // return -1 when the label is absent.
            if (name == null) return;
            if (_actorList[name] != -1)
            {
                ActorOpen(name);
                return;
            }
            if (_objectiveList[name] != -1)
            {
                ObjectiveOpen(name);
                return;
            }
            // Example: "O12" sets isObjective, leaves "12" and opens objective index 12; "A3"
            // opens actor index 3; "Ax" fails int.Parse and the empty catch drops the click. A
            // name starting with any other letter is ignored.
            if (name[0] == 'O' || name[0] == 'A')
            {
                bool isObjective = name[0] == 'O';
                name = name.Substring(1, name.Length - 1);
                try
                {
                    int index = int.Parse(name);
                    if (!isObjective) ActorOpen(index);
                    else ObjectiveOpen(index);
                }
                catch { }
            }
        }

        /// <summary>
        /// ouverture de fenetres accessoires en fonction de ce qu'on a t'ans la ballance
        /// </summary>
        /// <param name="name"></param>
        public void BalanceClick(string name)
        {
            // Balance labels are checked first: anything starting with "Objectif " (nine
            // characters, trailing space included) is handled here and returns without reaching
            // the actor and objective lookups below.
            if (name == null) return;
            if (name.StartsWith("Objectif "))
            {
                string str = name.Substring(9, name.Length - 9);
                // Example: "Objectif : Growth" leaves ": Growth", and Substring(2) opens the
                // objective named "Growth"; "Objectif 3" leaves "3" and opens objective index 3.
                // Text that is neither form is dropped by the empty catch.
                if (str[0] == ':')
                {
                    ObjectiveOpen(str.Substring(2, str.Length - 2));
                }
                else
                {
                    try
                    {
                        ObjectiveOpen(int.Parse(str));
                    }
                    catch { }
                }
                return;
            }
            // Any other name follows the same three steps as AFCClick: actor label, objective
            // label, then letter plus index.
            if (_actorList[name] != -1)
            {
                ActorOpen(name);
                return;
            }
            if (_objectiveList[name] != -1)
            {
                ObjectiveOpen(name);
                return;
            }
            if (name[0] == 'O' || name[0] == 'A')
            {
                bool isObjective = name[0] == 'O';
                name = name.Substring(1, name.Length - 1);
                try
                {
                    int index = int.Parse(name);
                    if (!isObjective) ActorOpen(index);
                    else ObjectiveOpen(index);
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows the representation dialog modally for the given adaptor; adaptData runs only when
        /// the dialog ends with OK, so a cancelled dialog triggers no re-adaptation.
        /// </summary>
        public void PropertyButton(GraphAdaptator adaptator)
        {
            if (adaptator == null) return;
            DialogRepresentationSelection d = new DialogRepresentationSelection(adaptator);
            if (d.ShowDialog() == DialogResult.OK)
                adaptator.adaptData();
        }

        /// <summary>
        /// modification t'une fenetre sur les propriétés d'une représentation graphique
        /// </summary>
        /// <param name="adaptator"></param>
        /// <param name="form"></param>
        public void PropertyButton(GraphAdaptator adaptator, FormGraph form)
        {
            if (adaptator == null || form == null) return;
            DialogRepresentationSelection d = new DialogRepresentationSelection(adaptator);
            // Matching on the type name prefix covers every class whose name begins with
            // GraphAdaptatorBalance, such as GraphAdaptatorBalanceMIDI and
            // GraphAdaptatorBalance3MAO. For those, the dialog is preset with the objective index
            // the form currently shows.
            if (adaptator.GetType().ToString().StartsWith("Peltatec.GraphAdaptatorBalance"))
            {
                d.BalanceObjectiveIndex = ((GraphAdaptatorBalance)adaptator).ObjectiveIndex(form);
            }
            if (d.ShowDialog() == DialogResult.OK)
                adaptator.adaptData();
        }

        /// <summary>
        /// ajout t'un topic
        /// </summary>
        public void TopicAdd(string topic)
        {
            // Indexer assignment adds the key or overwrites its value, so adding a topic that is
            // already present leaves the set unchanged.
            _topics[topic] = 0;
        }

        /// <summary>
        /// suppression t'un topic'
        /// </summary>
        public void TopicRemove(string topic)
        {
            // b turns true when any objective still uses the topic. Removal is then refused with a
            // message, so no objective is left carrying a topic missing from the set.
            bool b = false;
            foreach (Objective obj in _objectiveList)
            {
                if (obj.Topic == topic) b = true;
            }
            if (!b)
                _topics.Remove(topic);
            else
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("ErreurEnjeu"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// ajout t'un acteur; retourne l'acteur s'il n'est pas présent et a été ajouté, null sinon
        /// </summary>
        /// <param name="shortlabel">nom de l'acteur</param>
        /// <param name="longLabel"></param>
        /// <param name="description">description associée à l'acteur</param>
        public Actor AddActor(string shortlabel, string longLabel, string description, ArrayList goalObjList, ArrayList strengthList, ArrayList weaknessList)
        {
            // Builds the actor and hands it to the overload below, which decides whether it is a
            // duplicate and resizes the matrices.
            Actor _actor = null;
            _actor = new Actor(shortlabel, longLabel, description, goalObjList, strengthList, weaknessList);
            return AddActor(_actor);
        }

        /// <summary>
        /// ajout t'un acteur à l'aide t'un element
        /// retourne l'acteur s'il n'est pas présent et a été ajouté, null s'il est présent
        /// </summary>
        /// <param name="actor"></param>
        /// on ajoute une colonne à la matrice MAO t'entrée, une ligne et une colonne à la matrice MID
        public Actor AddActor(Actor actor)
        {
            // Derived matrices are dropped first so that Provide rebuilds them at the new size.
            // This call also makes sure MAO and MID exist, built from counts that do not yet
            // include the new actor, which is why the addRow and addCol calls below bring them to
            // the right size. Clearing happens even when the actor turns out to be a duplicate.
            ClearMatrixList();
            // A false Add means the list refused the actor as already present; null is returned
            // and no matrix changes.
            if (!_actorList.Add(actor)) return null;

            // Actors are the rows of MAO and both axes of MID. Example: with 3 actors and 2
            // objectives, MAO goes from 3×2 to 4×2 and MID from 3×3 to 4×4.
            Matrix2MAO matrix = (Matrix2MAO)Provide(MatrixType.Matrix2MAO);
            matrix.addRow();
            MatrixMID matrixMID = (MatrixMID)Provide(MatrixType.MatrixMID);
            matrixMID.addCol();
            matrixMID.addRow();

            HasChanged = true;
            return actor;
        }

        /// <summary>
        /// suppression t'un acteur à l'aide t'une interface graphiques
        /// </summary>
        /// <param name="index">index t'une ligne à supprimer dans la dataGrid</param>
        /// on supprime une colonne à la matrice MAO t'entrée, une ligne et une colonne à la matrice MID
        public void RemoveActor(int index)
        {

            // Same order as AddActor: derived matrices are dropped before the input matrices
            // shrink, so none of them is left sized for the old actor count.
            ClearMatrixList();

            // index must be a valid position in the actor list. The same index removes the MAO row
            // and the MID row and column, which keeps list and matrices aligned. Example: removing
            // index 1 of 4 actors turns MAO 4×2 into 3×2 and MID 4×4 into 3×3.
            _actorList.RemoveAt(index);
            //suppression t'une ligne à la matrixMAO
            Matrix2MAO matrix = (Matrix2MAO)Provide(MatrixType.Matrix2MAO);
            matrix.delRow(index);
            MatrixMID matrixMID = (MatrixMID)Provide(MatrixType.MatrixMID);
            //suppression t'une colonne t'âge droit à la matrixMID
            matrixMID.delCol(index);
            //suppression d'une ligne à la matrixMID
            matrixMID.delRow(index);

            HasChanged = true;
        }

        /// <summary>
        /// ajout t'un objectif à l'aide t'une interface graphiques
        /// </summary>
        /// <param name="shortlabel">nom de l'objectif</param>
        /// <param name="longLabel"></param>
        /// <param name="description">description associée à l'objectif</param>
        /// <param name="topic">topic associé à l'objectif</param>
        /// on ajoute une ligne à la matrice MAO t'entrée
        public Objective AddObjective(string shortlabel, string longLabel, string description, string topic)
        {
            // Builds the objective and defers to the overload below for the topic, the duplicate
            // check and the MAO column.
            Objective _objective = new Objective(shortlabel, longLabel, description, topic);
            return AddObjective(_objective);
        }

        /// <summary>
        /// ajout t'un objectif
        /// </summary>
        /// <param name="objective"></param>
        /// retourne l'objectif passé en paramètre
        /// on ajoute une ligne à la matrice MAO t'entrée
        public Objective AddObjective(Objective objective)
        {
            // The topic is registered before the duplicate check, so it is added even when the
            // objective itself is refused.
            if (objective != null)
                TopicAdd(objective.Topic);
            ClearMatrixList();
            // Objectives are the columns of MAO: with 4 actors and 2 objectives, MAO grows from
            // 4×2 to 4×3. Unlike AddActor, the objective passed in is returned whether or not Add
            // accepted it.
            if (_objectiveList.Add(objective))
            {
                Matrix2MAO matrix = (Matrix2MAO)Provide(MatrixType.Matrix2MAO);
                matrix.addCol();
                HasChanged = true;
            }
            return objective;
        }

        /// <summary>
        /// suppression t'un objectif à l'aide t'une interface graphiques
        /// </summary>
        /// <param name="index">index t'une ligne à supprimer dans la dataGrid</param>
        /// on supprime une ligne à la matrice MAO t'entrée
        public void RemoveObjective(int index)
        {
            // The index removed from the objective list is also the MAO column deleted, so column
            // order keeps following the objective list.
            ClearMatrixList();
            _objectiveList.RemoveAt(index);
            //suppression t'une colonne à la matrixMAO
            Matrix2MAO matrix = (Matrix2MAO)Provide(MatrixType.Matrix2MAO);
            matrix.delCol(index);
            HasChanged = true;
        }

        /// <summary>
        /// ajout t'un utilisateur
        /// </summary>
        /// <param name="firstname"></param>
        /// <param name="lastname"></param>
        /// <param name="email"></param>
        /// <param name="telephone"></param>
        /// <param name="adress"></param>
        /// <param name="company"></param>
        /// <param name="profession"></param>
        /// <param name="role"></param>
        /// <param name="comment"></param>
        public User AddUser(string firstname,
                                    string lastname,
                                    string email,
                                    string telephone,
                                    string adress,
                                    string company,
                                    string profession,
                                    string role,
                                    string comment)
        {
            // Users take no part in any matrix, so this only builds the User and passes it on.
            User objective = new User(firstname,
                                              lastname,
                                              email,
                                              telephone,
                                              adress,
                                              company,
                                              profession,
                                              role,
                                              comment);
            return AddUser(objective);
        }

        /// <summary>
        /// ajout t'un utilisateur
        /// </summary>
        public User AddUser(User user)
        {
            // The result of Add is not checked and no matrix or derived data is touched; only the
            // dirty flag changes.
            _userList.Add(user);
            HasChanged = true;
            return user;
        }

        /// <summary>
        /// suppression t'un utilisateur à l'aide t'une interface graphiques
        /// </summary>
        /// <param name="index">index t'une ligne à supprimer dans la dataGrid</param>
        public void RemoveUser(int index)
        {
            // Users own no matrix row or column, so removal is a plain list removal plus the dirty
            // flag.
            _userList.RemoveAt(index);
            HasChanged = true;
        }

        /// <summary>
        /// ouvre des fenetres accessoires et le cas échéant les ferme
        /// </summary>
        /// <param name="type"></param>
        /// <param name="arg"></param>
        /// <returns></returns>
        public Form WndOpen(WndType type, params object[] arg)
        {
            // The window class is the WndType name in the Peltatec namespace, and its constructor
            // must accept arg. At most one window per type is kept and reused.
            string objectType = "Peltatec." + type.ToString() ;

            // When the key is already in the map, that same window is focused and returned, and
            // arg is not used.
            Form form = (Form) _wndMap[objectType];
            if (form == null)
            {
                try
                {
                    // Only a TargetInvocationException, which wraps an exception thrown by the
                    // window's constructor, is caught, shown and turned into null. A class that
                    // cannot be found or constructed for another reason lets its exception
                    // propagate to the caller, and nothing is added to the map.
                    form = (Form) Activator.CreateInstance(Type.GetType(objectType), arg);
                    _wndMap.Add(objectType, form);
                    // Each window becomes an MDI child of the project's parent form.
                    form.MdiParent = _parentForm;
                    form.Show();
                    return form;
                }
                catch(System.Reflection.TargetInvocationException t)
                {
                    MessageBox.Show(t.Message);
                    return null;
                }
            }
            form.Focus();
            return form;
        }

        /// <summary>
        /// on retire une fenetre contextuelle de la table en fonction t'un texte passé en paramètres
        /// </summary>
        /// <param name="type"></param>
        public void WndClose(string type)
        {
            // Removes the map entry so the next WndOpen of that key builds a new window; the form
            // itself is not closed or disposed here. type must be the full key WndOpen stored.
            Form f = (Form) _wndMap[type];
            if (f != null) _wndMap.Remove(type);
        }

        /// <summary>
        /// Ferme toutes les fenêtres ouvertes t'un projet en parcourant la hashtable
        /// </summary>
        public void WndCloseAll()
        {
            // The keys are copied into a new list first, because WndClose removes entries and a
            // Hashtable cannot be modified while its own Keys collection is being enumerated.
            foreach (string wnd in new ArrayList(WndMap.Keys))
            {
                WndClose(wnd);
            }
        }

        public void GraphPlanClickActor(int idx)
        {
            // Opens the actor editor modally, centred on screen; the call returns only once the
            // dialog is closed.
            DialogActor edit = new DialogActor(this, idx);
            edit.StartPosition = FormStartPosition.CenterScreen;
            edit.ShowDialog();
        }

        public void GraphPlanClickObjective(int idx)
        {
            // DialogObjective takes the index first and the project second, the reverse of
            // DialogActor's argument order.
            DialogObjective edit = new DialogObjective(idx, this);
            edit.StartPosition = FormStartPosition.CenterScreen;
            edit.ShowDialog();
        }

        /// <summary>
        /// gere l'ouverture t'un fichier t'iterations antérieures
        /// </summary>
        public void OpenFile(string FileName)
        {
            // Steps run in a fixed order: validate, load, then actors before objectives before
            // matrices. AddActor and AddObjective have therefore sized MAO and MID to the loaded
            // lists before FillFromXml writes their cells.
            try
            {
                XmlDocument XmlFile = new XmlDocument();
                // A null resolver stops XmlDocument.Load from fetching any external DTD or entity
                // the file refers to.
                XmlFile.XmlResolver = null;
                XmlDocument XmlSubDoc = new XmlDocument();

                // Validation reads the whole file once before it is loaded. On failure it has
                // already shown its message, and OpenFile returns with the project still empty.
                ValidateXmlPeltatecFile(FileName);
                if (LoadFailed)
                    return;
                XmlFile.Load(FileName);

                // GetElementsByTagName searches the whole document, so the first "name" element
                // anywhere is taken; a file with none throws here and the exception reaches the
                // opening constructor.
                _name = XmlFile.GetElementsByTagName("name", "")[0].InnerText;

                // Each Load method catches and shows its own errors. A bad actor therefore stops
                // the remaining actors but not the objectives, users and matrices read after it.
                XmlNodeList actorsNodeList = XmlFile.GetElementsByTagName("actor", "");
                if (actorsNodeList.Count != 0)
                    LoadActors(actorsNodeList);

                XmlNodeList objectiveNodeList = XmlFile.GetElementsByTagName("objective", "");
                if (objectiveNodeList.Count != 0)
                    LoadObjectives(objectiveNodeList);

                XmlNodeList userNodeList = XmlFile.GetElementsByTagName("user", "");
                if (userNodeList.Count != 0)
                    LoadUsers(userNodeList);

                XmlNodeList matrix2MAONodeList = XmlFile.GetElementsByTagName("matrixMAO", "");
                // Only the first matrixMAO element is used, passed as raw XML; the tag names match
                // those SaveFile writes.
                if (matrix2MAONodeList.Count != 0)
                    Provide(MatrixType.Matrix2MAO).FillFromXml(matrix2MAONodeList[0].OuterXml);

                XmlNodeList matrixMIDNodeList = XmlFile.GetElementsByTagName("matrixMID", "");
                if (matrixMIDNodeList.Count != 0)
                    Provide(MatrixType.MatrixMID).FillFromXml(matrixMIDNodeList[0].OuterXml);

                XmlNodeList nodeList = XmlFile.GetElementsByTagName("abstract", "");
                // The abstract goes through the property, which marks the project changed; the
                // opening constructor clears the flag afterwards.
                if (nodeList.Count > 0)
                    Abstract = nodeList[0].InnerText;

                // The field is set directly rather than through FileName, so this step does not
                // mark the project changed.
                _currentFilename = FileName;

                ((MatrixComputed)Provide(MatrixType.Matrix2MAO)).inspectObervers();
                ((MatrixComputed)Provide(MatrixType.MatrixMID)).inspectObervers();
                // After recomputation the results menu is enabled or disabled from the loaded
                // actor and objective counts.
                SetMenuResultEnabledStatus();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// active ou désactive le menu des résultats selon le nombre t'acteurs et t'objectifs
        /// </summary>
        private void SetMenuResultEnabledStatus()
        {
            // Results need at least two actors and one objective. Example: 1 actor and 5
            // objectives disables the menu; 2 actors and 1 objective enables it.
            if (_actorList.Count <= 1 || _objectiveList.Count == 0)
                ((Peltatec)_parentForm).DisableMenuResult();
            else
                ((Peltatec)_parentForm).ActivateMenuResult();
        }
        /// <summary>
        /// validation du schema XML par rapport au modèle par défaut
        /// </summary>
        /// <param name="XmlFileName"></param>
        public void ValidateXmlPeltatecFile(string XmlFileName)
        {
            try
            {
                // Reset first so a failure from an earlier file does not make this one look
                // invalid.
                _isValidXML = true;
                XmlSchemaCollection coll = new XmlSchemaCollection();
                // The schema file is taken from the main form; a null namespace makes the
                // collection use the schema's own target namespace.
                coll.Add(null, ((Peltatec)ParentForm).XsdFile);
                XmlTextReader xtr = new XmlTextReader(XmlFileName);
                // Both readers keep their default resolver: under Mono a validating reader with a
                // null resolver ignores the added schema and refuses every element.
                XmlValidatingReader xvr = new XmlValidatingReader(xtr);
                xvr.Schemas.Add(coll);
                // With a handler attached, schema problems are reported through ValidationHandler
                // instead of being raised by Read itself.
                xvr.ValidationType = System.Xml.ValidationType.Schema;
                xvr.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
                while (xvr.Read() && _isValidXML) { }	// if isValidXML is false, we block the loop at the first detected error
                xtr.Close();
            }
            catch (Exception e)
            {
                // Catches both an unreadable file and the exception ValidationHandler throws;
                // either way the message is shown once, with the file name in the title, and the
                // file counts as invalid.
                MessageBox.Show(e.Message, XmlLabelHandler.GetMsg("Erreur") + " " + XmlFileName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _isValidXML = false;
            }
        }

        /// <summary>
        /// gestionnaire des erreurs de validation du fichier XML
        /// </summary>
        public void ValidationHandler(object sender, ValidationEventArgs args)
        {
            // Every event, warning or error alike, counts as a failure: it is written to the
            // console with its severity and message, then the flag is cleared.
            Console.WriteLine("---  Xml Validation ERROR  ---");
            Console.WriteLine("\tSeverity:{0}", args.Severity);
            Console.WriteLine("\tMessage  :{0}", args.Message);
            Console.WriteLine("\tMessage  :{0}", args.ToString());
            _isValidXML = false;
            // Throwing here aborts xvr.Read(). The exception is caught in ValidateXmlPeltatecFile,
            // which shows the message and keeps _isValidXML false.
            throw new Exception(XmlLabelHandler.GetMsg("ErreurFichier") + "\n" + args.Message);
        }
        /// <summary>
        /// possibilité t'enregistrement t'un fichier t'un projet
        /// </summary>
        public void SaveFile(string FileName)
        {
            try
            {
                // The document is built in memory and written only at the end, so an exception
                // before Save leaves the target file as it was.
                XmlDocument XmlFile = new XmlDocument();
                XmlElement XmlNode, XmlNode2, XmlRootNode;
                // One fragment is reused throughout: appending a DocumentFragment moves its
                // children into the target and leaves it empty, so each InnerXml assignment starts
                // from nothing.
                XmlDocumentFragment XmlFragment = XmlFile.CreateDocumentFragment();

                //root node
                XmlRootNode = XmlFile.CreateElement("", "lipsPeltatecData", "");

                //name
                XmlNode = XmlFile.CreateElement("", "name", "");
                XmlNode.AppendChild(XmlFile.CreateTextNode(ProjectName));
                XmlRootNode.AppendChild(XmlNode);

                //actorList 
                //objectiveList 
                //matrixMID
                //matrixMAO
                if (_actorList.Count != 0 || _objectiveList.Count != 0)
                {
                    // entryData is written when there is at least one actor or objective. It
                    // always holds actorList and objectiveList, even when one of them is empty.
                    XmlNode = XmlFile.CreateElement("", "entryData", "");
                    XmlFragment.InnerXml = _actorList.toXml("actorList");
                    XmlNode.AppendChild(XmlFragment);
                    XmlFragment.InnerXml = _objectiveList.toXml("objectiveList");
                    XmlNode.AppendChild(XmlFragment);
                    if (Provide(MatrixType.MatrixMID) != null && _actorList.Count != 0)
                    {
                        XmlFragment.InnerXml = Provide(MatrixType.MatrixMID).toXml("matrixMID");
                        XmlNode.AppendChild(XmlFragment);
                    }
                    // MID needs actors and MAO needs both actors and objectives. Example: 2 actors
                    // and no objectives give actorList, objectiveList and matrixMID, but no
                    // matrixMAO.
                    if (Provide(MatrixType.Matrix2MAO) != null && _actorList.Count != 0 && _objectiveList.Count != 0)
                    {
                        XmlFragment.InnerXml = Provide(MatrixType.Matrix2MAO).toXml("matrixMAO");
                        XmlNode.AppendChild(XmlFragment);
                    }
                    XmlRootNode.AppendChild(XmlNode);
                }

                //userList 
                //abstract
                if (_userList.Count != 0 || Abstract != "")
                {
                    XmlNode = XmlFile.CreateElement("", "userData", "");
                    XmlFragment.InnerXml = _userList.toXml("userList");
                    XmlNode.AppendChild(XmlFragment);
                    XmlNode2 = XmlFile.CreateElement("", "abstract", "");
                    XmlNode2.AppendChild(XmlFile.CreateTextNode(Abstract));
                    XmlNode.AppendChild(XmlNode2);
                    XmlRootNode.AppendChild(XmlNode);
                }

                // The declaration is appended before the root so it comes first, and
                // XmlDocument.Save writes the file in the encoding it names.
                XmlFile.AppendChild(XmlFile.CreateXmlDeclaration("1.0", "ISO-8859-1", null));
                XmlFile.AppendChild(XmlRootNode);
                XmlFile.Save(FileName);

                // Only a successful write clears the dirty flag; on failure the message below is
                // shown and the flag keeps its value.
                HasChanged = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("ErreurFichier") + " : " + FileName + "\r\n\r\n" + e.Message,
                                                    XmlLabelHandler.GetMsg("Erreur"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// chargement t'acteurs
        /// </summary>
        /// <param name="NodeList"></param>
        public void LoadActors(XmlNodeList NodeList)
        {
            #region déclarations 
            //attributs de l'acteur
            string longlabel, shortlabel;
            // Declared once for the whole load. The goal, strength and weakness lists are replaced
            // with new ArrayLists for each actor, so no two actors share a list.
            string description = null;

            //attributs de l'interview
            string interviewer = null;
            DateTime interviewDate = System.DateTime.Now;
            string interviewContent = null;

            //attributs de la personne interviewée
            string interviewedName = null;
            string interviewedfunction = null;
            string interviewedContact = null;
            string interviewedCompany = null;

            //listes t'objectifs, forces, et faiblesses
            ArrayList GoalObjList = null;
            ArrayList StrengthList = null;
            ArrayList WeaknessList = null;

            //tmp t'un node
            XmlDocument XmlSubDoc = new XmlDocument();
            XmlNodeList XmlGoalList;
            XmlNodeList XmlStrengthList;
            XmlNodeList XmlWeaknessList;
            XmlNodeList XmlinterviewList = null;
            #endregion

            try
            {
                // Each actor node is reparsed into XmlSubDoc, so the tag searches below only see
                // that actor's own elements. longlabel, shortlabel and description are required: a
                // missing one throws into the catch, which ends the loop while keeping the actors
                // already added.
                for (int idxActor = 0; idxActor < NodeList.Count; idxActor++)
                {
                    XmlSubDoc.LoadXml(NodeList[idxActor].OuterXml);
                    longlabel = XmlSubDoc.GetElementsByTagName("longlabel", "")[0].InnerText;
                    shortlabel = XmlSubDoc.GetElementsByTagName("shortlabel", "")[0].InnerText;
                    description = XmlSubDoc.GetElementsByTagName("description", "")[0].InnerText;

                    // Goals, strengths and weaknesses are kept as plain strings in document order,
                    // and any of them may be absent.
                    XmlGoalList = XmlSubDoc.GetElementsByTagName("goal", "");
                    GoalObjList = new ArrayList();
                    if (XmlGoalList.Count > 0)
                    {
                        for (int j = 0; j < XmlGoalList.Count; j++)
                            GoalObjList.Add(XmlGoalList[j].InnerText);
                    }

                    XmlStrengthList = XmlSubDoc.GetElementsByTagName("strength", "");
                    StrengthList = new ArrayList();
                    if (XmlStrengthList.Count > 0)
                    {
                        for (int j = 0; j < XmlStrengthList.Count; j++)
                            StrengthList.Add(XmlStrengthList[j].InnerText);
                    }

                    XmlWeaknessList = XmlSubDoc.GetElementsByTagName("weakness", "");
                    WeaknessList = new ArrayList();
                    if (XmlWeaknessList.Count > 0)
                    {
                        for (int j = 0; j < XmlWeaknessList.Count; j++)
                            WeaknessList.Add(XmlWeaknessList[j].InnerText);
                    }

                    // AddActor also grows MAO and MID, so when OpenFile later fills those matrices
                    // they already have one row per loaded actor.
                    Actor act = AddActor(shortlabel, longlabel, description, GoalObjList, StrengthList, WeaknessList);

                    XmlNodeList _XmlinterviewList = XmlSubDoc.GetElementsByTagName("interview", "");

                    if (_XmlinterviewList.Count > 0)
                    {
                        // A separate document holds each interview, so the searches for
                        // interviewer, date and content stay inside it. Dates go through
                        // Convert.ToDateTime, so their text must parse under the current culture.
                        XmlDocument _XmlSubDoc = new XmlDocument();
                        for (int j = 0; j < _XmlinterviewList.Count; j++)
                        {
                            // Each interview is reparsed on its own, so its fields are taken
                            // from this interview only.
                            _XmlSubDoc.LoadXml(_XmlinterviewList[j].OuterXml);
                            // The optional fields of the interviewed are emptied, so an interview
                            // without them takes none from an earlier one.
                            interviewedfunction = interviewedContact = interviewedCompany = null;
                            //tmp node des enfants t'une interview
                            // récupération t'un interviewé dans l'interview
                            if (_XmlSubDoc.GetElementsByTagName("interviewer", "").Count != 0)
                                interviewer = _XmlSubDoc.GetElementsByTagName("interviewer", "")[0].InnerText;
                            // récupération t'une dateinterview dans l'interview
                            if (_XmlSubDoc.GetElementsByTagName("date", "").Count != 0)
                                interviewDate = Convert.ToDateTime(_XmlSubDoc.GetElementsByTagName("date", "")[0].InnerText);
                            // récupération t'un contenu t'interview dans l'interview
                            if (_XmlSubDoc.GetElementsByTagName("content", "").Count != 0)
                                interviewContent = _XmlSubDoc.GetElementsByTagName("content", "")[0].InnerText;
                            // tBl de recup des subnodes de l'interviewé
                            if (_XmlSubDoc.GetElementsByTagName("interviewed", "").Count != 0)
                                XmlinterviewList = _XmlSubDoc.GetElementsByTagName("interviewed", "");
                            //node temporaire de l'interviewé
                            if (XmlinterviewList != null && interviewer != null)
                            {
                                // The interviewed block is read only once an interviewed element
                                // has been found and an interviewer is known. Contact, company and
                                // function are read only when a nameinterviewed element is
                                // present.
                                XmlDocument _2XmlSubDoc = new XmlDocument();
                                _2XmlSubDoc.LoadXml(XmlinterviewList[0].OuterXml);
                                // récupération t'un nom t'interviewé
                                if (_2XmlSubDoc.GetElementsByTagName("nameinterviewed", "").Count != 0)
                                {
                                    interviewedName = _2XmlSubDoc.GetElementsByTagName("nameinterviewed", "")[0].InnerText;

                                    //récupération t'un contact d'interviewé
                                    if (_2XmlSubDoc.GetElementsByTagName("contact", "").Count != 0)
                                        interviewedContact = _2XmlSubDoc.GetElementsByTagName("contact", "")[0].InnerText;
                                    //récupération t'une enterprise d'interviewé
                                    if (_2XmlSubDoc.GetElementsByTagName("company", "").Count != 0)
                                        interviewedCompany = _2XmlSubDoc.GetElementsByTagName("company", "")[0].InnerText;
                                    //récupération t'une fonction d'interviewé
                                    if (_2XmlSubDoc.GetElementsByTagName("function", "").Count != 0)
                                        interviewedfunction = _2XmlSubDoc.GetElementsByTagName("function", "")[0].InnerText;
                                }
                            }
                            // Each interview element adds one interview to the actor, in document
                            // order.
                            act.AddInterview(interviewedName,
                                                interviewer,
                                                interviewDate,
                                                interviewContent,
                                                interviewedfunction,
                                                interviewedContact,
                                                interviewedCompany);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// chargement t'objectifs
        /// </summary>
        /// <param name="NodeList"></param>
        public void LoadObjectives(XmlNodeList NodeList)
        {
            try
            {
                //objectif
                string longlabel, shortlabel, description = null, topic;
                //tmp node t'un objectif
                XmlDocument XmlSubDoc = new XmlDocument();
                // Same pattern as LoadActors: each objective node is reparsed alone, and
                // longlabel, shortlabel, description and topic are all required. A missing one
                // ends the loop in the catch, keeping the objectives already added.
                for (int idxObjective = 0; idxObjective < NodeList.Count; idxObjective++)
                {
                    XmlSubDoc.LoadXml(NodeList[idxObjective].OuterXml);
                    longlabel = XmlSubDoc.GetElementsByTagName("longlabel", "")[0].InnerText;
                    shortlabel = XmlSubDoc.GetElementsByTagName("shortlabel", "")[0].InnerText;
                    description = XmlSubDoc.GetElementsByTagName("description", "")[0].InnerText;
                    topic = XmlSubDoc.GetElementsByTagName("topic", "")[0].InnerText;

                    // Going through AddObjective registers the objective's topic and adds one MAO
                    // column per objective.
                    AddObjective(longlabel, shortlabel, description, topic);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// chargement d'utilisateurs
        /// </summary>
        /// <param name="NodeList"></param>
        public void LoadUsers(XmlNodeList NodeList)
        {
            try
            {
                //attributs de l'user
                string firstname, lastname, email, telephone, adress, company, profession, role, comment;
                //tmp node t'un user
                XmlDocument XmlSubDoc = new XmlDocument();
                // All nine user fields are required; the first user lacking one ends the load in
                // the catch, and the users read before it stay in the list.
                for (int i = 0; i < NodeList.Count; i++)
                {
                    XmlSubDoc.LoadXml(NodeList[i].OuterXml);
                    firstname = XmlSubDoc.GetElementsByTagName("firstname", "")[0].InnerText;
                    lastname = XmlSubDoc.GetElementsByTagName("lastname", "")[0].InnerText;
                    email = XmlSubDoc.GetElementsByTagName("email", "")[0].InnerText;
                    telephone = XmlSubDoc.GetElementsByTagName("telephone", "")[0].InnerText;
                    adress = XmlSubDoc.GetElementsByTagName("adress", "")[0].InnerText;
                    company = XmlSubDoc.GetElementsByTagName("company", "")[0].InnerText;
                    profession = XmlSubDoc.GetElementsByTagName("profession", "")[0].InnerText;
                    role = XmlSubDoc.GetElementsByTagName("role", "")[0].InnerText;
                    comment = XmlSubDoc.GetElementsByTagName("comment", "")[0].InnerText;
                    AddUser(firstname, lastname, email, telephone, adress, company, profession, role, comment);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// getter de la liste t'adaptateurs en fonction t'un type de matrice
        /// </summary>
        public GraphAdaptatorList getGraphAdaptatorList(MatrixType matrixType)
        {
            // Returns a new list on each call holding the same adaptor instances. Changes made to
            // an adaptor affect the project, while adding to or removing from the returned list
            // does not.
            GraphAdaptatorList list = new GraphAdaptatorList();
            foreach (GraphAdaptator a in _graphAdaptatorList)
                if (a.MatrixType == matrixType) list.Add(a);
            return list;
        }

        /// <summary>
        /// getter de la liste t'adaptateurs en fonction t'un nom
        /// </summary>
        public GraphAdaptatorList getGraphAdaptatorList(string name)
        {
            // Matches Name exactly, so the result may hold several adaptors or none.
            GraphAdaptatorList list = new GraphAdaptatorList();
            foreach (GraphAdaptator a in _graphAdaptatorList)
                if (a.Name == name) list.Add(a);
            return list;
        }

        /// <summary>
        /// getter de la liste t'adaptateurs complete
        /// </summary>
        public GraphAdaptatorList getGraphAdaptatorList()
        {
            // Returns the project's own list, not a copy; adding or removing through it changes
            // what UpdateAll and the lookups above see.
            return _graphAdaptatorList;
        }

        public GraphAdaptator getGraphAdaptator(string matrixType, string nameForm)
        {
            foreach (GraphAdaptator graphAdapt in _graphAdaptatorList)
            {
                // Both the Name and the MatrixType's enum name must match, for example matrixType
                // "Matrix3MAO"; the first match in registration order wins, and null means none.
                if (graphAdapt.Name == nameForm && graphAdapt.MatrixType.ToString() == matrixType)
                    return graphAdapt;
            }
            return null;
        }

        /// <summary>
        /// getter d'une matrice en fonction t'un type, après l'avoir recherchée ou créée
        /// </summary>
        public MatrixDefault Provide(MatrixType type)
        {
            // Linear search by Type; the first match is returned, and SetMatrixToList keeps at
            // most one matrix per type.
            MatrixDefault dest = null;
            for (int i = 0; i < _matrixList.Count; i++)
            {
                if (_matrixList[i].Type == type)
                {
                    dest = _matrixList[i];
                    break;
                }
            }
            if (dest == null)
            {
                // The class to build is looked up by name in the Peltatec namespace from
                // _MatrixName, so every MatrixType passed here needs an entry there. The class
                // needs a public constructor taking (Project, int actor count, int objective
                // count, MatrixType). Several types share one class, and the type argument tells
                // the instance which variant it is.
                string objectType = "Peltatec." + _MatrixName[(int)type];
                // Example: Provide(MatrixType.Matrix1CAA) builds Peltatec.MatrixCAA from this
                // project, the current actor and objective counts and Matrix1CAA. Later calls
                // return that cached instance until ClearMatrixList drops it.
                object[] args = new object[] { this, _actorList.Count, _objectiveList.Count, type };
                dest = (MatrixDefault) Activator.CreateInstance(Type.GetType(objectType), args);
                _matrixList.Add(dest);
            }
            return dest;
        }

        /// <summary>
        /// remplace ou ajoute une matrice dans la liste en fonction de son type
        /// </summary>
        public void SetMatrixToList(MatrixDefault matrix)
        {
            // A matrix whose type is already present replaces the old one in place, keeping its
            // position; otherwise it is appended.
            int foundIdx = -1;
            for (int i = 0; i < _matrixList.Count; i++)
            {
                if (matrix.Type == _matrixList[i].Type)
                {
                    foundIdx = i;
                    break;
                }
            }
            if (foundIdx == -1)
                _matrixList.Add(matrix);
            else _matrixList[foundIdx] = matrix;
        }

        public void ComputeAllMAtrix()
        {
            // Same sequence as UpdateAll: both input matrices are inspected, then every adaptor
            // updates.
            Matrix2MAO MAO = (Matrix2MAO)Provide(MatrixType.Matrix2MAO);
            MAO.inspectObervers();

            MatrixMID MID = (MatrixMID)Provide(MatrixType.MatrixMID);
            MID.inspectObervers();
            foreach (GraphAdaptator ga in _graphAdaptatorList)
                ga.update();
        }

        public void ClearMatrixList()
        {
            // Provide runs before Clear so that MAO and MID exist, being created if needed, and
            // survive the clear. Every derived matrix is dropped, and Provide rebuilds each one at
            // the current size on its next request. Afterwards the list holds exactly MAO, then
            // MID.
            Matrix2MAO MAO = (Matrix2MAO)Provide(MatrixType.Matrix2MAO);
            MatrixMID MID = (MatrixMID)Provide(MatrixType.MatrixMID);

            _matrixList.Clear();

            _matrixList.Add(MAO);
            _matrixList.Add(MID);
        }

        /// <summary>
        /// getter t'un nom de matrice standard
        /// </summary>
        public string MatrixName(MatrixType type)
        {
            // Several types share one class, so different types can return the same name; for
            // example, Matrix2MAOR gives "Matrix2MAO".
            return _MatrixName[(int)type];
        }

        #endregion

        #region méthodes d'export word (listes, acteurs, objectifs, utilisateurs)

        /// <summary>
        /// Export d'une liste t'objectifs en numbering (from doceditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        public void ObjectiveListExportToWord(DocumentEditor wordEditor)
        {
            // Each objective becomes one "LongLabel  (ShortLabel)" item, with two spaces before
            // the bracket, in list order; the editor numbers the items.
            System.Collections.Generic.List<string> numberedList = new System.Collections.Generic.List<string>();

            foreach (Element objective in ObjectiveList)
            {
                numberedList.Add(ObjectiveFormat(objective));
            }
            wordEditor.Numbering(numberedList);
        }

        /// <summary>
        /// construction chaine: nom long et nom court (from docEditor)
        /// </summary>
        /// <param name="objective"></param>
        public string ObjectiveFormat(Element objective)
        {
            return objective.LongLabel + "  (" + objective.ShortLabel + ")";
        }

        /// <summary>
        /// affichage des detailles d'une liste t'objectifs (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="heading"></param>
        /// <param name="blockText"></param>
        /// <param name="displayEmpty"></param>
        public void ObjectiveListDetailedExportToWord(DocumentEditor wordEditor, string heading, string blockText, bool displayEmpty)
        {
            // && binds tighter than ||, so an objective is written when displayEmpty is true or
            // when its description or its topic is non-empty; one with neither is skipped.
            foreach (Objective objective in ObjectiveList)
            {
                // on affiche l'objectif que s'il n'est pas vide ou que le flag displayEmpty est mis à vrai
                if ((displayEmpty ||
                    objective.Description != null && !objective.Description.Equals("") || objective.Topic != null && !objective.Topic.Equals("")))
                {
                    ObjectiveDetailedExportToWord(wordEditor, objective, heading, blockText, displayEmpty);
                }
            }
        }

        /// <summary>
        /// affichage d''un objectif (from doceditor, car pas de concept t'interface graphique)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="objective"></param>
        /// <param name="heading"></param>
        /// <param name="blockText"></param>
        /// <param name="displayEmpty"></param>
        public void ObjectiveDetailedExportToWord(DocumentEditor wordEditor, Objective objective, string heading, string blockText, bool displayEmpty)
        {
            // A null heading keeps whatever style the editor already has for the title line.
            if (heading != null)
            {
                wordEditor.SetTextStyle(heading);
            }
            wordEditor.WriteLn(objective.LongLabel + " (" + objective.ShortLabel + ")");
            // sous partie Description
            if (objective.Description != null && objective.Description != "")
            {
                // Each sub-part is a bold label line followed by its value in the blockText style,
                // and a null or empty value skips the whole sub-part. The topic is printed under
                // the "Goal" label.
                wordEditor.SetTextStyle("MicmacBlockTextBold");
                wordEditor.WriteLn(XmlLabelHandler.GetMsg("Description") + " : ");
                wordEditor.SetTextStyle(blockText);
                wordEditor.WriteLn(objective.Description);
            }

            // sous partie Topic
            if (objective.Topic != null && objective.Topic != "")
            {
                wordEditor.SetTextStyle("MicmacBlockTextBold");
                wordEditor.WriteLn(XmlLabelHandler.GetMsg("Goal") + " : ");
                wordEditor.SetTextStyle(blockText);
                wordEditor.WriteLn(objective.Topic);
            }
        }

        /// <summary>
        /// affichage d'une liste d'objectifs en tableau (from doceditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        public void ObjectiveListTableExportToWord(DocumentEditor wordEditor)
        {
            //construction node en-tête
            string[] title = { XmlLabelHandler.GetMsg("num"),
                              XmlLabelHandler.GetMsg("longLabel"),
                              XmlLabelHandler.GetMsg("shortLabel"),
                              XmlLabelHandler.GetMsg("Description"),
                              XmlLabelHandler.GetMsg("Goal")};

            int columnNumber = title.GetLength(0);
            int rowNumber = ObjectiveList.Count;
            string[,] tableContenu = new string[columnNumber, rowNumber];

            //construction nodes objectifs
            for (int i = 0; i < rowNumber; i++)
            {
                Objective objective = (Objective)ObjectiveList[i];

                int j = 0;
                // Rows are numbered from 1: the objective at list index 0 gets "1".
                tableContenu[j++, i] = (i + 1).ToString();
                tableContenu[j++, i] = objective.LongLabel;
                tableContenu[j++, i] = objective.ShortLabel;
                tableContenu[j++, i] = objective.Description;
                tableContenu[j++, i] = objective.Topic;
            }
            wordEditor.ExportWordTable(title, tableContenu, "MicmacTableHeader", "MicmacTableBlockText");
        }

        /// <summary>
        /// affichage d'une liste d'objectifs en tableau (from doceditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        public void ObjectiveListTableExportToWord(DocumentEditor wordEditor, ListView listview)
        {
            //construction node en-tête
            string[] title = { XmlLabelHandler.GetMsg("num"),
                              XmlLabelHandler.GetMsg("longLabel"),
                              XmlLabelHandler.GetMsg("shortLabel"),
                              XmlLabelHandler.GetMsg("Description"),
                              XmlLabelHandler.GetMsg("Goal")};

            int columnNumber = title.GetLength(0);
            int rowNumber = ObjectiveList.Count;
            string[,] tableContenu = new string[columnNumber, rowNumber];

            //construction nodes objectifs
            for (int i = 0; i < rowNumber; i++)
            {
                Objective objective = (Objective)ObjectiveList[i];

                int j = 0;
                // Builds the same five columns and numbering as the overload above.
                tableContenu[j++, i] = (i + 1).ToString();
                tableContenu[j++, i] = objective.LongLabel;
                tableContenu[j++, i] = objective.ShortLabel;
                tableContenu[j++, i] = objective.Description;
                tableContenu[j++, i] = objective.Topic;
            }
            wordEditor.ExportWordTable(title, tableContenu, "MicmacTableHeader", "MicmacTableBlockText");
        }

        /// <summary>
        /// export de la liste t'acteurs en numbering (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        public void ActorsListExportToWord(DocumentEditor wordEditor)
        {
            System.Collections.Generic.List<string> numberedList = new System.Collections.Generic.List<string>();

            // Each actor becomes one "LongLabel  (ShortLabel)" item via ActorFormat, in list
            // order, numbered by the editor.
            foreach (Element actor in ActorList)
            {
                numberedList.Add(ActorFormat(actor));
            }
            wordEditor.Numbering(numberedList);
        }

        /// <summary>
        /// construction t'une chaine nom long (court)
        /// </summary>
        /// <param name="actor"></param>
        public string ActorFormat(Element actor)
        {
            return actor.LongLabel + "  (" + actor.ShortLabel + ")";
        }

        /// <summary>
        /// affichage t'une liste t'ecteurs détaillés (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="heading"></param>
        /// <param name="blockText"></param>
        /// <param name="displayEmpty"></param>
        public void ActorsListDetailedExportToWord(DocumentEditor wordEditor, string heading, string blockText, bool displayEmpty)
        {
            // An actor is written when displayEmpty is true, or when it has a non-empty
            // description or at least one goal, strength or weakness.
            foreach (Actor actor in ActorList)
            {
                // l'acteur doit non être vide ou displayEmpty doit être mis à vrai pour l'afficher
                if (displayEmpty || 
                    (actor.Description != null && !actor.Description.Equals("") || actor.GoalObjList.Count != 0 || actor.StrengthList.Count != 0 || actor.WeaknessList.Count != 0))
                {
                    ActorDetailedExportToWord(wordEditor, actor, heading, blockText, displayEmpty);
                }
            }
        }

        /// <summary>
        /// affichage d'un acteur en détail (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="actor"></param>
        /// <param name="heading"></param>
        /// <param name="blockText"></param>
        /// <param name="displayEmpty"></param>
        public void ActorDetailedExportToWord(DocumentEditor wordEditor, Actor actor, string heading, string blockText, bool displayEmpty)
        {
            // A null heading keeps the editor's current style for the actor's title line.
            if (heading != null)
            {
                wordEditor.SetTextStyle(heading);
            }
            wordEditor.WriteLn(actor.LongLabel + " (" + actor.ShortLabel + ")");
            // sous partie Description
            if (actor.Description != null && actor.Description != "")
            {
                wordEditor.SetTextStyle("MicmacBlockTextBold");
                wordEditor.WriteLn(XmlLabelHandler.GetMsg("Description") + " : ");
                wordEditor.SetTextStyle(blockText);
                wordEditor.WriteLn(actor.Description);
            }

            // sous partie Goals
            if (actor.GoalObjList.Count != 0)
            {
                // Goals, strengths and weaknesses each get a bold label and then a numbered list
                // in blockText, only when that list is non-empty.
                wordEditor.SetTextStyle("MicmacBlockTextBold");
                wordEditor.WriteLn(XmlLabelHandler.GetMsg("Objectives") + " :");
                System.Collections.Generic.List<string> numberedList = new System.Collections.Generic.List<string>();

                wordEditor.SetTextStyle(blockText);
                foreach (string goal in actor.GoalObjList)
                {
                    numberedList.Add(goal);
                }
                wordEditor.Numbering(numberedList);
            }

            // sous partie Strength
            if (actor.StrengthList.Count != 0)
            {
                wordEditor.SetTextStyle("MicmacBlockTextBold");
                wordEditor.WriteLn(XmlLabelHandler.GetMsg("Strengths") + " :");
                System.Collections.Generic.List<string> numberedList = new System.Collections.Generic.List<string>();

                wordEditor.SetTextStyle(blockText);
                foreach (string strength in actor.StrengthList)
                {
                    numberedList.Add(strength);
                }
                wordEditor.Numbering(numberedList);
            }
            // sous partie Weakness
            if (actor.WeaknessList.Count != 0)
            {
                wordEditor.SetTextStyle("MicmacBlockTextBold");
                wordEditor.WriteLn(XmlLabelHandler.GetMsg("Weaknesses") + " :");
                System.Collections.Generic.List<string> numberedList = new System.Collections.Generic.List<string>();

                wordEditor.SetTextStyle(blockText);
                foreach (string weakness in actor.WeaknessList)
                {
                    numberedList.Add(weakness);
                }
                wordEditor.Numbering(numberedList);
            }

            // sous partie Interview
            if (actor.GetInterviewNb() != 0)
            {
                // Only the first interview is exported, even when the actor holds several.
                Interview interview = (Interview)actor.GetInterview(0);

                wordEditor.SetTextStyle("MicmacBlockTextBold");
                // Write followed by WriteLn("") ends the label line without adding text.
                wordEditor.Write(XmlLabelHandler.GetMsg("Interview") + " :");
                wordEditor.WriteLn("");
                wordEditor.SetTextStyle(blockText);

                // Date and interviewer are written together, only when an interviewer is set.
                // Contact, function and company are indented by two spaces under the interviewed
                // name, and each appears only when set.
                if (interview.Interviewer != null)
                {
                    wordEditor.Write(XmlLabelHandler.GetMsg("Interview.Date") + " ");
                    wordEditor.WriteLn(interview.Date.ToString());
                    wordEditor.Write(XmlLabelHandler.GetMsg("Interview.Interviewer") + " ");
                    wordEditor.WriteLn(interview.Interviewer);
                }
                if (interview.Interviewed != null)
                {
                    wordEditor.Write(XmlLabelHandler.GetMsg("Interview.Interviewed") + " : ");
                    wordEditor.WriteLn(interview.Interviewed);
                }
                if (interview.Contact != null)
                {
                    wordEditor.Write("  " + XmlLabelHandler.GetMsg("Contact") + " : ");
                    wordEditor.WriteLn(interview.Contact);
                }
                if (interview.Function != null)
                {
                    wordEditor.Write("  " + XmlLabelHandler.GetMsg("Function") + " : ");
                    wordEditor.WriteLn(interview.Function);
                }
                if (interview.Company != null)
                {
                    wordEditor.Write("  " + XmlLabelHandler.GetMsg("Enterprise") + " : ");
                    wordEditor.WriteLn(interview.Company);
                }
            }
        }

        /// <summary>
        /// export d'une liste en tableau (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="listView"> listview associée</param>
        public void ListTableExportToWord(DocumentEditor wordEditor, ListView listView)
        {
            //construction node en-tête
            int columnNumber = listView.Columns.Count;
            int rowNumber;
            // With no columns the row count is forced to 0, so a list view without columns exports
            // an empty table.
            if (columnNumber != 0)
                rowNumber = listView.Items.Count;
            else rowNumber = 0;

            string[] titles = new string[columnNumber];
            for (int i = 0; i < columnNumber; i++)
            {
                titles[i] = listView.Columns[i].Text;
            }

            //construction nodes des lignes
            string[,] tableContenu = new string[rowNumber, columnNumber];
            // Cells are stored as [row, column] from each item's sub-items, so every item needs at
            // least as many sub-items as there are columns. Example: 3 columns and 2 items give a
            // 2×3 table.
            for (int i = 0; i < rowNumber; i++)
            {
                for (int j = 0; j < columnNumber; j++)
                {
                    tableContenu[i, j] = listView.Items[i].SubItems[j].Text;
                }
            }
            wordEditor.ExportWordTable(titles, tableContenu, "MicmacTableHeader", "MicmacTableBlockText");
        }

        /// <summary>
        /// export de la liste d'utilisateurs en 'Bullet' (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        public void UsersListExportToWord(DocumentEditor wordEditor)
        {
            System.Collections.Generic.List<string> numberedList = new System.Collections.Generic.List<string>();

            // Each user becomes one "FirstName LastName" item, and the editor formats the list as
            // bullets rather than numbers.
            foreach (User user in UserList)
            {
                numberedList.Add(UserFormat(user));
            }
            wordEditor.Bulleting(numberedList);
        }

        /// <summary>
        /// construction t'une chaine firstname lastname qu'affichera la liste
        /// </summary>
        /// <param name="user"></param>
        public string UserFormat(User user)
        {
            return user.FirstName + " " + user.LastName;
        }

        ///<summary>
        /// affichage d'un utilisateur en detail (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="user"></param>
        /// <param name="heading"></param>
        /// <param name="blockText"></param>
        /// <param name="displayEmpty"></param> 
        public void UserDetailedExportToWord(DocumentEditor wordEditor, User user, string heading, string blockText, bool displayEmpty)
        {
            if (heading != null)
            {
                wordEditor.SetTextStyle(heading);
            }
            // The name line uses the heading style; when blockText is null, that style also stays
            // in force for the fields below.
            wordEditor.WriteLn(user.FirstName + " " + user.LastName);
            if (blockText != null)
            {
                wordEditor.SetTextStyle(blockText);
            }
            // Each field is written when displayEmpty is true or the field is non-empty, so with
            // displayEmpty an empty field still gets its label followed by an empty value.
            if (displayEmpty || user.Role != null && user.Role != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Role") + " : ");
                wordEditor.WriteLn(user.Role);
            }
            if (displayEmpty || user.Company != null && user.Company != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Company") + " : ");
                wordEditor.WriteLn(user.Company);
            }
            if (displayEmpty || user.Profession != null && user.Profession != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Profession") + " : ");
                wordEditor.WriteLn(user.Profession);
            }
            if (displayEmpty || user.Adress != null && user.Adress != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Address") + " : ");
                wordEditor.WriteLn(user.Adress);
            }
            if (displayEmpty || user.Telephone != null && user.Telephone != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Phone") + " : ");
                wordEditor.WriteLn(user.Telephone);
            }
            if (displayEmpty || user.Email != null && user.Email != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Mail") + " : ");
                wordEditor.WriteLn(user.Email);
            }
            if (displayEmpty || user.Comment != null && user.Comment != "")
            {
                wordEditor.Write(XmlLabelHandler.GetMsg("Comment") + " : ");
                wordEditor.WriteLn(user.Comment);
            }
        }

        ///<summary>
        /// affichage d'une liste d'utilisateurs en detail (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="heading"></param>
        /// <param name="blockText"></param>
        /// <param name="displayEmpty"></param> 
        public void UsersListDetailedExportToWord(DocumentEditor wordEditor, string heading, string blockText, bool displayEmpty)
        {
            foreach (User user in UserList)
            {
                // A user is exported when displayEmpty is true, or when any of address, comment,
                // email, profession, role or telephone is non-empty.
                if (displayEmpty ||
                    (user.Adress != null && !user.Adress.Equals("") || user.Comment != null && !user.Comment.Equals("") || user.Email != null && !user.Email.Equals("")
                   || user.Profession != null && !user.Profession.Equals("") || user.Role != null && !user.Role.Equals("")
                    || user.Telephone != null && !user.Telephone.Equals("")))
                {
                    UserDetailedExportToWord(wordEditor, user, heading, blockText, displayEmpty);
                }
            }
        }

        ///<summary>
        /// affichage d'une liste d'utilisateurs en tableau (from docEditor)
        /// </summary>
        /// <param name="wordEditor"></param>
        public void UsersListTableExportToWord(DocumentEditor wordEditor)
        {
            //construction node en-tête
            string[] title = { XmlLabelHandler.GetMsg("num"),
                              XmlLabelHandler.GetMsg("LastName"),
                              XmlLabelHandler.GetMsg("FirstName"),
                              XmlLabelHandler.GetMsg("Role"),
                              XmlLabelHandler.GetMsg("Company"),
                              XmlLabelHandler.GetMsg("Profession"),
                              };

            int columnNumber = title.GetLength(0);
            int rowNumber = UserList.Count;
            // This table is [row, column], as ExportWordTable reads it: one row per user, 6 columns.
            string[,] tableContenu = new string[rowNumber, columnNumber];

            //construction nodes utilisateurs
            for (int i = 0; i < rowNumber; i++)
            {
                User user = (User)UserList[i];

                int j = 0;
                // Example: the first user fills row 0 with number "1", then last name, first name,
                // role, company and profession.
                tableContenu[i, j++] = (i + 1).ToString();
                tableContenu[i, j++] = user.LastName;
                tableContenu[i, j++] = user.FirstName;
                tableContenu[i, j++] = user.Role;
                tableContenu[i, j++] = user.Company;
                tableContenu[i, j++] = user.Profession;
            }
            wordEditor.ExportWordTable(title, tableContenu, "MicmacTableHeader", "MicmacTableBlockText");
        }
        #endregion

        /// <summary>
        /// copie du projet
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
             // The lists, the matrix list, the topics and the matrix names go through their own
             // Clone calls, while the adaptor list, the window map and the parent form are passed
             // as the same instances. The adaptors were built with the original project, so they
             // keep referring to it.
             return new Project(_name,
                        _template,
                        _abstract,
                        _currentFilename,
                        _actorList.Clone(),
                        _objectiveList.Clone(),
                        _userList.Clone(),
                        (MatrixList) _matrixList.Clone(),
                        (Hashtable) _topics.Clone(),
                        _graphAdaptatorList,
                        (string[]) _MatrixName.Clone(),
                        _parentForm,
                        _hasChanged,
                        _wndMap,
                        _nbColumnRotate,
                        _isValidXML);
        }


        #region méthodes privées t'ouverture
        /// <summary>
        /// objectif ouvert par son nom
        /// </summary>
        /// <param name="name"></param>
        private void ObjectiveOpen(string name)
        {            
            // These four helpers open the objective or actor editor modally, centred on screen,
            // either by label or by list index, and return once the dialog closes.
            DialogObjective objective = new DialogObjective(this, name);
            objective.StartPosition = FormStartPosition.CenterScreen;
            objective.ShowDialog();
        }
        
        /// <summary>
        /// objectif ouvert par son index
        /// </summary>
        /// <param name="idx"></param>
        private void ObjectiveOpen(int idx)
        {
            DialogObjective edit = new DialogObjective(idx, this);
            edit.StartPosition = FormStartPosition.CenterScreen;
            edit.ShowDialog();
        }

        /// <summary>
        /// acteur ouvert par son nom
        /// </summary>
        /// <param name="name"></param>
        private void ActorOpen(string name)
        {
            DialogActor actor = new DialogActor(this, name);
            actor.StartPosition = FormStartPosition.CenterScreen;
            actor.ShowDialog();
        }

        /// <summary>
        /// acteur ouvert par son index
        /// </summary>
        /// <param name="idx"></param>
        private void ActorOpen(int idx)
        {
            DialogActor edit = new DialogActor(this, idx);
            edit.StartPosition = FormStartPosition.CenterScreen;
            edit.ShowDialog();
        }
        #endregion

        #region méthodes t'enregistrement t'adaptateurs et t'adaptat

        /// <summary>
        /// enregsitrement t'adaptateurs pour les faire afficher ensuite
        /// </summary>
        private void registerAdaptator()
        {
            // matrices representation Autre
            string msg = XmlLabelHandler.GetMsg("MatrixMID.Description") + "\r\n" +
                         XmlLabelHandler.GetMsg("ReadWrite");
            // Data grid adaptors come first. Each one gets a help text made of the matrix
            // description and a read-write or read-only note; only the MID grid and the 2MAO grid
            // are marked read-write.
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridMID(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.MatrixMID, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix1MAO.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid1MAO(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix1MAO, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix2MAO.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadWrite");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid2MAO(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix2MAO, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix2MAO.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid2MAOR(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix2MAOR, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix3MAO.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid3MAO(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix3MAO, this, ""));

            msg = XmlLabelHandler.GetMsg("MatrixMIDI.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridMIDI(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.MatrixMIDI, this, ""));

            msg = XmlLabelHandler.GetMsg("VectorR.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridR(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.VectorRStar, this, ""));

            msg = XmlLabelHandler.GetMsg("MatrixMMIDI.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridMA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.MatrixMA, this, ""));

            msg = XmlLabelHandler.GetMsg("VectorQ.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridQ(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.VectorQStar, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix1DAA.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid1DAA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix1DAA, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix2DAA.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid2DAA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix2DAA, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix3DAA.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid3DAA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix3DAA, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix1CAA.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid1CAA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix1CAA, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix2CAA.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid2CAA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix2CAA, this, ""));

            msg = XmlLabelHandler.GetMsg("Matrix3CAA.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGrid3CAA(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Matrix3CAA, this, ""));

            msg = XmlLabelHandler.GetMsg("VectorEQ.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridAmbivalenceActors(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.Vector1EQ, this, ""));

            msg = XmlLabelHandler.GetMsg("MatrixBN.Description") + "\r\n" +
                  XmlLabelHandler.GetMsg("ReadOnly");
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridBN(XmlLabelHandler.GetMsg("Matrix"), msg, MatrixType.MatrixBN, this, ""));
            // The AFC inertia grid is registered with an empty help text.
            _graphAdaptatorList.Add(new GraphAdaptatorDataGridAFCInertie(XmlLabelHandler.GetMsg("Matrix"), "", MatrixType.MatrixAFC, this, ""));
            // Font is set on the class, not on an instance, so every data grid adaptor shares the
            // main form's font.
            GraphAdaptatorDataGrid.Font = ParentForm.Font;

            // histogrammes
            string helpMsg = XmlLabelHandler.GetMsg("HistoQ.Description");
            // Histograms get a help message only, with no trailing empty argument.
            _graphAdaptatorList.Add(new GraphAdaptatorHistoQStar(XmlLabelHandler.GetMsg("Histo"), helpMsg, MatrixType.VectorQStar, this));

            helpMsg = XmlLabelHandler.GetMsg("HistoEQ.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorHistoAmbivalence(XmlLabelHandler.GetMsg("Histo"), helpMsg, MatrixType.Vector1EQ, this));

            helpMsg = XmlLabelHandler.GetMsg("HistoR.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorHistoRStar(XmlLabelHandler.GetMsg("Histo"), helpMsg, MatrixType.VectorRStar, this));

            helpMsg = XmlLabelHandler.GetMsg("Histo3MAO.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorHisto3MAO(XmlLabelHandler.GetMsg("Histo"), helpMsg, MatrixType.Matrix3MAO, this));

            helpMsg = XmlLabelHandler.GetMsg("Histo2MAO.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorHisto2MAO(XmlLabelHandler.GetMsg("Histo"), helpMsg, MatrixType.Matrix2MAOR, this));

            GraphAdaptatorHisto.Font = ParentForm.Font;

            // ballances
            string reprName = XmlLabelHandler.GetMsg("Balance2MAO.Description");
            // Balances take their font per instance: the adaptor just added, the last one in the
            // list, is cast back to GraphAdaptatorBalance to set it.
            _graphAdaptatorList.Add(new GraphAdaptatorBalanceMIDI(XmlLabelHandler.GetMsg("Balance"), reprName, MatrixType.Matrix2MAOR, this));
            ((GraphAdaptatorBalance)_graphAdaptatorList[_graphAdaptatorList.Count - 1]).Font = ParentForm.Font;

            reprName = XmlLabelHandler.GetMsg("Balance3MAO.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorBalance3MAO(XmlLabelHandler.GetMsg("Balance"), reprName, MatrixType.Matrix3MAO, this));
            ((GraphAdaptatorBalance)_graphAdaptatorList[_graphAdaptatorList.Count - 1]).Font = ParentForm.Font;

            // plans
            reprName = XmlLabelHandler.GetMsg("PlanCOODOO.Description");
            // Plans, like histograms, share one class-level font, which is set once the last plan
            // has been added.
            _graphAdaptatorList.Add(new GraphAdaptatorPlanCOODOO(XmlLabelHandler.GetMsg("Map"), reprName, MatrixType.Matrix2COO, this));

            reprName = XmlLabelHandler.GetMsg("PlanCAADAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanCAADAA(XmlLabelHandler.GetMsg("Map"), reprName, MatrixType.Matrix2CAADAA, this));

            helpMsg = XmlLabelHandler.GetMsg("PlanDI.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanDI(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.VectorI, this));

            helpMsg = XmlLabelHandler.GetMsg("Plan2DAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanDivergence(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix2DAA, this));

            helpMsg = XmlLabelHandler.GetMsg("Plan2CAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanConvergence(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix2CAA, this));

            helpMsg = XmlLabelHandler.GetMsg("Plan1DAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanDivergence1DAA(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix1DAA, this));

            helpMsg = XmlLabelHandler.GetMsg("Plan1CAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanConvergence1CAA(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix1CAA, this));

            helpMsg = XmlLabelHandler.GetMsg("Plan3DAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanDivergence3DAA(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix3DAA, this));

            helpMsg = XmlLabelHandler.GetMsg("Plan3CAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanConvergence3CAA(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix3CAA, this));

            helpMsg = XmlLabelHandler.GetMsg("PlanAFC3MAO.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorPlanAFC3MAO(XmlLabelHandler.GetMsg("Map"), helpMsg, MatrixType.Matrix3MAO, this));

            GraphAdaptatorPlan.Font = ParentForm.Font;

            // Graphs

            reprName = XmlLabelHandler.GetMsg("Graph1CAA.Description");
            // Graph adaptors get null as their last argument, where the data grids get an empty
            // string.
            _graphAdaptatorList.Add(new GraphAdaptatorGraph1CAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix1CAA, this, null));

            reprName = XmlLabelHandler.GetMsg("Graph1DAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraph1DAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix1DAA, this, null));

            reprName = XmlLabelHandler.GetMsg("Graph2CAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraph2CAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix2CAA, this, null));

            reprName = XmlLabelHandler.GetMsg("Graph2DAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraph2DAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix2DAA, this, null));

            reprName = XmlLabelHandler.GetMsg("Graph3CAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraph3CAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix3CAA, this, null));

            reprName = XmlLabelHandler.GetMsg("Graph3DAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraph3DAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix3DAA, this, null));

            reprName = XmlLabelHandler.GetMsg("GraphCOODOO.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraphCOODOO(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix2COO, this, null));

            reprName = XmlLabelHandler.GetMsg("GraphCAADAA.Description");
            _graphAdaptatorList.Add(new GraphAdaptatorGraphCAADAA(XmlLabelHandler.GetMsg("Graph"), reprName, MatrixType.Matrix2CAADAA, this, null));

            GraphAdaptatorGraph.Font = ParentForm.Font;
        }

        /// <summary>
        /// enregistrement t'une liste fixe de matrices t'un projet, qu'on retrouvera dans le tableau t'adapatateurs _MatrixName
        /// </summary>
        private void registerMatrixNames()
        {
            // Several types map to one class name, and Provide passes the type to the constructor
            // so the class can tell the variants apart. For example, Matrix1CAA, Matrix2CAA and
            // Matrix3CAA all build MatrixCAA.
            _MatrixName[(int)MatrixType.Default] = "MatrixDefault";
            _MatrixName[(int)MatrixType.Matrix1MAO] = "Matrix1MAO";
            _MatrixName[(int)MatrixType.Matrix2MAO] = "Matrix2MAO";
            // Matrix2MAOR uses the same class as Matrix2MAO, but it is cached as a separate entry
            // because Provide matches on Type, not on class.
            _MatrixName[(int)MatrixType.Matrix2MAOR] = "Matrix2MAO";
            _MatrixName[(int)MatrixType.Matrix3MAO] = "Matrix3MAO";
            _MatrixName[(int)MatrixType.MatrixMID] = "MatrixMID";
            _MatrixName[(int)MatrixType.MatrixMIDI] = "MatrixMIDI";
            _MatrixName[(int)MatrixType.MatrixBN] = "MatrixBN";
            _MatrixName[(int)MatrixType.MatrixMA] = "MatrixMA";
            _MatrixName[(int)MatrixType.Matrix1CAA] = "MatrixCAA";
            _MatrixName[(int)MatrixType.Matrix2CAA] = "MatrixCAA";
            _MatrixName[(int)MatrixType.Matrix3CAA] = "MatrixCAA";
            _MatrixName[(int)MatrixType.Matrix1DAA] = "MatrixDAA";
            _MatrixName[(int)MatrixType.Matrix2DAA] = "MatrixDAA";
            _MatrixName[(int)MatrixType.Matrix3DAA] = "MatrixDAA";
            _MatrixName[(int)MatrixType.Matrix1COO] = "MatrixCOO";
            _MatrixName[(int)MatrixType.Matrix2COO] = "MatrixCOO";
            _MatrixName[(int)MatrixType.Matrix3COO] = "MatrixCOO";
            _MatrixName[(int)MatrixType.Matrix1DOO] = "MatrixDOO";
            _MatrixName[(int)MatrixType.Matrix2DOO] = "MatrixDOO";
            _MatrixName[(int)MatrixType.Matrix3DOO] = "MatrixDOO";
            _MatrixName[(int)MatrixType.MatrixAFC] = "MatrixAFC";
            _MatrixName[(int)MatrixType.ScalarH] = "ScalarH";
            _MatrixName[(int)MatrixType.ScalarS] = "ScalarS";
            _MatrixName[(int)MatrixType.Scalar1C] = "ScalarDegConvDiv";
            _MatrixName[(int)MatrixType.Scalar2C] = "ScalarDegConvDiv";
            _MatrixName[(int)MatrixType.Scalar3C] = "ScalarDegConvDiv";
            _MatrixName[(int)MatrixType.Scalar1D] = "ScalarDegConvDiv";
            _MatrixName[(int)MatrixType.Scalar2D] = "ScalarDegConvDiv";
            _MatrixName[(int)MatrixType.Scalar3D] = "ScalarDegConvDiv";
            _MatrixName[(int)MatrixType.VectorD] = "VectorD";
            _MatrixName[(int)MatrixType.VectorDMAX] = "VectorDMAX";
            _MatrixName[(int)MatrixType.VectorI] = "VectorI";
            _MatrixName[(int)MatrixType.VectorIMAX] = "VectorIMAX";
            _MatrixName[(int)MatrixType.VectorQ] = "VectorQ";
            _MatrixName[(int)MatrixType.VectorQStar] = "VectorQStar";
            _MatrixName[(int)MatrixType.VectorR] = "VectorR";
            _MatrixName[(int)MatrixType.VectorRStar] = "VectorRStar";
            _MatrixName[(int)MatrixType.Vector3EQ] = "VectorEQ";
            _MatrixName[(int)MatrixType.Vector1EQ] = "VectorEQ";
            _MatrixName[(int)MatrixType.Vector2EQ] = "VectorEQ";
            _MatrixName[(int)MatrixType.Vector1Ci] = "VectorConvDiv";
            _MatrixName[(int)MatrixType.Vector2Ci] = "VectorConvDiv";
            _MatrixName[(int)MatrixType.Vector3Ci] = "VectorConvDiv";
            _MatrixName[(int)MatrixType.Vector1Di] = "VectorConvDiv";
            _MatrixName[(int)MatrixType.Vector2Di] = "VectorConvDiv";
            _MatrixName[(int)MatrixType.Vector3Di] = "VectorConvDiv";
        }
        #endregion

        #region getter/setter
        /// <summary>
        /// Hashmap des topics
        /// </summary>
        public Hashtable TopicList
        {
            // The setter replaces the whole table without marking the project changed.
            get { return _topics; }
            set { _topics = value; }
        }

        public int NumberRowsToRotate
        {
            // Set to 15 by the public constructor.
            get { return _nbColumnRotate; }
            set { _nbColumnRotate = value; }
        }

        public Hashtable WndMap
        {
            // Read-only access to the window map that WndOpen fills and WndCloseAll walks.
            get { return _wndMap; }
        }

        /// <summary>
        /// nom du fichier associé au projet
        /// </summary>
        public string FileName
        {
            // Setting the file name marks the project changed; OpenFile writes the field directly
            // to avoid that.
            set { _currentFilename = value; HasChanged = true; }
            get { return _currentFilename; }
        }

        /// <summary>
        /// getter/ setter du nom du projet' </summary>
        public string ProjectName
        {
            get { return _name; }
            set { _name = value; HasChanged = true; }
        }

        /// <summary>
        /// getter/setter du résumé du projet
        /// </summary>
        public string Abstract
        {
            get { return _abstract; }
            set { _abstract = value; HasChanged = true; }
        }

        /// <summary>
        /// getter/setter de la liste t'acteurs du projet
        /// </summary>
        public ElementList ActorList
        {
            get { return _actorList; }
            // Replacing a list here does not resize MAO or MID, unlike AddActor and RemoveActor.
            set { _actorList = value; HasChanged = true; }
        }

        /// <summary>
        /// getter/setter de la liste t'objectifs du projet
        /// </summary>
        public ElementList ObjectiveList
        {
            get { return _objectiveList; }
            set { _objectiveList = value; HasChanged = true; }
        }

        /// <summary>
        /// getter/setter de la liste d'utilisateurs du projet
        /// </summary>
        public ElementList UserList
        {
            get { return _userList; }
            set { _userList = value; HasChanged = true; }
        }

        /// <summary>
        /// getter/setter booléen du changement du projet
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }

            // A plain flag: the setter has no side effect.
            set { _hasChanged = value; }
        }

        /// <summary>
        /// getter de la fenêtre contenant le projet
        /// </summary>
        public Form ParentForm
        {
            // This class casts it to the Peltatec main form to read the schema file and to drive
            // the results menu.
            get { return _parentForm; }
        }

        /// <summary>
        /// getter/ setter du nom du template quant aux matrices t'entrées à générer
        /// </summary>
        public string Template
        {
            get { return _template; }
            // Unlike the other setters, this one does not mark the project changed.
            set { _template = value; }
        }

        /// <summary>
        /// validation de l'ouverture t'un projet par fichier XML
        /// </summary>
        public bool LoadFailed
        {
            // This reflects the last validation run, which is reset at the start of each
            // ValidateXmlPeltatecFile.
            get { return !_isValidXML; }
        }
        #endregion

        #region delegates
        private delegate void MatrixConstructorDelegate();
        #endregion
    }
}
