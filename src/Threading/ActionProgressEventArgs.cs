/*
 * Carries a progress report for a running action, made of the step now under way and an integer
 * progress value, both of which can be set after construction.
 */
using System;

namespace Zalvozo.MusicPlayer.Threading
{
    internal class ActionProgressEventArgs
    {
        //Fileds
        private string currentAction;
        private int progress;

        // Constructors
        public ActionProgressEventArgs()
        {
        }

        /// <summary>
        /// Sets both fields after the parameterless constructor, which leaves the text null and the
        /// progress at 0.
        /// </summary>
        public ActionProgressEventArgs(string currentAction, int progress)
            : this()
        {
            this.currentAction = currentAction;
            this.progress = progress;
        }

        // Properties
        public string CurrentAction
        {
            get { return this.currentAction; }
            set { this.currentAction = value; }
        }

        public int Progress
        {
            get { return this.progress; }
            set { this.progress = value; }
        }
    }
}
