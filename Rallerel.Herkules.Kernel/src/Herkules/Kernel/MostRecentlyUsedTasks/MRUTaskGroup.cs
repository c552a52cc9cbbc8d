using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks;

namespace Rallerel.Herkules.Kernel.MostRecentlyUsedTasks
{
    /// <summary>
    /// Serializing a group also serializes its task list, so MRUTask must be serializable as well.
    /// </summary>
    [Serializable]
    public class MRUTaskGroup
    {
        #region Private Attributes
        private Guid _GroupId;
        private string _Name;
        private List<MRUTask> _TaskList = new List<MRUTask>();
        #endregion Private Attributes

        #region Constructors
        /// <summary>
        /// Neither id nor name is checked. The manager relies on the id being unique among groups.
        /// </summary>
        public MRUTaskGroup(Guid groupId, string name)
		{
			GroupId=groupId;
            Name=name;
		}
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Die ID der MRUTask Gruppe.
        /// </summary>
        public Guid GroupId
        {
            get {return _GroupId;}
            set {_GroupId = value;}
        }
        /// <summary>
        /// Der Name des aktuellen MRUTaskGroup.
        /// Der Name der Gruppe ist für anderen Clients lesbar.
        /// Anhand dieses Namens soll ein User die Gruppe wieder erkennen können.
        /// </summary>
        public string Name
        {
            get {return _Name;}
            set {_Name = value;}
        }

        /// <summary>
        /// Setting this replaces the list that the manager searches, appends to and sorts.
        /// </summary>
        public List<MRUTask> TaskList
        {
          get {return _TaskList;}
          set {_TaskList=value;}
        }

        #endregion Properties
    }

}
