/*
 * Records a FrameworkCommand together with how often it ran and when it last ran, and is marked
 * serializable. TaskId reads the command's CommandId, so it throws while Task is null. LastRun is
 * not set by the constructor and stays DateTime.MinValue until assigned.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks
{
    [Serializable()]
    public class MRUTask   
    {
        private int _RunCounter;
        private FrameworkCommand _Task;      

        public Guid TaskId
        {
            get { return Task.CommandId ;}
        }

        public MRUTask (FrameworkCommand task, int runCount)
        {
            this.RunCounter = runCount;
            this.Task = task;
        }

        private DateTime _LastRun;

        public int RunCounter
        {
            get { return _RunCounter; }
            set { _RunCounter = value; }
        }

        public FrameworkCommand Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        public DateTime LastRun
        {
            get { return _LastRun; }
            set { _LastRun = value; }
        }
    }
}
