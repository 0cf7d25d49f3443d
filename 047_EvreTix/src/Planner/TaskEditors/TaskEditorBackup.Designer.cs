namespace EvreTix.Planner.TaskEditors
{
    partial class TaskEditorBackup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
