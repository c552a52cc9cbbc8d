using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Rallerel.ErrorSys;
using Rallerel.Herkules.IErrorSys;
using Rallerel.Herkules.Kernel;
using Rallerel.Herkules.Kernel.Network;
using Rallerel.Herkules.Kernel.Options;
using Rallerel.Herkules.Kernel.Permissions;
using Rallerel.Herkules.SharedInterfaces.ErrorSys;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks;
using Rallerel.Herkules.SharedInterfaces.Network;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Permissions;
using Xunit;
using K = Rallerel.Herkules.Kernel.Kernel;

namespace Rallerel.Tests.Kernel
{
    /// <summary>Jobs of the kernel that need no database; the kernel is one per process, so these run in its collection.</summary>
    [Collection("HerkulesSys")]
    public class KernelTests
    {
        [Fact]
        public void KeyDecoderRefusesABlockWhoseCheckCharacterDoesNotMatch()
        {
            var decoder = K.Instance.LizenzManager.KeyManager.GetDecoder();
            // The test expects 1 from TestCheckSums for this two-block key, which the test name
            // reads as the refusal of a block whose check character does not match.
            Assert.Equal(1, decoder.TestCheckSums("ABCDZ-EFGHZ"));
        }

        [Fact]
        public void ExceptionManagerWritesLogAndBugReportAndReturnsTheDialogsAnswer()
        {
            // Screenshots, event log and killing the process are switched off so that the test
            // process survives and touches nothing outside the temporary folder; DisplayDialog
            // stays on so the dialog path is taken.
            var manager = (TorreviaExceptionManager)K.Instance.ExceptionManager;
            manager.TakeScreenshot = false;
            manager.LogToEventLog = false;
            manager.KillAppOnException = false;
            manager.DisplayDialog = true;
            // A fresh folder per run lets the Single() lookups below find exactly one log file and
            // one bug file.
            string dir = Path.Combine(Path.GetTempPath(), "errorsys-" + Guid.NewGuid().ToString("N"));
            manager.LogPath = dir;
            Type previous = TorreviaExceptionDialogManager.StaticExceptionDialogClassType;
            // The dialog type is static, so it is swapped for AnsweringDialog to avoid a real
            // window, and restored in finally for the other tests in the collection.
            TorreviaExceptionDialogManager.StaticExceptionDialogClassType = typeof(AnsweringDialog);
            try
            {
                Exception thrown;
                // Throwing and catching gives the exception a real stack trace, so the bug
                // report's call stack can contain this test method.
                try { throw new InvalidOperationException("Testfehler 4711"); }
                catch (Exception ex) { thrown = ex; }

                // AnsweringDialog returns Button2.Result, so Retry means the manager put Retry on
                // the second button.
                Assert.Equal(DialogResult.Retry, manager.ShowException(thrown));
                Assert.Equal("Testfehler 4711", AnsweringDialog.Last.ErrorText);
                Assert.Equal("&Abbruch", AnsweringDialog.Last.Button1.Text);

                // The log file name ends with the machine name and ".ErrorSys.log"; the bug report
                // is a separate ".bug" file read back with BugReport.LoadFromXml.
                string log = Directory.GetFiles(dir, "*." + Environment.MachineName + ".ErrorSys.log").Single();
                Assert.Contains("Testfehler 4711", File.ReadAllText(log));
                Assert.Contains(log, AnsweringDialog.Last.MoreText);
                string bug = Directory.GetFiles(dir, "*.bug").Single();
                BugReport report = BugReport.LoadFromXml(bug);
                Assert.Equal("Testfehler 4711", report.Header.ErrorText);
                Assert.Contains(report.Callstack.Cast<BugReportCallStackItem>(), c => c.FunctionName.EndsWith(nameof(ExceptionManagerWritesLogAndBugReportAndReturnsTheDialogsAnswer)));

                // A log folder that can't be created is reported as no log file written.
                manager.LogPath = Path.Combine(log, "sub");
                // log is a file, so a folder beneath it cannot be created; ShowException still
                // returns the dialog's answer instead of throwing.
                Assert.Equal(DialogResult.Retry, manager.ShowException(thrown));
                Assert.Contains("es wurde keine Log-Datei erstellt", AnsweringDialog.Last.MoreText);

                // The dialog manager shows the details of the exception it is given.
                new TorreviaExceptionDialogManager().ShowDialog(new ArgumentException("Zweiter Fehler"));
                Assert.Contains("Zweiter Fehler", AnsweringDialog.Last.MoreText);
            }
            finally
            {
                TorreviaExceptionDialogManager.StaticExceptionDialogClassType = previous;
                // Deletes the temporary folder recursively, together with the log and bug files
                // written into it.
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A dialog that answers with its second button at once.</summary>
        public class AnsweringDialog : IExceptionDialog
        {
            /// <summary>
            /// Holds the most recent instance shown, because the dialog is created from its type
            /// and the test gets no reference to it otherwise.
            /// </summary>
            public static AnsweringDialog Last;
            public string Caption { get; set; }
            public string ErrorText { get; set; }
            public string ScopeText { get; set; }
            public string ActionText { get; set; }
            public string MoreText { get; set; }
            public ButtonProperties Button1 { get; set; }
            public ButtonProperties Button2 { get; set; }
            public ButtonProperties Button3 { get; set; }
            public MessageBoxIcon IconIndex { get; set; }
            /// <summary>
            /// Records itself and answers at once with whatever result the caller put on the second
            /// button.
            /// </summary>
            public DialogResult ShowException() { Last = this; return Button2.Result; }
        }

        [Fact]
        public void NetworkManagerHandsAMessageToItsSubscriberOnLoopback()
        {
            var net = (NetworkCommunicationsManager)K.Instance.NetworkCommunicationsManager;
            int port;
            // Binding a UDP socket to port 0 lets the system pick a free port; the socket is
            // closed again before the listener takes that port.
            using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                port = ((IPEndPoint)s.LocalEndPoint).Port;
            }
            NetworkMessage received = null;
            var arrived = new ManualResetEvent(false);
            // The handler stores the message and signals the event, so the test thread can wait
            // for the delivery.
            MessageRecievedEventHandler handler = (sender, ea) => { received = ea.Message; arrived.Set(); };
            net.StartUnicastListener(port, IPAddress.Loopback);
            net.SubscribeToMessageType("KERNEL_TEST", handler);
            try
            {
                var message = new NetworkMessage();
                message.MessageType = "KERNEL_TEST";
                new NetworkMessageHelper(message).AppendBodyEntry("Wert", 42);
                net.SendUnicastMessage(IPAddress.Loopback, IPAddress.Loopback, port, message);
                // Delivery is asynchronous, so the test waits up to 5000 ms and fails if nothing
                // arrives.
                Assert.True(arrived.WaitOne(5000));
                // The entry was appended as the integer 42 and is read back as the string "42".
                Assert.Equal("42", new NetworkMessageHelper(received).ReadBodyEntry("Wert"));

                // An option change goes to the manager's multicast group, and another option manager reloads.
                net.McastAddress = IPAddress.Parse("239.255.42.42");
                net.LocalIPAddr = IPAddress.Loopback;
                // The multicast listener reuses the free port found above, and LocalIPAddr is
                // loopback so the group traffic stays on this machine.
                net.McastPort = port;
                net.StartMulticastListener(net.McastAddress, port, IPAddress.Loopback);
                // A second OptionManager stands for another process; its
                // OnFinishedLoadingDataValues event shows that it reloaded on the update message.
                var other = new OptionManager();
                var reloaded = new ManualResetEvent(false);
                other.OnFinishedLoadingDataValues += (sender, ea) => reloaded.Set();
                K.Instance.OptionManager.SendOptionUpdatedMessage(Guid.NewGuid(), OptionType.GlobalOption, Guid.Empty);
                Assert.True(reloaded.WaitOne(5000));

                // So does a permission change for another permission manager.
                var otherPermissions = new PermissionManager();
                var permissionsReloaded = new ManualResetEvent(false);
                otherPermissions.OnFinishedLoadingDataValues += (sender, ea) => permissionsReloaded.Set();
                ((PermissionManager)K.Instance.PermissionManager).SendPermissionSetUpdatedMessage(Guid.NewGuid(), PermissionObjectType.GlobalPermission, Guid.Empty);
                Assert.True(permissionsReloaded.WaitOne(5000));
            }
            finally
            {
                // Cleanup unsubscribes the handler and stops both listeners, so the shared network
                // manager carries no test state into later tests.
                net.UnsubscribeFromMessageType("KERNEL_TEST", handler);
                net.StopUnicasListener(port, IPAddress.Loopback);
                net.StopMulticastListener(IPAddress.Parse("239.255.42.42"), port, IPAddress.Loopback);
            }
        }

        [Fact]
        public void MruTasksComeByRunCountLastRunOrDisplayTextAndUpToMaxCount()
        {
            IMostRecentlyUsedTaskManager mru = K.Instance.MRUTaskManager;
            Guid group = Guid.NewGuid();
            var bestellung = new FrameworkCommand(Guid.NewGuid(), "Bestellung");
            var artikel = new FrameworkCommand(Guid.NewGuid(), "Artikel");
            var kunde = new FrameworkCommand(Guid.NewGuid(), "Kunde");
            // Runs are Bestellung once, Kunde twice and Artikel three times; Artikel runs last and
            // Kunde fifth. The 2 ms sleep gives each run a distinct later time, so the LastRun
            // order is defined.
            foreach (var c in new[] { bestellung, artikel, kunde, artikel, kunde, artikel })
            {
                mru.TaskExecuted(group, c);
                Thread.Sleep(2);
            }

            var byCount = mru.GetMRUTasks(group, MRUSTaskortOrder.RunCount);
            Assert.Equal(new[] { "Artikel", "Kunde", "Bestellung" }, byCount.Select(t => t.Task.Displaytext));
            Assert.Equal(new[] { 3, 2, 1 }, byCount.Select(t => t.RunCounter));
            // By last run, with at most 2 results: Artikel (sixth run), then Kunde (fifth run).
            Assert.Equal(new[] { "Artikel", "Kunde" }, mru.GetMRUTasks(group, 2, MRUSTaskortOrder.LastRun).Select(t => t.Task.Displaytext));
            // By display text, with at most 2 results: Artikel and Bestellung come before Kunde
            // alphabetically.
            Assert.Equal(new[] { "Artikel", "Bestellung" }, mru.GetMRUTasks(group, 2, MRUSTaskortOrder.DisplayText).Select(t => t.Task.Displaytext));
            // A group with no executed tasks gives an empty result, not null.
            Assert.Empty(mru.GetMRUTasks(Guid.NewGuid(), MRUSTaskortOrder.RunCount));
        }

        [Fact]
        public void PermissionDenyOfAHigherLayerStopsAllowOfTheLowerOnes()
        {
            var env = (ApplicationEnvironment)K.Instance.ApplicationEnvironment;
            var user = new User(Guid.NewGuid(), "Anna");
            var group = new UserGroup(Guid.NewGuid(), "Kasse");
            user.UserGroups.Add(group);
            env.ActiveUser = user;
            env.ActiveTerminal = new Terminal(Guid.NewGuid(), "Kasse 1");
            env.ActiveComputer = new Computer(Guid.NewGuid(), "PC 1");
            env.ActiveBranch = new Branch { BranchId = Guid.NewGuid() };
            IPermissionManager pm = K.Instance.PermissionManager;
            var right = new Right(Guid.NewGuid(), "Storno", "", Guid.Empty);
            // The right is registered with neither Allow nor Deny as its default.
            pm.RegisterRight(right, new PermissionSet(right, false, false), Guid.Empty);
            Action<PermissionObjectType, Guid, bool, bool> set = (type, id, allow, deny) =>
                pm.SetPermissionValues(right.RightId, id, type, new PermissionSet(right, allow, deny), false);
            // Turns a check result into "A", "D", "AD" or "" so each step can compare a single
            // string.
            Func<string> check = () => { var p = pm.CheckPermission(right.RightId); return (p.Allow ? "A" : "") + (p.Deny ? "D" : ""); };
            PermissionSetChangedEventArgs changed = null;
            // Only the last PermissionSetChanged event is kept, so each assertion on it refers to
            // the set call just before it.
            pm.OnPermissionSetChanged += (sender, ea) => changed = ea;

            set(PermissionObjectType.GlobalPermission, env.ActiveBranch.BranchId, true, false);
            // Only the global entry exists and it allows, so the result is "A".
            Assert.Equal("A", check());
            set(PermissionObjectType.ComputerPermission, env.ActiveComputer.ComputerId, false, true);
            // A computer Deny overrides the global Allow and gives "D".
            Assert.Equal("D", check());
            set(PermissionObjectType.ComputerPermission, env.ActiveComputer.ComputerId, false, false);
            // Each change is reported with the entry as it was and the values set.
            Assert.Equal(PermissionObjectType.ComputerPermission, changed.PermissionType);
            Assert.True(changed.OldValue.Deny);
            Assert.False(changed.NewValue.Deny);
            set(PermissionObjectType.UserPermission, user.UserId, true, false);
            // The user had no entry for this right before, so the event reports no old value.
            Assert.Null(changed.OldValue);
            set(PermissionObjectType.UserGroupPermission, group.UserGroupId, false, true);
            Assert.Equal("D", check());
            // The check leaves the stored user entry as it was.
            set(PermissionObjectType.UserGroupPermission, group.UserGroupId, false, false);
            // With the group entry cleared, the user's Allow is left and gives "A".
            Assert.Equal("A", check());
            set(PermissionObjectType.UserPermission, user.UserId, false, true);
            set(PermissionObjectType.TerminalPermission, env.ActiveTerminal.TerminalId, true, false);
            // The terminal's Allow does not lift the user's Deny, so the result is still "D".
            Assert.Equal("D", check());

            // Without a user, the layers add to a copy of the registered default, not to the default itself.
            env.ActiveUser = null;
            set(PermissionObjectType.ComputerPermission, env.ActiveComputer.ComputerId, false, true);
            Assert.Equal("D", check());
            set(PermissionObjectType.ComputerPermission, env.ActiveComputer.ComputerId, false, false);
            Assert.Equal("A", check());
            // The user is restored so that the parent group steps below use the same user and
            // group.
            env.ActiveUser = user;

            // A parent's Deny reaches the group, up to the root, and leaves the group's own entry as it was.
            set(PermissionObjectType.UserPermission, user.UserId, false, false);
            var parent = new UserGroup(Guid.NewGuid(), "Filiale");
            group.ParentUserGroup = parent;
            // Builds a three-level chain: Kasse, then Filiale, then Verwaltung as the root.
            parent.ParentUserGroup = new UserGroup(Guid.NewGuid(), "Verwaltung");
            set(PermissionObjectType.UserGroupPermission, parent.UserGroupId, false, true);
            Assert.Equal("D", check());
            set(PermissionObjectType.UserGroupPermission, parent.UserGroupId, false, false);
            Assert.Equal("A", check());
            set(PermissionObjectType.UserGroupPermission, parent.ParentUserGroup.UserGroupId, false, true);
            // A Deny on the root group, two levels above the user's group, still gives "D".
            Assert.Equal("D", check());

            // A user without an entry for a right keeps its registered default.
            var open = new Right(Guid.NewGuid(), "Schublade", "", Guid.Empty);
            pm.RegisterRight(open, new PermissionSet(open, true, false), Guid.Empty);
            // The new right has no stored entries at all, so its registered Allow default decides
            // the result.
            Assert.True(pm.CheckPermission(open.RightId).Allow);
        }
    }
}
