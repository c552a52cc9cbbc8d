using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces;
using Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks;

namespace Rallerel.Herkules.Kernel.MostRecentlyUsedTasks
{
    /// <summary>
    /// Das IMostRecentlyUsedTaskManager Interface erlaubt es, mehrere Shortcutgruppen aufzubauen.
    /// Der Nutzen ist, das einzelne Module oder Views ihre eigenen "Most Recently Used Tasks" - und damit
    /// wesenlich praxisorientierter - aufbauen können.
    /// </summary>
    public class MostRecentlyUsedTaskManager : IMostRecentlyUsedTaskManager
    {
        /// <summary>
        /// Die Liste der Gruppen. Die Gruppen werden über ihre ID identifiziert.
        /// </summary>
        private List<MRUTaskGroup> Groups=new List<MRUTaskGroup>();

        /// <summary>
        /// Registrierung einer Gruppe.
        /// Durch diese Registrierung ist es möglich, eine Gruppe von Tasks aufzubauen,
        /// die getrennt von anderen Gruppen ist.
        /// </summary>
        /// <param name="groupId">Ein eindeutige Id, die die Gruppe identifiziert. Die Ids müssen
        /// eindeutig sein für ALLE Programme!</param>
        /// <param name="name">Der Name der Gruppe ist für anderen Clients lesbar.
        /// Anhand dieses Namens soll ein User die Gruppe wieder erkennen können.</param>
        public void RegisterTaskGroup(Guid groupId, string name)
        {
          // Duplicate ids are ignored, so the name from the first registration stays. The search
          // is linear over all groups.
          if (Groups.ById(groupId)==null)
          {
            Groups.Add(new MRUTaskGroup(groupId,name));
          }
        }

        /// <summary>
        /// Dient dazu, die genutzen Tasks zu registrieren. Über dem MRUTaskGroup kann der eigene
        /// Programmcode festgelegen, welche Gruppen von Tasks er bereitstellt.
        /// </summary>
        /// <param name="groupId">Die ID der TaskGruppe - siehe auch
        /// RegisterTaskGroup.</param>
        /// <param name="commmand">Der angesprochene Task.</param>
        public void TaskExecuted(Guid groupId, FrameworkCommand commmand)
        {
          MRUTaskGroup group=Groups.ById(groupId);
          MRUTask task;
          if (group==null)
          {
            // An unknown group is created here as "Unnamed". A later RegisterTaskGroup with the
            // real name does not rename it, because the id then already exists.
            RegisterTaskGroup(groupId,"Unnamed");
          }
          // Looked up again because the first lookup returned null before registration.
          group=Groups.ById(groupId);

          // Tasks are keyed by the command's CommandId, so running the same command again updates
          // one entry.
          task=group.TaskList.ById(commmand.CommandId);
          if (task==null)
          {
            // Starts at 0 and is incremented below, so a first run records RunCounter 1.
            task=new MRUTask(commmand,0);
            group.TaskList.Add(task);
          }
          task.RunCounter++;
          task.LastRun=DateTime.Now;

          // Raised after the counter and time are updated, so handlers see the new values.
          if (OnTaskExecuted!=null)
          {
            OnTaskExecuted(this,new TaskExecutedEventArgs(task,groupId));
          }
        }

        /// <summary>
        /// Übergibt alle ausgeführten Tasks der Gruppe, sortiert nach der angegebenen Reihenfolge.
        /// </summary>
        /// <param name="groupId">Die ID der TaskGruppe - siehe auch
        /// RegisterTaskGroup.</param>
        /// <param name="sorting">Die gewünschte Sortierung.</param>
        public List<MRUTask> GetMRUTasks(Guid groupId, MRUSTaskortOrder sorting)
        { return GetMRUTasks(groupId,0,sorting); }

        /// <summary>
        /// Übergibt die ausgeführten Tasks der Gruppe (höchstens maxCount, bei 0 alle),
        /// sortiert nach der angegebenen Reihenfolge.
        /// </summary>
        /// <param name="groupId">Die ID der TaskGruppe - siehe auch
        /// RegisterTaskGroup.</param>
        public List<MRUTask> GetMRUTasks(Guid groupId, int maxCount, MRUSTaskortOrder sorting)
        {
          List<MRUTask> list=new List<MRUTask>();
          MRUTaskGroup group=Groups.ById(groupId);
          // An unknown group yields an empty list and is not created.
          if (group!=null)
          {
            // Sorting reorders the group's stored list in place, so the order persists until the
            // next sorted call. Any other sorting value returns the current stored order.
            if (sorting==MRUSTaskortOrder.RunCount)
            {
              group.TaskList.Sort(MRUListHelper.MRUTaskRunCountSorter);
            }
            else if (sorting==MRUSTaskortOrder.LastRun)
            {
              group.TaskList.Sort(MRUListHelper.MRUTaskLastRunSorter);
            }
            else if (sorting==MRUSTaskortOrder.DisplayText)
            {
              group.TaskList.Sort(MRUListHelper.MRUTaskDisplayTextSorter);
            }

            // Example: with five tasks and maxCount 3 the first three are returned; maxCount 0 or
            // negative returns all. The list is new but holds the stored task objects.
            foreach (MRUTask task in group.TaskList)
            {
              list.Add(task);
              if (maxCount>0 && list.Count>=maxCount)
              {
                break;
              }
            }
          }
          return list;
        }

        /// <summary>
        /// Löst aus, wenn ein Task ausgeführt wird!
        /// </summary>
        public event EventHandler<TaskExecutedEventArgs> OnTaskExecuted;


    }

}
