/*
 * Runs queued actions on a bounded set of threads at below-normal priority, by default three per
 * processor. Enqueue adds an action and starts a thread in the first free slot, if there is one.
 * Each thread drains the queue and frees its slot when the queue is empty or after Cancel. The
 * workers array is the lock that guards both the slots and the handoff from the queue. Create
 * keeps one shared instance, made on the first call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace Zalvozo.MusicPlayer.Threading
{
    internal class AsynchronousQueuedWorker
    {
        // Fields
        private Queue actions;
        private const int DEFAULT_WORKERS_COUNT = 3;
        private static AsynchronousQueuedWorker asyncWorker;
        private bool enabled;
        private Thread[] workers;

        // Constructors
        public AsynchronousQueuedWorker()
        {
            // Example: on 4 processors this gives 12 slots.
            this.InitializeWorkers(DEFAULT_WORKERS_COUNT * Environment.ProcessorCount);
        }

        public AsynchronousQueuedWorker(int workersCount)
        {
            this.InitializeWorkers(workersCount);
        }

        // Methods
        public void Cancel()
        {
            this.enabled = false;
        }

        public static AsynchronousQueuedWorker Create()
        {
            if (asyncWorker == null)
                asyncWorker = new AsynchronousQueuedWorker();
            return asyncWorker;
        }

        /// <summary>
        /// The count matters only on the first call; later calls return the existing instance
        /// whatever count they pass.
        /// </summary>
        public static AsynchronousQueuedWorker Create(int workersCount)
        {
            if (asyncWorker == null)
                asyncWorker = new AsynchronousQueuedWorker(workersCount);
            return asyncWorker;
        }

        public static void Destroy()
        {
            if (asyncWorker != null)
            {
                asyncWorker.Dispose();
            }
        }

        public void Dispose()
        {
            this.Cancel();
        }

        /// <summary>
        /// A worker that finds the queue empty frees its slot under the same lock, so an action
        /// queued meanwhile either reaches that worker or finds the slot free.
        /// </summary>
        public void Enqueue(AsynchronousQueuedAction action)
        {
            lock (this.workers)
            {
                // If every slot is busy, the action waits in the queue, and a running worker picks
                // it up when it loops back.
                this.actions.Enqueue(action);
                for (int i = 0; i < this.workers.Length; i++)
                {
                    if (this.workers[i] == null)
                    {
                        this.workers[i] = new Thread(new ParameterizedThreadStart(Execute));
                        this.workers[i].Priority = ThreadPriority.BelowNormal;
                        this.workers[i].Start(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Takes actions one after another until the queue is empty: a loop, so a long queue does
        /// not deepen the worker's stack.
        /// </summary>
        private void Execute(object oIndex)
        {
            int index = (int)oIndex;
            AsynchronousQueuedAction action = null;
            while (true)
            {
                lock (this.workers)
                {
                    try
                    {
                        // Dequeue throws on an empty queue, and the catch leaves action null,
                        // which ends this worker.
                        action = (AsynchronousQueuedAction)this.actions.Dequeue();
                    }
                    catch {}
                    // After Cancel, a worker stops at its next pass and leaves the rest of the
                    // queue untaken.
                    if ((!this.enabled) || (action==null))
                    {
                        this.workers[index] = null;
                        return;
                    }
                }
                // The action runs outside the lock, so other workers and Enqueue are not held up
                // while it runs.
                action.Execute();
                action.Dispose();
                action = null;
            }
        }

        private void InitializeWorkers(int count)
        {
            this.actions = Queue.Synchronized(new Queue());
            this.workers = new Thread[count];
            this.enabled = true;
        }

        // Properties
        public int ActiveWorkers
        {
            get
            {
                int count = 0;
                for (int i = 0; i < this.workers.Length; i++)
                {
                    // Counts the slots whose thread is still alive; the array is read without the
                    // lock, so the result is only a snapshot.
                    if ((this.workers[i] != null) && this.workers[i].IsAlive)
                        count++;
                }
                return count;
            }
        }
    }
}
