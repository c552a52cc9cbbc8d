/*
 * Holds the running application's session context: the active user, the logged-on users, the
 * terminal, the computer, the branch, the startup arguments and the application path. Setting the
 * terminal or the computer stores the value and then raises a matching change event, while the
 * other setters raise none. The computer getter looks up the local machine's record by machine
 * name through the HerkulesSys data layer, on demand. Application id and name are read through the
 * Kernel singleton on every access.
 */
namespace Rallerel.Herkules.Kernel
{
    using System;
    using System.Collections.Generic;
    using Rallerel.Herkules.SharedInterfaces.Kernel;

    public class ApplicationEnvironment : IApplicationEnvironment
    {
        #region Felder

        /// <summary>
        /// Before any assignment, reads return an object with Guid.Empty and an empty name rather
        /// than null.
        /// </summary>
        private User _activeUser = new User(Guid.Empty, "");
        private List<User> _loggedOnUsers;
        private Terminal _activeTerminal = new Terminal(Guid.Empty, "");
        /// <summary>
        /// Stays null until assigned, and the getter hands out the stored array itself, so callers
        /// can change its elements.
        /// </summary>
        private string[] _startupParameter;
        private Computer _activeComputer = new Computer(Guid.Empty, "");
        private Branch _activeBranch = new Branch();
        private string _applicationPath;

        #endregion

        #region Konstruktor

        public ApplicationEnvironment()
        {
            // There is no setter, so callers change this one list in place.
            _loggedOnUsers = new List<User>();
        }

        #endregion

        #region Properties

        public User ActiveUser
        {
            get { return _activeUser; }
            set { _activeUser = value; }
        }

        public List<User> LoggedOnUsers
        {
            get { return _loggedOnUsers; }
        }

        public Terminal ActiveTerminal
        {
            get { return _activeTerminal; }
            set
            {
                _activeTerminal = value;

                // The field is assigned first, so handlers reading the property see the new
                // terminal.
                if (ActiveTerminalChanged != null)
                    ActiveTerminalChanged(this, new EventArgs());
            }
        }

        public event EventHandler ActiveTerminalChanged;

        public Computer ActiveComputer
        {
            get
            {
                // The lookup runs only while the id is still Guid.Empty, and not when no computer is
                // set. If no row matches, the placeholder stays and every later read queries the
                // database again.
                if (_activeComputer != null && _activeComputer.ComputerId == Guid.Empty &&
                    Rallerel.Herkules.Dal.HerkulesSys.DalHerkulesSys.UseHerkulesSys)
                {
                    string computerName = Environment.MachineName;
                    
                    List<Rallerel.Herkules.Dal.HerkulesSys.Computer> computers =
                        Rallerel.Herkules.Dal.HerkulesSys.DalHerkulesSys.FindComputer(computerName);
                    
                    // If several rows share the machine name, the first one returned is used.
                    if (computers.Count > 0)
                    {
                        // Once a real id is stored, later reads skip the lookup.
                        _activeComputer = new Computer(computers[0].ComputerId, computers[0].Bezeichnung);
                    }

                }
                return _activeComputer;
            }
            set
            {
                _activeComputer = value;

                if (ActiveComputerChanged != null)
                    ActiveComputerChanged(this, new EventArgs());
            }
        }

        public event EventHandler ActiveComputerChanged;

        public Branch ActiveBranch
        {
            get { return _activeBranch; }
            set { _activeBranch = value; }
        }

        public string[] StartUpParameter
        {
            get { return _startupParameter; }
            set { _startupParameter = value; }
        }

        public string ApplicationPath
        {
            get { return _applicationPath; }
            set { _applicationPath = value;}
        }

        public Guid ApplicationId
        {
            // Nothing is cached here, so Kernel.Instance and its Application must be set before
            // every read.
            get { return Kernel.Instance.Application.ApplicationId; }
        }

        public string ApplicationName
        {
            get { return Kernel.Instance.Application.ApplicationName; }
        }

        #endregion
    }
}
