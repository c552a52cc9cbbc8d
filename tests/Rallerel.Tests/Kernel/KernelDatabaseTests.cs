// Tests: the kernel with the HerkulesSys data layer loaded from a Dal folder, against the SQL Server stand-in.
using System;
using System.IO;
using Rallerel.Herkules.Dal.HerkulesSys;
using Rallerel.Herkules.Kernel;
using Rallerel.Herkules.Kernel.DataBase;
using Rallerel.Herkules.Kernel.Options;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Permissions;
using Rallerel.Tests.Dal;
using Rallerel.Tests.SqlServer;
using Xunit;
using K = Rallerel.Herkules.Kernel.Kernel;

namespace Rallerel.Tests.Kernel
{
    /// <summary>
    /// The kernel and the data layer keep their state in statics (one DataContext per thread), so every test of
    /// them shares one HerkulesSys database and runs in this collection.
    /// </summary>
    [CollectionDefinition("HerkulesSys")]
    public class HerkulesSysCollection : ICollectionFixture<HerkulesSysDatenbank> { }

    /// <summary>
    /// The HerkulesSys collection hands one shared HerkulesSysDatenbank to the constructor; its
    /// tests run one at a time, so no two of them use the kernel's statics at once.
    /// </summary>
    [Collection("HerkulesSys")]
    public class KernelDatabaseTests
    {
        /// <summary>
        /// It is static, so Environment writes the same program for every test and the
        /// GetFilialRecht lookups use it.
        /// </summary>
        private static readonly Guid Programm = Guid.NewGuid();
        /// <summary>
        /// It is static, so only the first constructor builds the Dal folder and loads the data
        /// layer; later ones return at once.
        /// </summary>
        private static bool _dalLoaded;

        /// <summary>
        /// The kernel loads the data layer once from a Dal folder whose config points at the collection's database.
        /// </summary>
        public KernelDatabaseTests(HerkulesSysDatenbank db)
        {
            if (_dalLoaded) return;
            string bin = Path.GetDirectoryName(typeof(KernelDatabaseTests).Assembly.Location);
            // The Dal folder sits beside the test assembly and is reused across runs: File.Copy
            // overwrites the library and WriteAllText overwrites the config.
            string dal = Path.Combine(bin, "KernelTestDal");
            Directory.CreateDirectory(dal);
            File.Copy(Path.Combine(bin, "Rallerel.Herkules.Dal.HerkulesSys.dll"), Path.Combine(dal, "Rallerel.Herkules.Dal.HerkulesSys.dll"), true);
            // The config names the collection database's server, the HerkulesSys database and
            // SqlServerFixture's login, with IntegratedSecurity and IsEncrypted set to false.
            File.WriteAllText(Path.Combine(dal, "Rallerel.Herkules.Dal.HerkulesSys.dll.config"), "<Configuration><ServerName>" + db.Server.Server
                + "</ServerName><DataBaseName>HerkulesSys</DataBaseName><IntegratedSecurity>false</IntegratedSecurity><UserName>" + SqlServerFixture.User
                + "</UserName><Password>" + SqlServerFixture.Password + "</Password><IsEncrypted>false</IsEncrypted></Configuration>");
            ((DataBaseManager)K.Instance.DataBaseManager).BasePath = dal;
            // BasePath has to point at the Dal folder before this load.
            K.Instance.LoadDataAccessLayers();
            _dalLoaded = true;
        }

        /// <summary>A branch, computer, terminal and user that exist in HerkulesSys and are the active ones.</summary>
        private static ApplicationEnvironment Environment(Guid computer, Guid terminal, Guid user)
        {
            ((Application)K.Instance.Application).ApplicationId = Programm;
            ((Application)K.Instance.Application).ApplicationName = "Test";
            // The environment object is the kernel's shared one, so every call replaces its active
            // branch, computer, terminal and user.
            var env = (ApplicationEnvironment)K.Instance.ApplicationEnvironment;
            env.ActiveBranch = new Branch { BranchId = Guid.NewGuid(), BranchName = "Filiale" };
            // The program, branch, computer, terminal and user are written to HerkulesSys before
            // they are made active, so each active id has a row in the database.
            DalHerkulesSys.WriteProgramm(Programm, "Test");
            DalHerkulesSys.WriteFiliale(env.ActiveBranch.BranchId, "Filiale");
            DalHerkulesSys.WriteComputer(computer, "PC", "");
            DalHerkulesSys.WriteTerminal(terminal, "Kasse", "", env.ActiveBranch.BranchId);
            DalHerkulesSys.WriteBenutzer(user, "Anna", "anna", "geheim", "", Guid.Empty);
            env.ActiveComputer = new Rallerel.Herkules.SharedInterfaces.Kernel.Computer(computer, "PC");
            env.ActiveTerminal = new Terminal(terminal, "Kasse");
            env.ActiveUser = new User(user, "Anna");
            return env;
        }

        private static Option Register(IOptionManager om, Guid category, OptionType type, object defaultValue)
        {
            // DataType is the default value's runtime type, e.g. Int32 for 1 and Guid for
            // Guid.Empty, so a null default throws here.
            var option = new Option(Guid.NewGuid(), defaultValue, type) { Name = type.ToString(), DataType = defaultValue.GetType(), CategorieId = category };
            om.RegisterOption(option);
            return option;
        }

        [Fact]
        public void OptionsAreStoredAndLoadedForTheirScope()
        {
            // The extra user and computer get their own rows and are used later to switch the
            // scope.
            Guid computer = Guid.NewGuid(), terminal = Guid.NewGuid(), user = Guid.NewGuid(), otherUser = Guid.NewGuid(), otherComputer = Guid.NewGuid();
            Environment(computer, terminal, user);
            DalHerkulesSys.WriteBenutzer(otherUser, "Bert", "bert", "geheim", "", Guid.Empty);
            DalHerkulesSys.WriteComputer(otherComputer, "PC 2", "");
            var om = (OptionManager)K.Instance.OptionManager;
            var category = new OptionCategorie(Guid.NewGuid(), "Test");
            om.RegisterOptionCategorie(category);
            Option global = Register(om, category.CategorieId, OptionType.GlobalOption, 1);
            Option pc = Register(om, category.CategorieId, OptionType.ComputerOption, "Standard");
            Option till = Register(om, category.CategorieId, OptionType.TerminalOption, false);
            Option personal = Register(om, category.CategorieId, OptionType.UserOption, Guid.Empty);
            om.LoadDataValues();
            om.StoreDataValues();
            Guid chosen = Guid.NewGuid();
            global.Value = 7;
            pc.Value = "Drucker 2";
            till.Value = true;
            personal.Value = chosen;

            // Another user gets the user option's default, Guid.Empty, while the global option
            // keeps 7 for anyone.
            om.CurrentUserId = otherUser;
            Assert.Equal(Guid.Empty, om.GetOptionValue<Guid>(personal.OptionId));
            Assert.Equal(7, om.GetOptionValue<int>(global.OptionId));
            // Another computer gets the computer option's default "Standard"; the terminal is
            // unchanged, so its option stays true.
            om.CurrentComputerId = otherComputer;
            Assert.Equal("Standard", om.GetOptionValue<string>(pc.OptionId));
            Assert.True(om.GetOptionValue<bool>(till.OptionId));
            // Back on the original user and computer, their own values return.
            om.CurrentUserId = user;
            om.CurrentComputerId = computer;
            Assert.Equal(chosen, om.GetOptionValue<Guid>(personal.OptionId));
            Assert.Equal("Drucker 2", om.GetOptionValue<string>(pc.OptionId));
            // The option manager is shared by every test of the collection, so the ids are cleared
            // at the end.
            om.CurrentUserId = Guid.Empty;
            om.CurrentComputerId = Guid.Empty;
        }

        [Fact]
        public void StoredPermissionsOfEveryRightComeBackOnLoad()
        {
            var env = Environment(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            // Each permission test registers new rights with fresh Guid ids, so rows left by other
            // tests don't mix in.
            IPermissionManager pm = K.Instance.PermissionManager;
            var category = new RightsCategory(Guid.NewGuid(), "Test");
            pm.RegisterRightCategory(category);
            var storno = new Right(Guid.NewGuid(), "Storno", "", category.CategoryId);
            var rabatt = new Right(Guid.NewGuid(), "Rabatt", "", category.CategoryId);
            foreach (var r in new[] { storno, rabatt })
                pm.RegisterRight(r, new PermissionSet(r, false, false), Guid.Empty);
            // Storno is allowed for the active branch; Rabatt is allowed for the active terminal
            // and denied for the active user.
            pm.SetPermissionValues(storno.RightId, env.ActiveBranch.BranchId, PermissionObjectType.GlobalPermission, new PermissionSet(storno, true, false));
            pm.SetPermissionValues(rabatt.RightId, env.ActiveTerminal.TerminalId, PermissionObjectType.TerminalPermission, new PermissionSet(rabatt, true, false));
            pm.SetPermissionValues(rabatt.RightId, env.ActiveUser.UserId, PermissionObjectType.UserPermission, new PermissionSet(rabatt, false, true));

            pm.LoadDataValues();
            Assert.True(pm.CheckPermission(storno.RightId).Allow);
            Assert.True(pm.CheckTerminalPermission(rabatt.RightId, env.ActiveTerminal.TerminalId).Allow);
            // With the active user set, CheckPermission for Rabatt reports the user's deny, while
            // CheckTerminalPermission reads the terminal's allow.
            Assert.True(pm.CheckPermission(rabatt.RightId).Deny);

            // Without an active computer, terminal or user, a reload still reads the branch's rows.
            DalHerkulesSys.WriteFilialRecht(rabatt.RightId, Programm, env.ActiveBranch.BranchId, true, false);
            env.ActiveComputer = null;
            env.ActiveTerminal = null;
            env.ActiveUser = null;
            pm.LoadDataValues();
            Assert.True(pm.CheckPermission(rabatt.RightId).Allow);
        }

        [Fact]
        public void BranchRightsAreStoredAndDroppedForTheirOwnBranch()
        {
            var env = Environment(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            // other is a second branch with its own row.
            Guid active = env.ActiveBranch.BranchId, other = Guid.NewGuid();
            DalHerkulesSys.WriteFiliale(other, "Filiale 2");
            IPermissionManager pm = K.Instance.PermissionManager;
            var category = new RightsCategory(Guid.NewGuid(), "Test");
            pm.RegisterRightCategory(category);
            var storno = new Right(Guid.NewGuid(), "Storno", "", category.CategoryId);
            var rabatt = new Right(Guid.NewGuid(), "Rabatt", "", category.CategoryId);
            foreach (var r in new[] { storno, rabatt })
                pm.RegisterRight(r, new PermissionSet(r, false, false), Guid.Empty);
            // Storno starts allowed for the active branch and denied for the other, so both
            // branches have a row before the load.
            pm.SetPermissionValues(storno.RightId, active, PermissionObjectType.GlobalPermission, new PermissionSet(storno, true, false));
            pm.SetPermissionValues(storno.RightId, other, PermissionObjectType.GlobalPermission, new PermissionSet(storno, false, true));
            pm.LoadDataValues();

            // A right granted after loading is stored, though the active branch had no row for it.
            pm.SetPermissionValues(rabatt.RightId, active, PermissionObjectType.GlobalPermission, new PermissionSet(rabatt, true, false));
            // GetFilialRecht reads the row straight from the database, without going through the
            // permission manager.
            Assert.True(DalHerkulesSys.GetFilialRecht(rabatt.RightId, Programm, active).IstErlaubt);
            // Setting another branch's right back to its default drops that branch's row only.
            pm.SetPermissionValues(storno.RightId, other, PermissionObjectType.GlobalPermission, new PermissionSet(storno, false, false));
            Assert.Null(DalHerkulesSys.GetFilialRecht(storno.RightId, Programm, other));
            Assert.True(DalHerkulesSys.GetFilialRecht(storno.RightId, Programm, active).IstErlaubt);
        }
    }
}
