using System;
using System.Collections.Generic;
using DALRITRO.eWedding.BusinessLogic.Handlers;
using DALRITRO.eWedding.BusinessLogic.Mail;
using DALRITRO.eWedding.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.Persistencia.Connection;
using Xunit;

namespace Evvizo.Tests
{
    /// <summary>
    /// 018's handlers and views on the ewedding database, and its mail through a local SMTP server.
    /// </summary>
    [Collection("database")]
    public class EWeddingTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test selects the ewedding connection
        /// itself. The shared "database" collection keeps it from running at the same time as the
        /// classes that select summit.
        /// </summary>
        public EWeddingTests()
        {
            Conn.Create("ewedding");
        }

        /// <summary>
        /// The two users are persisted before the wedding that points at them. Guests are saved
        /// only through the wedding's list, by its single Persist.
        /// </summary>
        private static BodaView NewBoda(params string[] invitados)
        {
            UsuarioView novia = new UsuarioView { Nombre = "Ana" }, novio = new UsuarioView { Nombre = "Luis" };
            AbstractHandler.Persist(novia);
            AbstractHandler.Persist(novio);
            BodaView boda = new BodaView { Usuario1 = novia, Usuario2 = novio, Fecha = new DateTime(2027, 3, 20) };
            foreach (string invitado in invitados)
                boda.Invitados.Add(new InvitadoView { Nombre = invitado, Boda = boda });
            AbstractHandler.Persist(boda);
            return boda;
        }

        /// <summary>
        /// Sorted, so comparisons don't depend on the order in which the handler returns rows.
        /// </summary>
        private static List<string> Nombres(List<InvitadoView> invitados)
        {
            List<string> nombres = invitados.ConvertAll(i => i.Nombre);
            nombres.Sort();
            return nombres;
        }

        [Fact]
        public void APlainHandlerFindsByIdByFilterAndAll()
        {
            // Rows stay in the database between runs, so the province gets a unique name.
            ProvinciaView provincia = new ProvinciaView { Nombre = PersistenceTests.Unique("Provincia") };
            AbstractHandler.Persist(provincia);
            LocalidadView localidad = new LocalidadView { Nombre = "Unquillo", Provincia = provincia };
            AbstractHandler.Persist(localidad);

            Assert.Equal(provincia.Nombre, LocalidadHandler.FindById(localidad.Id).Provincia.Nombre);
            // The province is new, so only this locality can carry its id.
            Assert.Equal(localidad.Id, Assert.Single(LocalidadHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Provincia", provincia.Id) })).Id);
            Assert.Contains(LocalidadHandler.FindAll(), l => l.Id == localidad.Id);
        }

        [Fact]
        public void TheHandlersWithMappersOfTheirOwnFindByAndAll()
        {
            BodaView boda = NewBoda();
            FotoBodaView foto = new FotoBodaView { Nombre = "Torta", Imagen = new byte[] { 1, 2, 3 }, Boda = boda };
            AbstractHandler.Persist(foto);
            ProdSerView servicio = new ProdSerView { Denominacion = "Ramo", Precio = 10m };
            AbstractHandler.Persist(servicio);
            ProdSerLocView local = new ProdSerLocView { ProdSer = servicio };
            AbstractHandler.Persist(local);

            // Single holds because the wedding was just created and has only this photo.
            FotoBodaView leida = Assert.Single(FotoBodaHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("Boda", boda.Id) }));
            Assert.Equal(new byte[] { 1, 2, 3 }, leida.Imagen);
            Assert.Contains(FotoBodaHandler.FindAll(), f => f.Id == foto.Id);
            Assert.Equal(local.Id, Assert.Single(ProdSerLocHandler.FindBy(new List<ViewFilter> { new ViewCommonFilter("ProdSer", servicio.Id) })).Id);
            Assert.Contains(ProdSerLocHandler.FindAll(), l => l.Id == local.Id);
        }

        [Fact]
        public void AWeddingSyncsItsGuestsWhenOneIsAddedAndOneRemoved()
        {
            BodaView boda = NewBoda("Marta", "Julio");
            Assert.Equal(new List<string> { "Julio", "Marta" }, Nombres(BodaHandler.FindById(boda.Id).Invitados));

            // A fresh read is edited, so the single Persist has to delete Julio's row and insert
            // Rosa's.
            BodaView leida = BodaHandler.FindById(boda.Id);
            leida.Invitados.RemoveAll(i => i.Nombre == "Julio");
            leida.Invitados.Add(new InvitadoView { Nombre = "Rosa", Boda = leida });
            AbstractHandler.Persist(leida);

            Assert.Equal(new List<string> { "Marta", "Rosa" }, Nombres(BodaHandler.FindById(boda.Id).Invitados));
        }

        [Fact]
        public void AWeddingBuildsWithItsRelatedViews()
        {
            // The true argument builds the related views, so both users come with their province
            // and wedding set.
            BodaView boda = new BodaView(true);
            Assert.NotNull(boda.Usuario1.Provincia);
            Assert.NotNull(boda.Usuario2.Boda);
        }

        [Fact]
        public void TheMailReachesTheSmtpServerOfTheSettings()
        {
            // Without the local server listening, the send fails. The mail is therefore sent to
            // the server of the settings, not dropped.
            Assert.Throws<System.Net.Mail.SmtpException>(() => EMail.MandarMail("marta@invitados.example", "Boda de Ana y Luis", "Te esperamos."));
            string recibido = LocalSmtp.Receive(() => EMail.MandarMail("marta@invitados.example", "Boda de Ana y Luis", "Te esperamos."));
            Assert.Contains("Subject: Boda de Ana y Luis", recibido);
            Assert.Contains("To: marta@invitados.example", recibido);
        }
    }
}
