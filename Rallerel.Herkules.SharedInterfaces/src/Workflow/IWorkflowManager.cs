using System;
using System.Collections;
using System.Collections.Generic;

namespace Rallerel.Herkules.SharedInterfaces.Workflow
{
    /// <summary>
    /// Contract through which modules register workflows, activities and their categories.
    /// </summary>
    public interface IWorkflowManager
    {
        /// <summary>
        /// Gets the categories which the registered workflow belongs to.
        /// </summary>
        ICollection<Category> WorkflowCategories
        {
            // Categories added through the workflow category registration.
            get;
        }

        /// <summary>
        /// Registers a new workflow category
        /// </summary>
        void RegisterWorkflowCategory(Category category);

        /// <summary>
        /// Registers a workflow
        /// </summary>
        void RegisterWorkflow(Guid workflowId, object workflow);

        /// <summary>
        /// Gets the registered workflows.
        /// </summary>
        ICollection Workflows
        {
            // Workflows are held as plain objects, so readers must cast each entry.
            get;
        }

        /// <summary>
        /// Registers a new activity category
        /// </summary>
        void RegisterActivityCategory(Category category);

        /// <summary>
        /// Gets a collection containing all activity categories.
        /// </summary>
        ICollection<Category> ActivityCategories
        {
            // Categories added through the activity category registration.
            get;
        }

        /// <summary>
        /// Registers an activity
        /// </summary>
        /// <param name="activityId">Activity Id</param>
        /// <param name="activity">Activity Object</param>
        void RegisterActivity(Guid activityId, object activity);

        /// <summary>
        /// Gets a collection containing all activities registered in the system
        /// </summary>
        ICollection Activities
        {
            // Activities are held as plain objects, so readers must cast each entry.
            get;
        }
    }
}
