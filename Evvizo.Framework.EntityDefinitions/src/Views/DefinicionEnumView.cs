using System.Collections.Generic;
using Evvizo.Framework.EntityDefinitions.Entitys;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.EntityDefinitions.Views
{
    /// <summary>
    /// View over one enum definition; Id and Nombre read and write straight through to the wrapped
    /// entity.
    /// </summary>
    public class DefinicionEnumView : AbstractView
    {
        //este siempre deberia ser el enum correspondiente a la vista
        private DefinicionEnumEntity _definicionEnum;
        private List<ValorEnumView> _valores;

        public DefinicionEnumView()
        {
            CrearVista(false);
        }
        public DefinicionEnumView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        /// <summary>
        /// The parameterless and flag constructors always start from a new empty entity, so
        /// properties can be set before it is first stored.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _definicionEnum = new DefinicionEnumEntity();

            if (createRelatedViews)
            {
            }
        }

        /// <summary>
        /// A null entity leaves _definicionEnum unset, so any later property access throws
        /// NullReferenceException.
        /// </summary>
        public DefinicionEnumView(DefinicionEnumEntity unaEntidad)
        {
            if (unaEntidad != null) _definicionEnum = unaEntidad;
        }
        
        public int Id
        {
            get { return _definicionEnum.Id; }
            set { _definicionEnum.Id = value; }
        }
        public string Nombre
        {
            get { return _definicionEnum.Nombre; }
            set { _definicionEnum.Nombre = value; }
        }
        public List<ValorEnumView> Valores
        {
            get
            {
                // Built once from the entity's values and then cached; later changes to the
                // entity's list do not show here until the setter runs.
                if (_valores == null)
                {
                    List<ValorEnumEntity> entityCollection = _definicionEnum.Valores;

                    _valores = new List<ValorEnumView>();
                    
                    foreach (ValorEnumEntity entity in entityCollection)
                        _valores.Add(new ValorEnumView(entity));
                }
                
                return _valores;
            }
            set
            {
                // Setting also replaces the entity's list with entities mapped from the views,
                // keeping both sides in step; null clears both.
                _valores = value;
                if (value != null)
                {
                    List<ValorEnumEntity> entityCollection = new List<ValorEnumEntity>();
                    foreach(ValorEnumView view in value)
                        entityCollection.Add( view.MapToEntity() );
                        
                    _definicionEnum.Valores = entityCollection;
                }
                else
                {
                    _definicionEnum.Valores = null;
                }
            }
        }

        public DefinicionEnumEntity MapToEntity()
        {
            return this._definicionEnum;
        }

        public override Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
        
        /// <summary>
        /// Makes the entity's value list match Valores: first drops entities whose Id no view
        /// carries, then appends views never stored.
        /// </summary>
        public override void SynchronizeCollections()
        {
            
            //eliminar de la lista de entity las entidades que ya no estan en la vista
            for (int i = 0; i < _definicionEnum.Valores.Count; i++)
            {
                ValorEnumEntity entity = _definicionEnum.Valores[i];
                bool encontrado = false;
                foreach (ValorEnumView view in Valores)
                {
                    if (entity.Id == view.Id)
                    {
                        encontrado = true;
                        break;
                    }
                }
                if (!encontrado)
                {
                        // Stepping i back keeps the index on the element that slid into the
                        // removed slot; without it that element would be skipped.
                        _definicionEnum.Valores.RemoveAt(i);
                        i--;
               }
            }
            
            //agregar a la lista vista los nuevos
            for (int i = 0; i < Valores.Count; i++)
            {
                ValorEnumView view = Valores[i];
                // Id 0 marks a value never stored; stored values already sit in the entity list
                // and would otherwise be added twice.
                if (view.Id == 0 && !_definicionEnum.Valores.Contains(view.MapToEntity())) //crear este solo si nunca se guardo en la bd, aparecera con este nro.
                    _definicionEnum.Valores.Add( view.MapToEntity() );
            }
        }

    }
}
