/*
 * A dialog that collects extra details for one relationship of a class, as one of four kinds
 * chosen by radio buttons: foreign key, collection, entity reference or enum. The caller sets the
 * suggestion properties and picks a kind through the Es* properties. Once the form closes with
 * DialogResult.OK, the caller reads the entered values back through the public properties. Each
 * radio handler unchecks the other three, shows the matching tab, enables only that kind's inputs
 * and fills suggested defaults, while each kind that loses its check clears its own fields. The
 * ribbon's OK button runs a check that every text box on the chosen kind's tab is non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvizo.Summit.Common.Controles.Menu;
using Evvizo.Summit.Common.Properties;
using Evvizo.Summit.BusinessLogic.MetaData;

namespace Evvizo.Summit.Common
{
	public class FormExtraInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Suggestion values set by the caller. They are read only when a radio button becomes
		/// checked, and _nameAttribute is also used for the window title on load.
		/// </summary>
		private string _nombreClase;
		private string _nameAttribute;
		private string _namespaceEntitySugerido;
		private string _namespaceViewSugerido;

		private System.Windows.Forms.TabControl tabPageCol;
		private System.Windows.Forms.TabPage tabPageFK;
		private System.Windows.Forms.TabPage tabPageCollection;
		private System.Windows.Forms.RadioButton rbFK;
		private System.Windows.Forms.RadioButton rbCol;
		private System.Windows.Forms.GroupBox gbxTipo;
		private System.Windows.Forms.TextBox txtNamespaceFK;
		private System.Windows.Forms.TextBox txtNombreFK;
		private System.Windows.Forms.Label lblNamespaceFK;
		private System.Windows.Forms.Label lblTipoEntFK;
		private System.Windows.Forms.TextBox txtTipoEntFK;
		private System.Windows.Forms.Label lblNombreFK;
		private System.Windows.Forms.TextBox txtTipoColRef;
		private System.Windows.Forms.Label lblTipoColRef;
		private System.Windows.Forms.Label lblNamespaceCol;
		private System.Windows.Forms.TextBox txtNombrePropFiltro;
		private System.Windows.Forms.TextBox txtNamespaceColRef;
		private System.Windows.Forms.Label lblNombrePropFiltro;
		private System.Windows.Forms.TabPage tabEntityRef;
		private System.Windows.Forms.RadioButton rbEntityRef;
		private System.Windows.Forms.Label lblNamespaceER;
		private System.Windows.Forms.TextBox txtNamespaceER;
		private System.Windows.Forms.Label lblTipoER;
		private System.Windows.Forms.TextBox txtTipoER;
		private System.Windows.Forms.TabPage tabPageEnum;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtNombreEnum;
		private System.Windows.Forms.DataGridView grillaEnum;
		private System.Windows.Forms.RadioButton rbEnum;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColId;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColIdentificador;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColValor;
		private System.Windows.Forms.GroupBox gbFK;
		private System.Windows.Forms.GroupBox gbColeccion;
		private System.Windows.Forms.GroupBox gbEntityReference;
		private System.Windows.Forms.GroupBox gbEnum;
		private Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt rmeMenu;

		#region Variables privadas
		private List<ItemEnum> _valoresEnum = null;
		#endregion

		private System.ComponentModel.IContainer components = null;

		public FormExtraInfo()
		{
			InitializeComponent();
		}

		#region Propiedades Publicas
		public string NombreClase
		{
			get { return _nombreClase; }
			set { _nombreClase = value; }
		}

		public string NameAttribute
		{
			get { return _nameAttribute; }
			set { _nameAttribute = value; }
		}

		public string NamespaceEntitySugerido
		{
			get { return _namespaceEntitySugerido; }
			set { _namespaceEntitySugerido = value; }
		}

		public string NamespaceViewSugerido
		{
			get { return _namespaceViewSugerido; }
			set { _namespaceViewSugerido = value; }
		}

		public string TipoEntidadColRef
		{
			get { return txtTipoColRef.Text; }
			set { txtTipoColRef.Text = value; }
		}
		
		public string TipoEntidadFKRef
		{
			get { return txtTipoEntFK.Text; }
			set { txtTipoEntFK.Text = value; }
		}

		public string TipoEntidadReference
		{
			get { return txtTipoER.Text; }
			set { txtTipoER.Text = value; }
		}

		public string PropiedadFiltroCol
		{
			get { return txtNombrePropFiltro.Text; }
			set { txtNombrePropFiltro.Text = value; }
		}
		public string NombreFK
		{
			get { return txtNombreFK.Text; }
			set { txtNombreFK.Text = value; }
		}
		
		public string NombreEnum
		{
			get { return txtNombreEnum.Text; }
			set { txtNombreEnum.Text = value; }
		}

		public List<ItemEnum> ValoresEnum
		{
			get
			{
				// Each read builds a new list from the grid instead of caching it, so the result
				// always matches what the grid currently shows.
				_valoresEnum = new List<ItemEnum>();
				_valoresEnum.Clear();
				ItemEnum item;
				// Rows with a null Id and a null identifier are skipped, which includes an
				// untouched new-row line at the bottom of the grid.
				foreach (DataGridViewRow row in grillaEnum.Rows)
				{
					//si la fila esta vacia me la salteo
					if(row.Cells[ColId.Index].Value == null && row.Cells[ColIdentificador.Index].Value == null
						&& row.Cells[ColIdentificador.Index].Value == null)
						continue;				
					item = new ItemEnum();					
					// A null Id becomes 0, and any other value is converted: the text "7" gives 7,
					// while non-numeric text makes Convert.ToInt64 throw FormatException.
					item.Id = Convert.ToInt64(row.Cells[ColId.Index].Value != null ? row.Cells[ColId.Index].Value : 0);
					item.Nombre = row.Cells[ColIdentificador.Index].Value.ToString();
					// Valor is narrowed to Int16. A cell holding "3" gives 3, a null cell gives 0,
					// and text outside -32768..32767 makes Convert.ToInt16 throw
					// OverflowException.
					item.Valor = Convert.ToInt16(row.Cells[ColValor.Index].Value != null ? row.Cells[ColValor.Index].Value : 0);
					_valoresEnum.Add(item);
				}
				return _valoresEnum;
			}
			set
			{
				// Setting replaces the grid contents and leaves _valoresEnum untouched.
				CargarGrilla(value);
			}
		}
		/// <summary>
		/// Setting any Es* property to true raises that radio button's CheckedChanged handler,
		/// which overwrites the suggested fields. Set the suggestion properties first and the
		/// kind-specific values after. rbFK starts checked, so EsFK = true on a new form raises no
		/// event and fills no FK suggestions.
		/// </summary>
		public bool EsEnum
		{
			get { return rbEnum.Checked; }
			set { rbEnum.Checked = value; }
		}
		public bool EsFK
		{
			get { return rbFK.Checked; }
			set { rbFK.Checked = value; }
		}
		public bool EsER
		{
			get { return rbEntityRef.Checked; }
			set { rbEntityRef.Checked = value; }
		}
		public bool EsCol
		{
			get { return rbCol.Checked; }
			set { rbCol.Checked = value; }
		}
		public string NamespaceFKRef
		{
			get { return txtNamespaceFK.Text; }
			set { txtNamespaceFK.Text = value; }
		}
		public string NamespaceColRef
		{
			get { return txtNamespaceColRef.Text; }
			set { txtNamespaceColRef.Text = value; }
		}
		public string NamespaceEntityRef
		{
			get { return txtNamespaceER.Text; }
			set { txtNamespaceER.Text = value; }
		}
		#endregion
		#region Metodos Privados
		/// <summary>
		/// Builds one ribbon tab with one panel and three large buttons (OK, cancel, clear tags).
		/// Their clicks reach rmeMenu_BotonClickTab through the subscription added here. It is
		/// called from the Load handler.
		/// </summary>
		private void CargarMenu()
		{
			RibbonTab tab = rmeMenu.AgregarTab(MenuEnums.Tabs.TabEntidad);
			RibbonPanel grupo = rmeMenu.AgregarPanel(tab, MenuEnums.Paneles.PanelOtros);
			rmeMenu.AgregarBotonPanelGrande(grupo, Resources.iGuardar_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.btnOK);
			rmeMenu.AgregarBotonPanelGrande(grupo, Resources.iCancel_x24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.btnCancelar);
			rmeMenu.AgregarBotonPanelGrande(grupo, Resources.invertir_24, RibbonArrowDirection.Down, RibbonButtonStyle.Normal, MenuEnums.BotonesForm.btnEliminarXTAG);
			rmeMenu.BotonClickTab += new RibbonMenuExt.BotonClickHandler(rmeMenu_BotonClickTab);
			rmeMenu.OrbVisible = false;
		}

		/// <summary>
		/// Chooses the tab from the checked radio button and falls through to the enum tab when FK,
		/// collection and entity reference are all unchecked. It shows that tab before checking, so
		/// the warning and focus land on the visible page. Only text boxes are checked, so the enum
		/// grid is never validated, and disabled boxes are required just like enabled ones.
		/// </summary>
		private bool Validations()
		{
			if (rbFK.Checked)
			{
				tabPageCol.SelectedTab = tabPageFK;
				return TextBoxInTabPage(tabPageFK);
			}
			else if (rbCol.Checked)
			{
				tabPageCol.SelectedTab = tabPageCollection;
				return TextBoxInTabPage(tabPageCollection);
			}

			else if (rbEntityRef.Checked)
			{
				tabPageCol.SelectedTab = tabEntityRef;
				return TextBoxInTabPage(tabEntityRef);
			}
			else
			{
				tabPageCol.SelectedTab = tabPageEnum;
				return TextBoxInTabPage(tabPageEnum);
			}
		}

		private void CargarGrilla(List<ItemEnum> valoresEnum)
		{
			// Clearing first leaves the grid holding exactly the given items. A null list throws
			// at the foreach.
			grillaEnum.Rows.Clear();
			int cont = 0;
			foreach (ItemEnum item in valoresEnum)
			{
				// Rows.Add() inserts each row ahead of the new-row line, so index cont addresses
				// the row just added. For a list of two items, rows 0 and 1 receive their Id,
				// Nombre and Valor.
				grillaEnum.Rows.Add();
				grillaEnum[ColId.Index, cont].Value = item.Id;
				grillaEnum[ColIdentificador.Index, cont].Value = item.Nombre;
				grillaEnum[ColValor.Index, cont].Value = item.Valor;
				cont++;
			}
		}

		/// <summary>
		/// The tab page's text boxes sit in group boxes, which are searched too. Each TextBox's Tag
		/// supplies the field name in the warning, and a TextBox with a null Tag would throw here.
		/// </summary>
		private bool TextBoxInTabPage(Control ctlTabPage)
		{
			foreach (Control ctlParam in ctlTabPage.Controls)
			{
				// Group boxes are searched recursively, and the first empty text box inside one
				// stops the whole check.
				if (ctlParam is GroupBox && !TextBoxInTabPage(ctlParam))
					return false;
				// Only an exactly empty Text fails, and whitespace passes. Boxes are visited in
				// Controls order, which in the FK group checks the namespace before the field
				// name.
				if (ctlParam is TextBox && ctlParam.Text == "")
				{
					MessageBox.Show(this, "Debe poner el " + ctlParam.Tag.ToString() + ".", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ctlParam.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Enables only the checked kind's inputs. txtNombrePropFiltro is not touched here, so it
		/// keeps the disabled state it gets in the designer.
		/// </summary>
		private void HabilitarControles()
		{
			txtNombreFK.Enabled = rbFK.Checked;
			txtNamespaceFK.Enabled = rbFK.Checked;
			txtTipoEntFK.Enabled = rbFK.Checked;

			txtTipoColRef.Enabled = rbCol.Checked;
			txtNamespaceColRef.Enabled = rbCol.Checked;

			txtTipoER.Enabled = rbEntityRef.Checked;
			txtNamespaceER.Enabled = rbEntityRef.Checked;

			txtNombreEnum.Enabled = rbEnum.Checked;
			grillaEnum.Enabled = rbEnum.Checked;
		}

		/// <summary>
		/// Empties every kind's text boxes and closes with OK, so the caller reads empty strings
		/// for them. The grid and the radio buttons are left as they are, so ValoresEnum still
		/// returns the grid rows.
		/// </summary>
		private void EliminarTags()
		{
			//dispongo los TAGs para que la clase generada pueda ser automatizada 
			txtNombreEnum.Text = null;
			txtNombreFK.Text = null;
			txtNamespaceFK.Text = null;
			txtTipoEntFK.Text = null;
			txtNamespaceColRef.Text = null;
			txtNombrePropFiltro.Text = null;
			txtTipoColRef.Text = null;
			txtTipoER.Text = null;
			txtNamespaceER.Text = null;
			this.Close();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// When validation fails the form stays open, with the failing tab shown and its empty box
		/// focused.
		/// </summary>
		private void Guardar()
		{
			if (!Validations())
				return;
			this.Close();
			this.DialogResult = DialogResult.OK;
		}

		private void Cerrar()
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
		#region Eventos Generados

		/// <summary>
		/// Only the TabEntidad tab with the PanelOtros panel is handled. Any other tab, panel or
		/// button id falls through the switches and does nothing.
		/// </summary>
		private void rmeMenu_BotonClickTab(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab)
		{
			switch (tab)
			{
				case MenuEnums.Tabs.TabEntidad:
					MenuEnums.Paneles paneles = panel;
					switch (paneles)
					{
						case MenuEnums.Paneles.PanelOtros:
							switch (boton)
							{
								case MenuEnums.BotonesForm.btnOK:
									Guardar();
									break;
								case MenuEnums.BotonesForm.btnCancelar:
									Cerrar();
									break;
								case MenuEnums.BotonesForm.btnEliminarXTAG:
									EliminarTags();
									break;
							}
							break;
					}
					break;
			}
		}

		private void btnEliminarTags_Click(object sender, EventArgs e)
		{
			EliminarTags();
		}

		/// <summary>
		/// Unchecking the sibling buttons raises their handlers, whose else branches clear those
		/// kinds' fields. Switching kind therefore discards whatever was typed for the previous
		/// kind; the same holds for the other three handlers.
		/// </summary>
		private void rbEnum_CheckedChanged(object sender, EventArgs e)
		{
			if (rbEnum.Checked)
			{
				tabPageCol.SelectedTab = tabPageEnum;
				//LO APLIOCO PARA EVITAR ERRORES CUANDO EL USUARIO CREA
				//DOS O MAS RELACIONES SEGUIDAS DE UN MISMO TIPO.
				rbCol.Checked = false;
				rbFK.Checked = false;
				rbEntityRef.Checked = false;
				HabilitarControles();
				txtNombreEnum.Focus();
			}
			else
			{
				// Losing the enum kind empties its name box and removes every grid row.
				txtNombreEnum.Text = null;
				grillaEnum.Rows.Clear();
			}
		}

		private void rbCol_CheckedChanged(object sender, EventArgs e)
		{
			if (rbCol.Checked)
			{
				tabPageCol.SelectedTab = tabPageCollection;
				//LO APLIOCO PARA EVITAR ERRORES CUANDO EL USUARIO CREA
				//DOS O MAS RELACIONES SEGUIDAS DE UN MISMO TIPO.
				rbFK.Checked = false;
				rbEntityRef.Checked = false;
				rbEnum.Checked = false;
				HabilitarControles();
				txtTipoColRef.Focus();
				// The collection kind is prefilled with the entity namespace suggestion and with
				// NombreClase as the filter property. The filter box stays disabled, so the user
				// cannot edit that value.
				txtNamespaceColRef.Text = NamespaceEntitySugerido;
				txtNombrePropFiltro.Text = NombreClase;
			}
			else
			{
				txtTipoColRef.Text = null;
				txtNamespaceColRef.Text = null;
				txtNombrePropFiltro.Text = null;
			}
		}

		private void rbFK_CheckedChanged(object sender, EventArgs e)
		{
			if (rbFK.Checked)
			{
				tabPageCol.SelectedTab = tabPageFK;
				//LO APLIOCO PARA EVITAR ERRORES CUANDO EL USUARIO CREA
				//DOS O MAS RELACIONES SEGUIDAS DE UN MISMO TIPO.
				rbCol.Checked = false;
				rbEntityRef.Checked = false;
				rbEnum.Checked = false;
				HabilitarControles();
				txtNombreFK.Focus();
				txtNamespaceFK.Text = NamespaceEntitySugerido;
				// The FK field name is suggested as "Id" plus NameAttribute, so an attribute named
				// Cliente yields IdCliente.
				txtNombreFK.Text = "Id" + NameAttribute;
			}
			else
			{
				txtNombreFK.Text = null;
				txtNamespaceFK.Text = null;
				txtTipoEntFK.Text = null;
				txtNombreFK.Text = null;
			}
		}

		private void rbEntityRef_CheckedChanged(object sender, EventArgs e)
		{
			if (rbEntityRef.Checked)
			{
				tabPageCol.SelectedTab = tabEntityRef;
				//LO APLIOCO PARA EVITAR ERRORES CUANDO EL USUARIO CREA
				//DOS O MAS RELACIONES SEGUIDAS DE UN MISMO TIPO.
				rbCol.Checked = false;
				rbFK.Checked = false;
				rbEnum.Checked = false;
				HabilitarControles();
				txtTipoER.Focus();
				// An entity reference is prefilled with the view namespace suggestion, not the
				// entity one.
				txtNamespaceER.Text = NamespaceViewSugerido;
			}
			else
			{
				txtTipoER.Text = null;
				txtNamespaceER.Text = null;
			}
		}
		#endregion

		/// <summary>
		/// rbFK was checked in InitializeComponent before its handler was attached. That is why
		/// HabilitarControles is called here to set the initial enabled states, and why no FK
		/// suggestions are filled at load.
		/// </summary>
		private void FormExtraInfo_Load(object sender, EventArgs e)
		{
			CargarMenu();
			HabilitarControles();
			this.Text = "Información: " + _nameAttribute;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExtraInfo));
			this.tabPageCol = new System.Windows.Forms.TabControl();
			this.tabPageFK = new System.Windows.Forms.TabPage();
			this.gbFK = new System.Windows.Forms.GroupBox();
			this.lblNombreFK = new System.Windows.Forms.Label();
			this.txtNamespaceFK = new System.Windows.Forms.TextBox();
			this.txtNombreFK = new System.Windows.Forms.TextBox();
			this.lblNamespaceFK = new System.Windows.Forms.Label();
			this.lblTipoEntFK = new System.Windows.Forms.Label();
			this.txtTipoEntFK = new System.Windows.Forms.TextBox();
			this.tabPageCollection = new System.Windows.Forms.TabPage();
			this.gbColeccion = new System.Windows.Forms.GroupBox();
			this.lblTipoColRef = new System.Windows.Forms.Label();
			this.lblNombrePropFiltro = new System.Windows.Forms.Label();
			this.txtTipoColRef = new System.Windows.Forms.TextBox();
			this.txtNombrePropFiltro = new System.Windows.Forms.TextBox();
			this.lblNamespaceCol = new System.Windows.Forms.Label();
			this.txtNamespaceColRef = new System.Windows.Forms.TextBox();
			this.tabEntityRef = new System.Windows.Forms.TabPage();
			this.gbEntityReference = new System.Windows.Forms.GroupBox();
			this.lblTipoER = new System.Windows.Forms.Label();
			this.txtNamespaceER = new System.Windows.Forms.TextBox();
			this.txtTipoER = new System.Windows.Forms.TextBox();
			this.lblNamespaceER = new System.Windows.Forms.Label();
			this.tabPageEnum = new System.Windows.Forms.TabPage();
			this.gbEnum = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grillaEnum = new System.Windows.Forms.DataGridView();
			this.ColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColIdentificador = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.txtNombreEnum = new System.Windows.Forms.TextBox();
			this.rbFK = new System.Windows.Forms.RadioButton();
			this.rbCol = new System.Windows.Forms.RadioButton();
			this.gbxTipo = new System.Windows.Forms.GroupBox();
			this.rbEnum = new System.Windows.Forms.RadioButton();
			this.rbEntityRef = new System.Windows.Forms.RadioButton();
			this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
			this.tabPageCol.SuspendLayout();
			this.tabPageFK.SuspendLayout();
			this.gbFK.SuspendLayout();
			this.tabPageCollection.SuspendLayout();
			this.gbColeccion.SuspendLayout();
			this.tabEntityRef.SuspendLayout();
			this.gbEntityReference.SuspendLayout();
			this.tabPageEnum.SuspendLayout();
			this.gbEnum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grillaEnum)).BeginInit();
			this.gbxTipo.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPageCol
			// 
			this.tabPageCol.Controls.Add(this.tabPageFK);
			this.tabPageCol.Controls.Add(this.tabPageCollection);
			this.tabPageCol.Controls.Add(this.tabEntityRef);
			this.tabPageCol.Controls.Add(this.tabPageEnum);
			this.tabPageCol.Location = new System.Drawing.Point(12, 209);
			this.tabPageCol.Name = "tabPageCol";
			this.tabPageCol.SelectedIndex = 0;
			this.tabPageCol.Size = new System.Drawing.Size(679, 218);
			this.tabPageCol.TabIndex = 0;
			// 
			// tabPageFK
			// 
			this.tabPageFK.Controls.Add(this.gbFK);
			this.tabPageFK.Location = new System.Drawing.Point(4, 22);
			this.tabPageFK.Name = "tabPageFK";
			this.tabPageFK.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFK.Size = new System.Drawing.Size(671, 192);
			this.tabPageFK.TabIndex = 0;
			this.tabPageFK.Text = "FK";
			this.tabPageFK.UseVisualStyleBackColor = true;
			// 
			// gbFK
			// 
			this.gbFK.Controls.Add(this.lblNombreFK);
			this.gbFK.Controls.Add(this.txtNamespaceFK);
			this.gbFK.Controls.Add(this.txtNombreFK);
			this.gbFK.Controls.Add(this.lblNamespaceFK);
			this.gbFK.Controls.Add(this.lblTipoEntFK);
			this.gbFK.Controls.Add(this.txtTipoEntFK);
			this.gbFK.Location = new System.Drawing.Point(6, 6);
			this.gbFK.Name = "gbFK";
			this.gbFK.Size = new System.Drawing.Size(659, 97);
			this.gbFK.TabIndex = 6;
			this.gbFK.TabStop = false;
			// 
			// lblNombreFK
			// 
			this.lblNombreFK.AutoSize = true;
			this.lblNombreFK.Location = new System.Drawing.Point(15, 17);
			this.lblNombreFK.Name = "lblNombreFK";
			this.lblNombreFK.Size = new System.Drawing.Size(137, 13);
			this.lblNombreFK.TabIndex = 0;
			this.lblNombreFK.Text = "Nombre CampoBD FK:";
			// 
			// txtNamespaceFK
			// 
			this.txtNamespaceFK.Location = new System.Drawing.Point(170, 67);
			this.txtNamespaceFK.MaxLength = 100;
			this.txtNamespaceFK.Name = "txtNamespaceFK";
			this.txtNamespaceFK.Size = new System.Drawing.Size(483, 21);
			this.txtNamespaceFK.TabIndex = 5;
			this.txtNamespaceFK.Tag = "namespace tipo entidad";
			// 
			// txtNombreFK
			// 
			this.txtNombreFK.Location = new System.Drawing.Point(170, 14);
			this.txtNombreFK.MaxLength = 100;
			this.txtNombreFK.Name = "txtNombreFK";
			this.txtNombreFK.Size = new System.Drawing.Size(483, 21);
			this.txtNombreFK.TabIndex = 1;
			this.txtNombreFK.Tag = "nombre CampoBD FK";
			// 
			// lblNamespaceFK
			// 
			this.lblNamespaceFK.AutoSize = true;
			this.lblNamespaceFK.Location = new System.Drawing.Point(15, 69);
			this.lblNamespaceFK.Name = "lblNamespaceFK";
			this.lblNamespaceFK.Size = new System.Drawing.Size(149, 13);
			this.lblNamespaceFK.TabIndex = 4;
			this.lblNamespaceFK.Text = "Namespace tipo entidad:";
			// 
			// lblTipoEntFK
			// 
			this.lblTipoEntFK.AutoSize = true;
			this.lblTipoEntFK.Location = new System.Drawing.Point(15, 43);
			this.lblTipoEntFK.Name = "lblTipoEntFK";
			this.lblTipoEntFK.Size = new System.Drawing.Size(132, 13);
			this.lblTipoEntFK.TabIndex = 2;
			this.lblTipoEntFK.Text = "Tipo de la entidad FK:";
			// 
			// txtTipoEntFK
			// 
			this.txtTipoEntFK.Location = new System.Drawing.Point(170, 41);
			this.txtTipoEntFK.MaxLength = 100;
			this.txtTipoEntFK.Name = "txtTipoEntFK";
			this.txtTipoEntFK.Size = new System.Drawing.Size(483, 21);
			this.txtTipoEntFK.TabIndex = 3;
			this.txtTipoEntFK.Tag = "tipo de la entidad FK";
			// 
			// tabPageCollection
			// 
			this.tabPageCollection.Controls.Add(this.gbColeccion);
			this.tabPageCollection.Location = new System.Drawing.Point(4, 22);
			this.tabPageCollection.Name = "tabPageCollection";
			this.tabPageCollection.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCollection.Size = new System.Drawing.Size(671, 192);
			this.tabPageCollection.TabIndex = 1;
			this.tabPageCollection.Text = "Colección";
			this.tabPageCollection.UseVisualStyleBackColor = true;
			// 
			// gbColeccion
			// 
			this.gbColeccion.Controls.Add(this.lblTipoColRef);
			this.gbColeccion.Controls.Add(this.lblNombrePropFiltro);
			this.gbColeccion.Controls.Add(this.txtTipoColRef);
			this.gbColeccion.Controls.Add(this.txtNombrePropFiltro);
			this.gbColeccion.Controls.Add(this.lblNamespaceCol);
			this.gbColeccion.Controls.Add(this.txtNamespaceColRef);
			this.gbColeccion.Location = new System.Drawing.Point(6, 6);
			this.gbColeccion.Name = "gbColeccion";
			this.gbColeccion.Size = new System.Drawing.Size(659, 97);
			this.gbColeccion.TabIndex = 6;
			this.gbColeccion.TabStop = false;
			// 
			// lblTipoColRef
			// 
			this.lblTipoColRef.AutoSize = true;
			this.lblTipoColRef.Location = new System.Drawing.Point(15, 17);
			this.lblTipoColRef.Name = "lblTipoColRef";
			this.lblTipoColRef.Size = new System.Drawing.Size(177, 13);
			this.lblTipoColRef.TabIndex = 0;
			this.lblTipoColRef.Text = "Tipo datos de cada elemento:";
			// 
			// lblNombrePropFiltro
			// 
			this.lblNombrePropFiltro.AutoSize = true;
			this.lblNombrePropFiltro.Location = new System.Drawing.Point(15, 69);
			this.lblNombrePropFiltro.Name = "lblNombrePropFiltro";
			this.lblNombrePropFiltro.Size = new System.Drawing.Size(148, 13);
			this.lblNombrePropFiltro.TabIndex = 4;
			this.lblNombrePropFiltro.Text = "Nombre propiedad filtro:";
			// 
			// txtTipoColRef
			// 
			this.txtTipoColRef.Location = new System.Drawing.Point(198, 14);
			this.txtTipoColRef.MaxLength = 100;
			this.txtTipoColRef.Name = "txtTipoColRef";
			this.txtTipoColRef.Size = new System.Drawing.Size(455, 21);
			this.txtTipoColRef.TabIndex = 1;
			this.txtTipoColRef.Tag = "tipo datos de cada elemento";
			// 
			// txtNombrePropFiltro
			// 
			this.txtNombrePropFiltro.Enabled = false;
			this.txtNombrePropFiltro.Location = new System.Drawing.Point(198, 66);
			this.txtNombrePropFiltro.MaxLength = 100;
			this.txtNombrePropFiltro.Name = "txtNombrePropFiltro";
			this.txtNombrePropFiltro.Size = new System.Drawing.Size(455, 21);
			this.txtNombrePropFiltro.TabIndex = 5;
			this.txtNombrePropFiltro.Tag = "nombre propiedad filtro";
			// 
			// lblNamespaceCol
			// 
			this.lblNamespaceCol.AutoSize = true;
			this.lblNamespaceCol.Location = new System.Drawing.Point(15, 43);
			this.lblNamespaceCol.Name = "lblNamespaceCol";
			this.lblNamespaceCol.Size = new System.Drawing.Size(156, 13);
			this.lblNamespaceCol.TabIndex = 2;
			this.lblNamespaceCol.Text = "Namespace tipo de datos:";
			// 
			// txtNamespaceColRef
			// 
			this.txtNamespaceColRef.Location = new System.Drawing.Point(198, 40);
			this.txtNamespaceColRef.MaxLength = 100;
			this.txtNamespaceColRef.Name = "txtNamespaceColRef";
			this.txtNamespaceColRef.Size = new System.Drawing.Size(455, 21);
			this.txtNamespaceColRef.TabIndex = 3;
			this.txtNamespaceColRef.Tag = "namespace tipo de datos";
			// 
			// tabEntityRef
			// 
			this.tabEntityRef.Controls.Add(this.gbEntityReference);
			this.tabEntityRef.Location = new System.Drawing.Point(4, 22);
			this.tabEntityRef.Name = "tabEntityRef";
			this.tabEntityRef.Padding = new System.Windows.Forms.Padding(3);
			this.tabEntityRef.Size = new System.Drawing.Size(671, 192);
			this.tabEntityRef.TabIndex = 2;
			this.tabEntityRef.Text = "Entity reference";
			this.tabEntityRef.UseVisualStyleBackColor = true;
			// 
			// gbEntityReference
			// 
			this.gbEntityReference.Controls.Add(this.lblTipoER);
			this.gbEntityReference.Controls.Add(this.txtNamespaceER);
			this.gbEntityReference.Controls.Add(this.txtTipoER);
			this.gbEntityReference.Controls.Add(this.lblNamespaceER);
			this.gbEntityReference.Location = new System.Drawing.Point(6, 6);
			this.gbEntityReference.Name = "gbEntityReference";
			this.gbEntityReference.Size = new System.Drawing.Size(659, 70);
			this.gbEntityReference.TabIndex = 4;
			this.gbEntityReference.TabStop = false;
			// 
			// lblTipoER
			// 
			this.lblTipoER.AutoSize = true;
			this.lblTipoER.Location = new System.Drawing.Point(15, 17);
			this.lblTipoER.Name = "lblTipoER";
			this.lblTipoER.Size = new System.Drawing.Size(130, 13);
			this.lblTipoER.TabIndex = 0;
			this.lblTipoER.Text = "Tipo de la referencia:";
			// 
			// txtNamespaceER
			// 
			this.txtNamespaceER.Location = new System.Drawing.Point(177, 40);
			this.txtNamespaceER.MaxLength = 100;
			this.txtNamespaceER.Name = "txtNamespaceER";
			this.txtNamespaceER.Size = new System.Drawing.Size(475, 21);
			this.txtNamespaceER.TabIndex = 3;
			this.txtNamespaceER.Tag = "namespace tipo de datos";
			// 
			// txtTipoER
			// 
			this.txtTipoER.Location = new System.Drawing.Point(177, 14);
			this.txtTipoER.MaxLength = 100;
			this.txtTipoER.Name = "txtTipoER";
			this.txtTipoER.Size = new System.Drawing.Size(475, 21);
			this.txtTipoER.TabIndex = 1;
			this.txtTipoER.Tag = "tipo de la entidad FK";
			// 
			// lblNamespaceER
			// 
			this.lblNamespaceER.AutoSize = true;
			this.lblNamespaceER.Location = new System.Drawing.Point(15, 43);
			this.lblNamespaceER.Name = "lblNamespaceER";
			this.lblNamespaceER.Size = new System.Drawing.Size(156, 13);
			this.lblNamespaceER.TabIndex = 2;
			this.lblNamespaceER.Text = "Namespace tipo de datos:";
			// 
			// tabPageEnum
			// 
			this.tabPageEnum.Controls.Add(this.gbEnum);
			this.tabPageEnum.Location = new System.Drawing.Point(4, 22);
			this.tabPageEnum.Name = "tabPageEnum";
			this.tabPageEnum.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEnum.Size = new System.Drawing.Size(671, 192);
			this.tabPageEnum.TabIndex = 3;
			this.tabPageEnum.Text = "Enum";
			this.tabPageEnum.UseVisualStyleBackColor = true;
			// 
			// gbEnum
			// 
			this.gbEnum.Controls.Add(this.label1);
			this.gbEnum.Controls.Add(this.grillaEnum);
			this.gbEnum.Controls.Add(this.txtNombreEnum);
			this.gbEnum.Location = new System.Drawing.Point(6, 6);
			this.gbEnum.Name = "gbEnum";
			this.gbEnum.Size = new System.Drawing.Size(659, 179);
			this.gbEnum.TabIndex = 5;
			this.gbEnum.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Nombre:";
			// 
			// grillaEnum
			// 
			this.grillaEnum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grillaEnum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColId,
			this.ColIdentificador,
			this.ColValor});
			this.grillaEnum.Location = new System.Drawing.Point(6, 59);
			this.grillaEnum.Name = "grillaEnum";
			this.grillaEnum.Size = new System.Drawing.Size(647, 114);
			this.grillaEnum.TabIndex = 4;
			// 
			// ColId
			// 
			this.ColId.HeaderText = "Id";
			this.ColId.Name = "ColId";
			this.ColId.Visible = false;
			// 
			// ColIdentificador
			// 
			this.ColIdentificador.HeaderText = "Identificador";
			this.ColIdentificador.Name = "ColIdentificador";
			this.ColIdentificador.Width = 390;
			// 
			// ColValor
			// 
			this.ColValor.HeaderText = "Valor";
			this.ColValor.Name = "ColValor";
			// 
			// txtNombreEnum
			// 
			this.txtNombreEnum.Location = new System.Drawing.Point(83, 14);
			this.txtNombreEnum.MaxLength = 100;
			this.txtNombreEnum.Name = "txtNombreEnum";
			this.txtNombreEnum.Size = new System.Drawing.Size(570, 21);
			this.txtNombreEnum.TabIndex = 3;
			this.txtNombreEnum.Tag = "tipo de la entidad FK";
			// 
			// rbFK
			// 
			this.rbFK.AutoSize = true;
			this.rbFK.Checked = true;
			this.rbFK.Location = new System.Drawing.Point(21, 19);
			this.rbFK.Name = "rbFK";
			this.rbFK.Size = new System.Drawing.Size(38, 17);
			this.rbFK.TabIndex = 0;
			this.rbFK.TabStop = true;
			this.rbFK.Text = "FK";
			this.rbFK.UseVisualStyleBackColor = true;
			this.rbFK.CheckedChanged += new System.EventHandler(this.rbFK_CheckedChanged);
			// 
			// rbCol
			// 
			this.rbCol.AutoSize = true;
			this.rbCol.Location = new System.Drawing.Point(84, 19);
			this.rbCol.Name = "rbCol";
			this.rbCol.Size = new System.Drawing.Size(72, 17);
			this.rbCol.TabIndex = 1;
			this.rbCol.Text = "Colección";
			this.rbCol.UseVisualStyleBackColor = true;
			this.rbCol.CheckedChanged += new System.EventHandler(this.rbCol_CheckedChanged);
			// 
			// gbxTipo
			// 
			this.gbxTipo.BackColor = System.Drawing.SystemColors.Control;
			this.gbxTipo.Controls.Add(this.rbEnum);
			this.gbxTipo.Controls.Add(this.rbEntityRef);
			this.gbxTipo.Controls.Add(this.rbCol);
			this.gbxTipo.Controls.Add(this.rbFK);
			this.gbxTipo.Location = new System.Drawing.Point(12, 151);
			this.gbxTipo.Name = "gbxTipo";
			this.gbxTipo.Size = new System.Drawing.Size(674, 42);
			this.gbxTipo.TabIndex = 0;
			this.gbxTipo.TabStop = false;
			this.gbxTipo.Text = "Tipo";
			// 
			// rbEnum
			// 
			this.rbEnum.AutoSize = true;
			this.rbEnum.Location = new System.Drawing.Point(315, 19);
			this.rbEnum.Name = "rbEnum";
			this.rbEnum.Size = new System.Drawing.Size(52, 17);
			this.rbEnum.TabIndex = 3;
			this.rbEnum.Text = "Enum";
			this.rbEnum.UseVisualStyleBackColor = true;
			this.rbEnum.CheckedChanged += new System.EventHandler(this.rbEnum_CheckedChanged);
			// 
			// rbEntityRef
			// 
			this.rbEntityRef.AutoSize = true;
			this.rbEntityRef.Location = new System.Drawing.Point(187, 19);
			this.rbEntityRef.Name = "rbEntityRef";
			this.rbEntityRef.Size = new System.Drawing.Size(104, 17);
			this.rbEntityRef.TabIndex = 2;
			this.rbEntityRef.Text = "Entity Reference";
			this.rbEntityRef.UseVisualStyleBackColor = true;
			this.rbEntityRef.CheckedChanged += new System.EventHandler(this.rbEntityRef_CheckedChanged);
			// 
			// rmeMenu
			// 
			this.rmeMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.rmeMenu.Location = new System.Drawing.Point(0, 0);
			this.rmeMenu.Minimized = false;
			this.rmeMenu.Name = "rmeMenu";
			this.rmeMenu.OrbDropDown.BorderRoundness = 8;
			this.rmeMenu.OrbDropDown.Location = new System.Drawing.Point(0, 0);
			this.rmeMenu.OrbDropDown.Name = "";
			this.rmeMenu.OrbDropDown.Size = new System.Drawing.Size(527, 447);
			this.rmeMenu.OrbDropDown.TabIndex = 0;
			this.rmeMenu.OrbImage = null;
			this.rmeMenu.QuickAcessToolbar.AltKey = null;
			this.rmeMenu.QuickAcessToolbar.Image = null;
			this.rmeMenu.QuickAcessToolbar.Tag = null;
			this.rmeMenu.QuickAcessToolbar.Text = null;
			this.rmeMenu.QuickAcessToolbar.ToolTip = null;
			this.rmeMenu.QuickAcessToolbar.ToolTipImage = null;
			this.rmeMenu.QuickAcessToolbar.ToolTipTitle = null;
			this.rmeMenu.Size = new System.Drawing.Size(702, 138);
			this.rmeMenu.TabIndex = 1;
			this.rmeMenu.TabSpacing = 6;
			this.rmeMenu.Text = "ribbonMenuExt1";
			// 
			// FormExtraInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(702, 437);
			this.Controls.Add(this.rmeMenu);
			this.Controls.Add(this.gbxTipo);
			this.Controls.Add(this.tabPageCol);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormExtraInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Informacion Adicional";
			this.Load += new System.EventHandler(this.FormExtraInfo_Load);
			this.tabPageCol.ResumeLayout(false);
			this.tabPageFK.ResumeLayout(false);
			this.gbFK.ResumeLayout(false);
			this.gbFK.PerformLayout();
			this.tabPageCollection.ResumeLayout(false);
			this.gbColeccion.ResumeLayout(false);
			this.gbColeccion.PerformLayout();
			this.tabEntityRef.ResumeLayout(false);
			this.gbEntityReference.ResumeLayout(false);
			this.gbEntityReference.PerformLayout();
			this.tabPageEnum.ResumeLayout(false);
			this.gbEnum.ResumeLayout(false);
			this.gbEnum.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grillaEnum)).EndInit();
			this.gbxTipo.ResumeLayout(false);
			this.gbxTipo.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
