using System;

namespace Zalvozo.MusicPlayer.Threading
{
    ///<summary>Rappresenta un'azione eseguibile in modo asincrono su di una lista.</summary>
    internal class AsynchronousQueuedAction : IDisposable
    {
        private AsynchronousAction action;
        private object param;

        public AsynchronousQueuedAction(AsynchronousAction action, object param)
        {
            this.action = action;
            this.param = param;
        }

        ///<summary>Pulisce i riferimenti alle variabili passate per parametro al costruttore.</summary>
        public void Dispose()
        {
            action = null;
            param = null;
        }
        ///<summary>Esegue l'azione asincrona.</summary>
        public void Execute()
        {
            // Skipping a null action lets a disposed entry still in the queue run harmlessly.
            if (action != null) action.Invoke(param);
        }
    }
}
