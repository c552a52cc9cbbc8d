/*
 * Helpers for most-recently-used task lists. Two ById extension methods look up groups and tasks
 * by Guid. Three Comparison methods can be passed to List.Sort: run count descending, display text
 * ascending and last run descending. Each comparer first orders null entries against non-null
 * ones, then compares the task values.
 */
using System;
using System.Collections.Generic;
using Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks;

namespace Rallerel.Herkules.Kernel.MostRecentlyUsedTasks
{
    public static class MRUListHelper
    {
        /// <summary>
        /// Linear scan that returns the first group with a matching GroupId, or null if none. With
        /// duplicate ids, later groups are never found.
        /// </summary>
        public static MRUTaskGroup ById(this List<MRUTaskGroup> list, Guid id)
        {
          foreach (MRUTaskGroup group in list)
          {
            if (group.GroupId==id)
            {
              return group;
            }
          }
          return null;
        }

        /// <summary>
        /// Same first-match scan over tasks, comparing TaskId. Returns null when the list has no
        /// task with that id.
        /// </summary>
        public static MRUTask ById(this List<MRUTask> list, Guid id)
        {
          foreach (MRUTask task in list)
          {
            if (task.TaskId==id)
            {
              return task;
            }
          }
          return null;
        }

        /// <summary>
        /// Sortiert die MRUTasks absteigend nach der Ausführungsanzahl
        /// </summary>
        public static int MRUTaskRunCountSorter(MRUTask task1, MRUTask task2)
		{
          // The negation below also applies to the null cases. For example, null against a task
          // gives -1, which becomes 1, so null entries sort last here, unlike in the other two
          // comparers.
          int iRet=0;
          if (task1==null)
          {
            if (task2==null)
            {
              iRet=0;
            }
            else
            {
              iRet=-1;
            }
          }
          else
          {
            if (task2==null)
            {
              iRet = 1;
            }
            else 
            {
              // Example: RunCounter 5 against 2 gives 1, which is negated to -1, so the task run 5
              // times comes first.
              iRet=task1.RunCounter.CompareTo(task2.RunCounter);
            }
          }

          // Umdrehen, höchster Count zeigen
          iRet*=-1;
          return iRet;
		}

        /// <summary>
        /// Sortiert die MRUTasks nach dem Anzeigetext
        /// </summary>
        public static int MRUTaskDisplayTextSorter(MRUTask task1, MRUTask task2)
		{
          int iRet=0;
          if (task1==null)
          {
            if (task2==null)
            {
              iRet=0;
            }
            else
            {
              iRet=-1;
            }
          }
          else
          {
            if (task2==null)
            {
              iRet = 1;
            }
            else 
            {
              // string.CompareTo uses the current culture, so the order of display texts can
              // differ between culture settings.
              iRet=task1.Task.Displaytext.CompareTo(task2.Task.Displaytext);
            }
          }

          return iRet;
		}

        /// <summary>
        /// Sortiert die MRUTasks nach dem Zeitpunkt der letzten Ausführung
        /// </summary>
        public static int MRUTaskLastRunSorter(MRUTask task1, MRUTask task2)
		{
          int iRet=0;
          if (task1==null)
          {
            if (task2==null)
            {
              iRet=0;
            }
            else
            {
              // A null first task gives -1, so null entries come before all real tasks in this
              // ordering.
              iRet=-1;
            }
          }
          else
          {
            if (task2==null)
            {
              iRet = 1;
            }
            else 
            {
              // Descending, so the most recent run comes first. Null entries sort first.
              iRet=task2.LastRun.CompareTo(task1.LastRun);
            }
          }

          return iRet;
		}
    }
}
