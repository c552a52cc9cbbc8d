/*
 * Records executed commands per task group. Groups are registered by id and name, and TaskExecuted
 * takes a group id and a FrameworkCommand. GetMRUTasks returns a group's MRUTask list ordered by
 * an MRUSTaskortOrder, with an overload that also takes maxCount. OnTaskExecuted carries
 * TaskExecutedEventArgs.
 */
using System;
using System.Collections.Generic;

namespace Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks
{
    public enum MRUSTaskortOrder
    { 
        None       = 0,
        RunCount   = 1,
        LastRun    = 2,
        DisplayText= 3
    }
    public interface IMostRecentlyUsedTaskManager
    {
        void RegisterTaskGroup(Guid groupId, string name);
        void TaskExecuted(Guid groupId, FrameworkCommand commmand);
        
        List<MRUTask> GetMRUTasks(Guid groupId, MRUSTaskortOrder sorting);
        List<MRUTask> GetMRUTasks(Guid groupId, int maxCount, MRUSTaskortOrder sorting);

        event EventHandler<TaskExecutedEventArgs> OnTaskExecuted;
    }
}
