/*
 * Carries the name of an action that is starting; the name can be set after construction, and the
 * parameterless form leaves it null.
 */
namespace Zalvozo.MusicPlayer.Threading
{
    internal class ActionStartEventArgs
    {
        // Fields
        private string actionName;

        // Constructors
        public ActionStartEventArgs() { }

        public ActionStartEventArgs(string actionName)
            : this()
        {
            this.actionName = actionName;
        }

        // Properties
        public string ActionName
        {
            get { return this.actionName; }
            set { this.actionName = value; }
        }
    }
}
