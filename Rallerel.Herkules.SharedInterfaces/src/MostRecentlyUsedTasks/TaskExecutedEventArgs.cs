/*
 * Event data pairing an executed MRUTask with a group Guid; both are stored through public setters
 * in the constructor and remain replaceable by handlers.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks
{
    public class TaskExecutedEventArgs : EventArgs
    {
        private MRUTask _Task;
        private Guid  _GroupId;

        public TaskExecutedEventArgs(MRUTask task, Guid groupId):base()
        {
            this.Task   = task;
            this.GroupId  = groupId;
        }

        public MRUTask Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        public Guid GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }
    }
}
