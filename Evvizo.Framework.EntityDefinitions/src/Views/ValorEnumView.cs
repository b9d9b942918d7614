using System;

namespace Evvizo.Framework.EntityDefinitions.Views
{
  /// <summary>
  /// Editable view over one stored enumeration value and the definition it belongs to.
  /// </summary>
  public class ValorEnumView : Evvizo.Framework.BusinessLogic.AbstractView
  {

    #region Member's

    //Entity asociada
    Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity _valoresEnum;
    DefinicionEnumView _definicion = null;

    #region ConstructorsAndInstance's

    //Constructor predeterminado que instancia una entidad nueva
    public ValorEnumView () { CrearVista( false ); }

    public ValorEnumView( bool createRelatedViews ) { CrearVista( createRelatedViews ); }


    private void CrearVista( bool createRelatedViews )
    {
      _valoresEnum = new Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity();
      if ( createRelatedViews )
      {
        Definicion = new Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView( true );
      }
    }


    /// <summary>
    /// A null entity leaves _valoresEnum unset, so any later property access throws.
    /// </summary>
    public ValorEnumView( Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity unaEntidad )
    {
      if ( unaEntidad != null ) _valoresEnum = unaEntidad;
    }

    #endregion

    #endregion

    #region Properties

    public Int32 Id
    {
      get { return _valoresEnum.Id; }
      set { _valoresEnum.Id = value; }
    }

    /// <summary>
    /// Int16 range, -32768 to 32767.
    /// </summary>
    public Int16 Valor
    {
      get { return _valoresEnum.Valor; }
      set { _valoresEnum.Valor = value; }
    }

    public String Nombre
    {
      get { return _valoresEnum.Nombre; }
      set { _valoresEnum.Nombre = value; }
    }

    public Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView Definicion
    {
      get
      {
        // Built once on first read and cached; a definition swapped on the entity afterwards is
        // not seen by this view.
        if ( _definicion == null ) if ( _valoresEnum.Definicion != null ) _definicion = new DefinicionEnumView( _valoresEnum.Definicion );
        return _definicion;
      }
      set
      {
        if ( value != null )
        {
          // The view passed in is not kept; a new view over its entity is made.
          _valoresEnum.Definicion = value.MapToEntity();
          _definicion = new DefinicionEnumView( _valoresEnum.Definicion );
        }
        else
        {
          _valoresEnum.Definicion = null;
          _definicion = null;
        }
      }

    }

    #endregion

    #region Methods
    //Obtengo la referencia de mi atributo
    public Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity MapToEntity()
    {
       return _valoresEnum;
    }

    public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
    {
      return MapToEntity();
    }

    #endregion
  }
}
