/*
 * Contract for a planner task editor with refresh and save-check members.
 */
namespace EvreTix.Planner
{
    public interface IPlannerTaskEditor
    {
        ZvitInterface.planner.PlannerItem Item { get; set; }
        void RefreshPlannerItem();
        void RefreshEditor();
        bool CanSaveTask();
    }
}
