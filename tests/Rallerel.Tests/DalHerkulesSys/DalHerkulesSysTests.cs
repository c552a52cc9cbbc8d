using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using Rallerel.Herkules.Dal;
using Rallerel.Herkules.Dal.HerkulesSys;
using Rallerel.Tests.SqlServer;
using Xunit;

namespace Rallerel.Tests.Dal
{
    /// <summary>
    /// Starts the SQL Server stand-in, creates HerkulesSys with the schema script shipped beside the
    /// data layer and connects DalHerkulesSys with its shipped dll.config, the stand-in's server and login set.
    /// </summary>
    public sealed class HerkulesSysDatenbank : IDisposable
    {
        public readonly SqlServerFixture Server = new SqlServerFixture();

        public HerkulesSysDatenbank()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(DalHerkulesSys).Assembly.CodeBase).LocalPath);
            Ausfuehren("master", "CREATE DATABASE HerkulesSys");
            Ausfuehren("HerkulesSys", File.ReadAllText(Path.Combine(dir, "HerkulesSys.sql")));

            var dal = new DalHerkulesSys();
            var xml = new XmlDocument();
            xml.Load(Path.Combine(dir, "Rallerel.Herkules.Dal.HerkulesSys.dll.config"));
            foreach (XmlNode node in xml.GetElementsByTagName("Configuration")[0].ChildNodes)
                dal.ConnectionParameters.Add(node.Name, node.InnerText);
            dal.ConnectionParameters.Add("ServerName", Server.Server);
            dal.ConnectionParameters.Add("Password", SqlServerFixture.Password);
        }

        private void Ausfuehren(string datenbank, string sql)
        {
            using (var con = new SqlConnection(Server.ConnectionString(datenbank)))
            using (var cmd = new SqlCommand(sql, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose() => Server.Dispose();
    }

    public class DalHerkulesSysTests : IClassFixture<HerkulesSysDatenbank>
    {
        private readonly Guid programm = Guid.NewGuid(), filiale = Guid.NewGuid(), computer = Guid.NewGuid(),
                              terminal = Guid.NewGuid(), benutzer = Guid.NewGuid();

        public DalHerkulesSysTests(HerkulesSysDatenbank db)
        {
            Assert.True(DalHerkulesSys.UseHerkulesSys);
            Assert.True(DalHerkulesSys.WriteProgramm(programm, "Kasse"));
            Assert.True(DalHerkulesSys.WriteFiliale(filiale, "Filiale Nord"));
            Assert.True(DalHerkulesSys.WriteComputer(computer, "KASSE01", "firma.local"));
            Assert.True(DalHerkulesSys.WriteTerminal(terminal, "Terminal 1", "vorne", filiale));
            Assert.True(DalHerkulesSys.WriteBenutzer(benutzer, "Erika Muster", "EMuster" + benutzer.ToString("N"), "geheim", "erika@example.org", Guid.Empty));
        }

        private static HerkulesSys Kontext => DalHerkulesSys.Instance.DataAccessLayer;

        [Fact]
        public void ProgrammUndModul_WerdenGeschriebenUndVerknuepft()
        {
            Guid modul = Guid.NewGuid();
            Assert.True(DalHerkulesSys.WriteProgramm(programm, "Kasse 2"));
            Assert.True(DalHerkulesSys.WriteModul(modul, "Artikel"));
            Assert.True(DalHerkulesSys.AddModulToProgramm(modul, programm));
            Assert.True(DalHerkulesSys.AddModulToProgramm(modul, programm));

            Assert.Equal("Kasse 2", DalHerkulesSys.GetProgramme().Single(p => p.ProgrammId == programm).Bezeichnung);
            Assert.Equal("Artikel", Kontext.Module.Single(m => m.ModulId == modul).Bezeichnung);
            Assert.Equal(1, Kontext.ProgrammModule.Count(pm => pm.ProgrammId == programm && pm.ModulId == modul));
        }

        [Fact]
        public void Option_WertJeOptionsArt_SonstStandardwert()
        {
            Guid kategorie = Guid.NewGuid(), unterKategorie = Guid.NewGuid(), option = Guid.NewGuid(), fremd = Guid.NewGuid();
            Assert.True(DalHerkulesSys.WriteOptionsKategorie(kategorie, "Allgemein"));
            Assert.True(DalHerkulesSys.WriteOptionsKategorie(unterKategorie, "Drucker", kategorie));
            Assert.Equal(kategorie, DalHerkulesSys.GetOptionsKategorien().Single(k => k.KategorienId == unterKategorie).ElternKategorieId);
            Assert.True(DalHerkulesSys.WriteOption(option, "Bondrucker", "LPT1", typeof(string), unterKategorie));
            Assert.Equal("System.String", DalHerkulesSys.GetOptionenByKategorieId(unterKategorie).Single().DataTypeName);

            // The kernel stores (int)SharedInterfaces OptionType: Global 0, Computer 1, Terminal 2, User 3.
            Assert.True(DalHerkulesSys.SetDefaultOptionsArt(option, 1));
            Assert.True(DalHerkulesSys.SetOptionValue(option, programm, computer, benutzer, filiale, terminal, "COM2"));
            Assert.True(DalHerkulesSys.SetOptionValue(option, programm, computer, benutzer, filiale, terminal, "COM3"));
            Assert.Equal("COM3", Kontext.ComputerOptionen.Single(o => o.OptionenId == option).Wert);

            foreach (OptionType art in new[] { OptionType.Computer, OptionType.Filiale, OptionType.Terminal, OptionType.Benutzer })
            {
                Assert.True(DalHerkulesSys.SetOptionsArt(option, (int)art));
                Assert.True(DalHerkulesSys.SetOptionValue(option, programm, computer, benutzer, filiale, terminal, "Wert " + art));
                Assert.Equal("Wert " + art, DalHerkulesSys.GetOptionValue(option, programm, computer, benutzer, filiale, terminal));
                Assert.Equal("LPT1", DalHerkulesSys.GetOptionValue(option, programm, fremd, fremd, fremd, fremd));
                Assert.True(DalHerkulesSys.DropOptionValue(option, programm, computer, benutzer, filiale, terminal));
                Assert.Equal("LPT1", DalHerkulesSys.GetOptionValue(option, programm, computer, benutzer, filiale, terminal));
            }
            Assert.Equal("", DalHerkulesSys.GetOptionValue(fremd, programm, computer, benutzer, filiale, terminal));
        }

        [Fact]
        public void Recht_ErlaubtOderVerweigertJeEbene()
        {
            Guid kategorie = Guid.NewGuid(), unterKategorie = Guid.NewGuid(), recht = Guid.NewGuid(), gruppe = Guid.NewGuid();
            Assert.True(DalHerkulesSys.WriteRechteKategorie(kategorie, "Kasse"));
            Assert.True(DalHerkulesSys.WriteRechteKategorie(unterKategorie, "Storno", kategorie));
            Assert.Equal(kategorie, DalHerkulesSys.GetRechteKategorien().Single(k => k.KategorienId == unterKategorie).ElternKategorienId);
            Assert.True(DalHerkulesSys.WriteRecht(recht, "Storno", "darf stornieren", unterKategorie));
            Assert.Equal(unterKategorie, DalHerkulesSys.GetRechte().Single(r => r.RechteId == recht).KategorienId);
            Kontext.ExecuteCommand("INSERT INTO Benutzergruppen (BenutzergruppenId) VALUES ({0})", gruppe);
            Assert.Contains(DalHerkulesSys.GetBenutzerGruppen(), g => g.BenutzergruppenId == gruppe);

            Assert.True(DalHerkulesSys.WriteFilialRecht(recht, programm, filiale, true, false));
            Assert.True(DalHerkulesSys.WriteFilialRecht(recht, programm, filiale, false, true));
            Assert.True(DalHerkulesSys.WriteComputerRecht(recht, programm, computer, true, false));
            Assert.True(DalHerkulesSys.WriteTerminalRecht(recht, programm, terminal, false, true));
            Assert.True(DalHerkulesSys.WriteBenutzerGruppenRecht(recht, programm, gruppe, true, false));
            Assert.True(DalHerkulesSys.WriteBenutzerRecht(recht, programm, benutzer, false, true));

            var filialRecht = DalHerkulesSys.GetFilialRecht(recht, programm, filiale);
            Assert.False(filialRecht.IstErlaubt);
            Assert.True(filialRecht.IstVerweigert);
            Assert.True(DalHerkulesSys.GetComputerRecht(recht, programm, computer).IstErlaubt);
            Assert.True(DalHerkulesSys.GetTerminalRecht(recht, programm, terminal).IstVerweigert);
            Assert.True(DalHerkulesSys.GetBenutzergruppenRecht(recht, programm, gruppe).IstErlaubt);
            Assert.True(DalHerkulesSys.GetBenutzerRecht(recht, programm, benutzer).IstVerweigert);
            Assert.Null(DalHerkulesSys.GetComputerRecht(recht, programm, Guid.NewGuid()));

            Assert.True(DalHerkulesSys.DropFilialRecht(recht, programm, filiale));
            Assert.Null(DalHerkulesSys.GetFilialRecht(recht, programm, filiale));
        }

        [Fact]
        public void FilialeComputerUndTerminal_WerdenGefunden()
        {
            Assert.Equal("Filiale Nord", DalHerkulesSys.GetFilialen().Single(f => f.FilialenId == filiale).Bezeichnung);
            Assert.Equal(filiale, DalHerkulesSys.GetTerminals().Single(t => t.TerminalId == terminal).FilialenId);

            Assert.True(DalHerkulesSys.WriteComputer(computer, "KASSE01", "filiale.local"));
            Assert.Contains(DalHerkulesSys.FindComputer("kasse01"), c => c.ComputerId == computer);
            Assert.Contains(DalHerkulesSys.FindComputer("KASSE01", "filiale.local"), c => c.ComputerId == computer);
            Assert.DoesNotContain(DalHerkulesSys.FindComputer("KASSE01", "firma.local"), c => c.ComputerId == computer);
            Assert.Equal("filiale.local", DalHerkulesSys.GetComputerById(computer).Domainname);

            Assert.True(DalHerkulesSys.DeleteComputerById(computer));
            Assert.Null(DalHerkulesSys.GetComputerById(computer));
        }

        [Fact]
        public void Benutzer_MitLoginUndPasswortGefunden_FalschesPasswortAbgewiesen()
        {
            string login = "EMuster" + benutzer.ToString("N");
            Assert.Equal(benutzer, DalHerkulesSys.GetBenutzer(login.ToLower(), "geheim").BenutzerId);
            Assert.Null(DalHerkulesSys.GetBenutzer(login, "Geheim"));
            Assert.NotEqual("geheim", DalHerkulesSys.GetBenutzer(benutzer).Password);

            Assert.True(DalHerkulesSys.WriteBenutzer(benutzer, "Erika Muster", login, "neu", "erika@example.org", Guid.Empty));
            Assert.Null(DalHerkulesSys.GetBenutzer(login, "geheim"));
            Assert.Equal("erika@example.org", DalHerkulesSys.GetBenutzer(login, "neu").EMail);
        }
    }
}
