/*
 * Stores task configurations: lists all tasks, fetches one by ID, and adds, updates or deletes
 * tasks.
 */
using System;
using System.Collections.Generic;
using ALog.Domain.Common;

namespace ALog.Domain.TaskFoundation
{
    public interface ITaskRepository : IRepository
    {
        IEnumerable<ALogTaskConfig> GetAllTasks();
        ALogTaskConfig GetTask(string taskID);
        void AddTask(ALogTaskConfig task);
        void UpdateTask(ALogTaskConfig task);
        void DeleteTask(String taskID);
    }
}
