// STAND-IN della barra delle applicazioni di Windows 7 (Windows API Code Pack, Taskbar e
// Shell): qui non c'e' la shell di Windows. Tiene cio' che riceve (stato e valore del
// progresso, attivita' della jump list) e non mostra nulla. Vedi README, "Stand-in".
using System.Collections.Generic;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public struct IconReference
    {
        public IconReference(string moduleName, int resourceId)
        {
            ModuleName = moduleName;
            ResourceId = resourceId;
        }

        public string ModuleName { get; set; }

        public int ResourceId { get; set; }
    }
}

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    using Microsoft.WindowsAPICodePack.Shell;

    public enum TaskbarProgressBarState
    {
        NoProgress = 0,
        Indeterminate = 0x1,
        Normal = 0x2,
        Error = 0x4,
        Paused = 0x8
    }

    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public string ApplicationId { get; set; }

        public TaskbarProgressBarState ProgressState { get; private set; }

        public int ProgressValue { get; private set; }

        public int ProgressMaximum { get; private set; }

        /// <summary>
        /// Only stores the state, read back through ProgressState; in the Code Pack this method
        /// also shows the state on the taskbar button.
        /// </summary>
        public void SetProgressState(TaskbarProgressBarState state)
        {
            ProgressState = state;
        }

        public void SetProgressValue(int currentValue, int maximumValue)
        {
            ProgressValue = currentValue;
            ProgressMaximum = maximumValue;
        }
    }

    public interface IJumpListTask
    {
    }

    public class JumpListLink : IJumpListTask
    {
        public JumpListLink(string pathValue, string titleValue)
        {
            Path = pathValue;
            Title = titleValue;
        }

        public string Path { get; set; }

        public string Title { get; set; }

        public string Arguments { get; set; }

        public IconReference IconReference { get; set; }
    }

    public class JumpList
    {
        private readonly List<IJumpListTask> tasks = new List<IJumpListTask>();

        public static JumpList CreateJumpList()
        {
            return new JumpList();
        }

        public IList<IJumpListTask> UserTasks
        {
            get { return tasks; }
        }

        public void AddUserTasks(params IJumpListTask[] tasks)
        {
            this.tasks.AddRange(tasks);
        }

        /// <summary>
        /// Empty here; in the Code Pack, Refresh commits the added user tasks to the taskbar's jump
        /// list.
        /// </summary>
        public void Refresh()
        {
        }
    }
}
