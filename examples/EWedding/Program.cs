using System;
using System.Collections.Generic;
using DALRITRO.eWedding.BusinessLogic.Handlers;
using DALRITRO.eWedding.BusinessLogic.Mail;
using DALRITRO.eWedding.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.Persistencia.Connection;

namespace DALRITRO.eWedding.Example
{
    /// <summary>
    /// The wedding site's part, and no more: saves rows through the views, reads them back
    /// through the handlers, syncs a wedding's guests and sends one mail.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Conn.Create("ewedding");

            // Rows are saved parents first, so each later row points to one already saved: the
            // province, then its localities, the supplier, the type, the services and the users.
            ProvinciaView provincia = new ProvinciaView { Nombre = "Córdoba" };
            AbstractHandler.Persist(provincia);
            foreach (string nombre in new[] { "Unquillo", "Villa Allende" })
                AbstractHandler.Persist(new LocalidadView { Nombre = nombre, Provincia = provincia });

            ProveedorView proveedor = new ProveedorView { Nombre = "Flores del Sol", Mail = "ventas@flores.example", Activo = true, Provincia = provincia };
            AbstractHandler.Persist(proveedor);
            TipoProdView tipo = new TipoProdView { Tipo = "Decoración", Categoria = TipoProdView.Categorias.Servicio };
            AbstractHandler.Persist(tipo);
            foreach (string denominacion in new[] { "Ramo de novia", "Centros de mesa" })
                AbstractHandler.Persist(new ProdSerView { Denominacion = denominacion, Precio = 1500m, Categoria = ProdSerView.TipoCateg.Servicio, Tipo = tipo, Proveedor = proveedor });

            UsuarioView ana = new UsuarioView { Nombre = "Ana", Apellido = "Pérez", Mail = "ana@novios.example", Tipo = UsuarioView.TipoUsuuario.Pareja, Provincia = provincia };
            UsuarioView luis = new UsuarioView { Nombre = "Luis", Apellido = "Gómez", Mail = "luis@novios.example", Tipo = UsuarioView.TipoUsuuario.Pareja, Provincia = provincia };
            AbstractHandler.Persist(ana);
            AbstractHandler.Persist(luis);
            // The guests go into the wedding's list before the wedding's one Persist, and each
            // guest also points back to the wedding.
            BodaView boda = new BodaView { Usuario1 = ana, Usuario2 = luis, Fecha = new DateTime(2027, 3, 20) };
            foreach (string invitado in new[] { "Marta", "Julio" })
                boda.Invitados.Add(new InvitadoView { Nombre = invitado, Mail = invitado.ToLower() + "@invitados.example", Boda = boda });
            AbstractHandler.Persist(boda);

            Console.WriteLine("Provincias: " + ProvinciaHandler.FindAll().Count);
            Console.Write("Localidades de " + provincia.Nombre + ":");
            // Filters on the province's Id, which is read only after the province's Persist above.
            foreach (LocalidadView localidad in LocalidadHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Provincia", provincia.Id) }))
                Console.Write(" " + localidad.Nombre + " (" + localidad.Provincia.Nombre + ")");
            Console.WriteLine();
            ProveedorView leido = ProveedorHandler.FindById(proveedor.Id);
            Console.Write("Servicios de " + leido.Nombre + ":");
            foreach (ProdSerView servicio in leido.Servicios)
                Console.Write(" " + servicio.Denominacion + " (" + servicio.Tipo.Tipo + ", " + servicio.Precio + ")");
            Console.WriteLine();

            // Read back rather than reusing boda, so the count printed below comes from what was
            // saved.
            BodaView leida = BodaHandler.FindById(boda.Id);
            // ToShortDateString follows the current culture, so the date's format changes from one
            // machine to another.
            Console.WriteLine("Boda de " + leida.Usuario1.Nombre + " y " + leida.Usuario2.Nombre + ", " + leida.Fecha.ToShortDateString() + ": " + leida.Invitados.Count + " invitados");
            // Removes the first of the two guests added. The reread list is then expected to hold
            // 2 - 1 = 1 guest, and invitados[0] below reads that guest.
            leida.Invitados.RemoveAt(0);
            AbstractHandler.Persist(leida);
            List<InvitadoView> invitados = BodaHandler.FindById(boda.Id).Invitados;
            Console.WriteLine("Tras quitar uno: " + invitados.Count + " invitado, " + invitados[0].Nombre);

            // Mails the guest left after the removal. The date in the body again follows the
            // current culture.
            EMail.MandarMail(invitados[0].Mail, "Boda de " + ana.Nombre + " y " + luis.Nombre, "Te esperamos el " + leida.Fecha.ToShortDateString() + ".");
            Console.WriteLine("Mail enviado a " + invitados[0].Mail);
        }
    }
}
