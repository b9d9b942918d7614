namespace Evvizo.Framework.CustomControls
{
	using System;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Collections;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.ComponentModel;
	using System.Windows.Forms;

	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:RollOverButton runat=server></{0}:RollOverButton>")
	]
	public class RollOverButton : System.Web.UI.WebControls.Button
	{
		private const string STR_JS_TEXT = @"<script language=""javascript"">
		<!--
		function rollOver(obj)
		{
			//Swapeo las imagenes de los controles IMG
			//----------------------------------------------------

			//Esta variable contiene los indices de los objetos IMG dentro de 
			//la coleccion de nodos hijos del objeto que vino como parametro
			var arrIndicesImagenes = new Array(0, 2);
			var objTemp, objImageActual;
			//Recorro los indices de las imagenes, y les cambio la imagen
			for(var contador = 0; contador < arrIndicesImagenes.length; contador++)
			{
				objImageActual = obj.childNodes[arrIndicesImagenes[contador]];
				objTemp = objImageActual.src;
				objImageActual.src = objImageActual.lowsrc;
				objImageActual.lowsrc = objTemp;
			}

			//----------------------------------------------------

			//Swapeo el contenido de los spans
			//----------------------------------------------------
			objTemp = obj.childNodes[1].style.background;
			obj.childNodes[1].style.background = obj.childNodes[3].style.background;
			obj.childNodes[3].style.background = objTemp;
			//----------------------------------------------------

		}
		
		//-->
		</script>";
		
		private const string STR_REG_METODOS = @"<script language=""javascript"">
		<!--
		if(window.objFormController) {
			
			//Atacho al evento en OnRequestComplete el metodo que se encarga de reasignar el valor 
			//del evento onclick al boton que disparo el evento
			window.objFormController.RegisterEventHandlerBefore('onRequestComplete',habilitarBoton);
			window.objFormController.RegisterEventHandlerBefore('onBeginRequest',setearBanderaEventoTrue);
			window.objFormController.RegisterEventHandlerBefore('onRequestError',habilitarBoton);
		}

		//Esta variable contiene el objeto que disparo el evento OnClick
		var __objBotonPost = null, bolPosteo = false;
		
		function habilitarBoton(objThis) {
	
			//Me fijo si la pagina ya se cargo y si un boton fue el que disparo el posteo	
			if(this.document.readyState == 'complete' && __objBotonPost != null) {
				//Vuelvo a habilitar el boton
				__objBotonPost.deshabilitar = undefined;
				//Limpio las variables
				__objBotonPost = null;

				bolPosteo = false;
			}
		}
		
		function setearBanderaEventoTrue(objThis){
			bolPosteo = true;
		}
		function setearBanderaEventoFalse(objThis){
			bolPosteo = false;
		}

		function __rob_cambiarEstadoControl(objBoton, bolHabilitado) {
			
			objBoton.disabled = !bolHabilitado;
			var objSpan = objBoton.rows[0].cells[0].childNodes[0];
			
			if(bolHabilitado) {
				if(objSpan.onclick == null) 
					objSpan.onclick = objSpan.getAttribute('onclick_temp', 0);
			} else {
				objSpan.setAttribute('onclick_temp', objSpan.onclick);
				objSpan.onclick = null;
			}
		}

		-->
		</script>";
		#region Atributos

		private string _LeftImgSrc = "";
		private string _LeftImgOverSrc = "";
		private string _CenterImgSrc = "";
		private string _CenterImgOverSrc = "";
		private string _RightImgSrc = "";
		private string _RightImgOverSrc = "";
		private int _countHandler = 0;
		#endregion

		#region Propiedades

		[
		Category("Design"),
		Description("Sets the left normal image")
		]
		public string LeftImgSrc {
			get{return _LeftImgSrc;}
			set{_LeftImgSrc = value;}
		}

		[
		Category("Design"),
		Description("Sets the left OVER image")
		]
		public string LeftImgOverSrc {
			get{return _LeftImgOverSrc;}
			set{_LeftImgOverSrc = value;}
		}
		[
		Category("Design"),
		Description("Sets the central normal image")
		]
		public string CenterImgSrc {
			get{return _CenterImgSrc;}
			set{_CenterImgSrc = value;}
		}

		[
		Category("Design"),
		Description("Sets the central over image")
		]
		public string CenterImgOverSrc {
			get{return _CenterImgOverSrc;}
			set{_CenterImgOverSrc = value;}
		}

		[
		Category("Design"),
		Description("Sets the right normal image")
		]
		public string RightImgSrc {
			get{return _RightImgSrc;}
			set{_RightImgSrc = value;}
		}

		[
		Category("Design"),
		Description("Sets the right over image")
		]
		public string RightImgOverSrc {
			get{return _RightImgOverSrc;}
			set{_RightImgOverSrc = value;}
		}

		[
		Category("Behavior"),
		Description("Sets the client click JavaScript code")
		]
		public override string OnClientClick {
			get {
				// A missing value is stored as an empty string so later reads and concatenation
				// never meet null.
				object v = this.ViewState["OnClientClick"];
				if (v == null) {
					v = String.Empty;
					this.ViewState["OnClientClick"] = v;
				}
				return (string)v;
			}
			// Null is kept as an empty string for the same reason.
			set{this.ViewState["OnClientClick"] = (value == null) ? String.Empty : value;}
		}

		[
		Category("Behavior"),
		Description("Set o retrieves if the RollOver efect is enable or not")
		]
		public bool EnableRollOverEfect {
			get {
				// Rollover is off unless set; the default is saved to ViewState on first read.
				object v = this.ViewState["EnableRollOverEfect"];
				if (v == null) {
					v = false;
					this.ViewState["EnableRollOverEfect"] = v;
				}
				return (bool)v;
			}
			set{this.ViewState["EnableRollOverEfect"] = value;}
		}

		#endregion

		#region Eventos

		/// <summary>
		/// Counts attached handlers so Render can tell whether a click must post the page back.
		/// </summary>
		public new event EventHandler Click
		{
			add{
				base.Click += value;
				this._countHandler ++;
			}
			remove{
				base.Click -= value;
				this._countHandler --;
			}
		}

		#endregion

		/// <summary>
		/// Client scripts are added only on the first load of the page (or when there is no page),
		/// never on a postback.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			
			bool posteoPagina = this.Page != null;
			bool bolPostBack = posteoPagina && this.Page.IsPostBack;
			
			bool bolRegistrado = this.Page.ClientScript.IsStartupScriptRegistered("rollOver");
			// The rollOver block goes in only when EnableRollOverEfect is true and the page is not
			// posting back.
			bool bolRegistr = !(this.EnableRollOverEfect && (!posteoPagina || (posteoPagina && !bolPostBack))) ? true : bolRegistrado;
			if(!bolRegistr) {
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),  "rollOver", STR_JS_TEXT);				
			}
			
			bolRegistrado = this.Page.ClientScript.IsStartupScriptRegistered("AttachEventosRollOverButton");
			bolRegistr = !(!posteoPagina || (posteoPagina && !bolPostBack)) ? true : bolRegistrado;
			if(!bolRegistr) {
				this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(),  "AttachEventosRollOverButton", STR_REG_METODOS);
			}
		}


		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// The client script runs first, before the postback call that may be appended.
			string js = OnClientClick;
			if(_countHandler > 0)
				js += "bolPosteo=false;" + Page.ClientScript.GetPostBackEventReference(this, "") + ";this.deshabilitar=true";

			writer.WriteBeginTag("TABLE");
			writer.WriteAttribute("id", this.ClientID);
			writer.WriteAttribute("cellpadding", "0");
			writer.WriteAttribute("cellspacing", "0");
			writer.WriteAttribute("border", "0");
			writer.WriteAttribute("tabIndex", this.TabIndex.ToString());
			// The table takes the tab stop and passes focus on to the nested element that holds
			// the click script.
			writer.WriteAttribute("onfocus", "javascript:this.childNodes[0].childNodes[0].childNodes[0].childNodes[0].focus();");
			// A disabled button is only drawn faded. No onclick or onmouseover is written below,
			// so it cannot post.
			if ( ! this.Enabled )
			{
				//me parece mejor una transparencia en el contenedor
				writer.WriteAttribute("style", "{FILTER: alpha(opacity=40);}");
			}
			writer.Write(HtmlTextWriter.TagRightChar);

			writer.WriteBeginTag("TR");
			writer.Write(HtmlTextWriter.TagRightChar);
				writer.WriteBeginTag("TD");
				writer.WriteAttribute("nowrap", "");
				writer.Write(HtmlTextWriter.TagRightChar);
 						writer.WriteBeginTag("SPAN");
						if ( this.Enabled )
						{
							// Any onclick set through Attributes runs before the button's own
							// script. A leading "javascript:" (11 characters) is stripped because
							// the code is placed inside the try block.
							js = this.Attributes["onclick"] + js;
							if(js.IndexOf("javascript:") == 0)
								js = js.Remove(0, 11);

							// A click is ignored while deshabilitar is set or document.isPosting
							// is true. __objBotonPost records this span so habilitarBoton can
							// clear its flag when the request completes or fails. The finally
							// block clears the flag again unless bolPosteo was set by
							// onBeginRequest, so a click that starts no request leaves the button
							// clickable.
							writer.WriteAttribute("onclick", "try{if(this.deshabilitar || document.isPosting) return;__objBotonPost = this;" + js + ";}catch(e){}finally{if(!bolPosteo)this.deshabilitar = false;}");
							writer.WriteAttribute("onmouseover", "if (this.deshabilitar || document.isPosting) {this.style.cursor='wait';} else {this.style.cursor='hand';}");
						}

						// Every entry in Attributes is written onto the span, including onclick,
						// after the style attributes.
						this.ControlStyle.AddAttributesToRender(writer);
						ArrayList arrAtributes = new ArrayList(this.Attributes.Keys);
						for(int i=0; i<arrAtributes.Count; i++) {
							string key = arrAtributes[i].ToString();
							writer.WriteAttribute(key, this.Attributes[key]);
						}
						writer.WriteAttribute("class", this.CssClass);
						writer.WriteAttribute("width",this.Width.ToString());
						writer.WriteAttribute("height",this.Height.ToString());
						writer.WriteAttribute("tooltip",this.ToolTip.ToString());
						
						// With no over image set, the normal one is reused, so the hover swap
						// leaves that piece unchanged instead of loading an empty source.
						if(LeftImgOverSrc == "")
							LeftImgOverSrc = LeftImgSrc;
						if(RightImgOverSrc == "")
							RightImgOverSrc = RightImgSrc;
						if(CenterImgOverSrc == "")
							CenterImgOverSrc = CenterImgSrc;
						writer.Write(HtmlTextWriter.TagRightChar);

						StringBuilder sbControl = new StringBuilder();
						// Keep this child order: the rollOver script swaps src/lowsrc on nodes 0
						// and 2 (the images) and the backgrounds of nodes 1 and 3 (the spans). The
						// last span holds the over background only so it can be swapped in.
						sbControl.AppendFormat("<img src=\"{0}\" lowsrc=\"{1}\" >", _LeftImgSrc, _LeftImgOverSrc);
						sbControl.AppendFormat("<span style=\"PADDING-BOTTOM: 4px; vertical-align:top;BACKGROUND: url({0});background-repeat:repeat-x;\" height=\"100%\">", _CenterImgSrc);
						sbControl.Append(Text);
						sbControl.Append("</span>");
						sbControl.AppendFormat("<img src=\"{0}\" lowsrc=\"{1}\" >", _RightImgSrc, _RightImgOverSrc);
						sbControl.AppendFormat("<span style=\"PADDING-BOTTOM: 4px; vertical-align:top;BACKGROUND: url({0})\" height=\"100%\"></span>", _CenterImgOverSrc);
						writer.Write(sbControl.ToString());

						writer.WriteEndTag("SPAN");
				writer.WriteEndTag("TD");
			writer.WriteEndTag("TR");
		writer.WriteEndTag("TABLE");

		}

	}
}
