using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.Permissions;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    /// <summary>
    /// A user of the application with the groups he belongs to.
    /// </summary>
    public class User
    {
        private Guid _userId;
        private string _name;
        private List<UserGroup> _userGroups = new List<UserGroup>();

        public User(Guid userId, string name)
        {
            _userId = userId;
            _name = name;
        }

        public Guid UserId { get { return _userId; } set { _userId = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>Groups of the user; their permissions apply when the user has none of his own.</summary>
        public List<UserGroup> UserGroups { get { return _userGroups; } }
    }

    /// <summary>
    /// A terminal (till or workplace) of a branch.
    /// </summary>
    public class Terminal
    {
        private Guid _terminalId;
        private string _name;

        public Terminal(Guid terminalId, string name)
        {
            _terminalId = terminalId;
            _name = name;
        }

        public Guid TerminalId { get { return _terminalId; } set { _terminalId = value; } }
        public string Name { get { return _name; } set { _name = value; } }
    }

    /// <summary>
    /// A computer the application runs on.
    /// </summary>
    public class Computer
    {
        private Guid _computerId;
        private string _name;

        public Computer(Guid computerId, string name)
        {
            _computerId = computerId;
            _name = name;
        }

        public Guid ComputerId { get { return _computerId; } set { _computerId = value; } }
        public string Name { get { return _name; } set { _name = value; } }
    }

    /// <summary>
    /// A branch (Filiale); a new branch has the empty id.
    /// </summary>
    public class Branch
    {
        private Guid _branchId = Guid.Empty;
        private string _branchName = "";

        public Branch()
        {
        }

        public Guid BranchId { get { return _branchId; } set { _branchId = value; } }
        public string BranchName { get { return _branchName; } set { _branchName = value; } }
    }
}
