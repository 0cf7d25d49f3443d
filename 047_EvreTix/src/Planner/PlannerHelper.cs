/*
 * Picks an editor class from the planner task's operation type, creates a fresh instance and binds
 * the task to it, so callers receive an editor that is ready to use.
 */
using EvreTix.Planner.TaskEditors;

namespace EvreTix.Planner
{
    /// <summary>
    /// Планировщик операций.
    /// </summary>
    public static class PlannerHelper
    {
        /// <summary>
        /// Создать редактор задачи по выбранному типу.
        /// </summary>
        /// <param name="item">Задача.</param>
        /// <returns></returns>
        public static IPlannerTaskEditor GetTaskEditor(ZvitInterface.planner.PlannerItem item)
        {
            IPlannerTaskEditor result = null;
            // A null item throws here when OperType is read. Any operation type without a case
            // below leaves the result null.
            switch (item.OperType)
            {
                case ZvitInterface.planner.TaskType.Synchronize:
                    result = new TaskEditorBackup();
                    break;
                case ZvitInterface.planner.TaskType.FullSynchronize:
                    result = new TaskEditorFullBackup();
                    break;
                case ZvitInterface.planner.TaskType.Acrhive:
                    result = new TaskEditorArchive();
                    break;
                case ZvitInterface.planner.TaskType.PartnersSynchronize:
                    result = new TaskEditorPartnersEDKSync();
                    break;
            }
            // The task is attached only when a case matched, so an unmatched type returns null
            // instead of throwing.
            if (result != null)
            {
                result.Item = item;
            }
            return result;
        }
    }
}
