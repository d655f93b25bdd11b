/*
 * Buffers log records in a queue and hands them, one at a time, to subscribers of Enqueued on a
 * single background worker thread. Callers add records with Enqueue, which wakes the worker
 * through an auto-reset event. The worker takes records out under the shared lock and raises
 * Enqueued outside it. Start must be called once after construction. While isDBInit is -1 the
 * worker holds records back, and Stop aborts it.
 */
using System;
using System.Collections.Generic;
using System.Threading;


namespace LogWriter
{
    public class AutoQueue
    {
       #region ( 내부 변수 )
        public delegate void AutoQueueEnqueued<T>(object sender, stLogData ostLogData);
        public  event AutoQueueEnqueued<stLogData> Enqueued;

        private System.Threading.Thread m_InQDrainer;
        private Queue<stLogData> m_InQueue = new Queue<stLogData>();
        private System.Threading.AutoResetEvent m_QueueEmpty = new System.Threading.AutoResetEvent(false);

        private object m_Lock = new object();
        private bool m_Enabled = false;

        protected string m_Name;

        /// <summary>
        /// While this stays -1 the worker delivers nothing and polls every millisecond; any other
        /// value, set from outside, lets queued records flow.
        /// </summary>
        public short isDBInit = -1; //DB 초기화 상태 변수
        #endregion ( 내부 변수 )

        #region ( 생성자 )
        public AutoQueue(string name)
        {
            Name = name;
            // The worker is created here but runs only after Start, which can be called once; Stop
            // discards the thread. As a background thread it does not keep the process alive.
            m_InQDrainer = new Thread(new ThreadStart(startInQDraining));
            m_InQDrainer.Name = Name;
            m_InQDrainer.IsBackground = true;
        }

        #endregion ( 생성자 )

        #region ( 프로퍼티 )
        public bool Enabled
        {
            get { lock (m_Lock) { return m_Enabled; } }
            set { lock (m_Lock) { m_Enabled = value; } }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int Count
        {
            get
            {
                if (this.m_InQueue != null)
                {
                    return this.m_InQueue.Count;
                }
                return 0;

            }

        }
        #endregion ( 프로퍼티 )

        #region ( 메소드 )

        #region ( Start() )
        public void Start()
        {
            this.m_InQDrainer.Start();
        }

        #endregion ( Start() )

        #region ( Stop() )
        public void Stop()
        {
            // The abort surfaces in the worker's outer catch and ends it; clearing the reference
            // means this instance cannot be started again.
            this.m_InQDrainer.Abort();
            this.m_InQDrainer = null;
            return;
        }

        #endregion ( Stop() )

        #region ( Enqueue() )
        /// <summary>
        /// A record is kept only when Enqueued has a subscriber, otherwise it is dropped, yet the
        /// worker is signalled either way.
        /// </summary>
        public void Enqueue<T>(stLogData o)
        {
            if (Enqueued != null)
            {
                lock (m_Lock)
                {
                    this.m_InQueue.Enqueue(o);
                }
            }
            this.m_QueueEmpty.Set();
        }



        #region ( 스레드 준비 )
         private void startInQDraining()
         {
             // Any exception escaping the loop, including the abort from Stop, ends the worker for
             // good.
             try
             {
                 int countQ = 0;


                 while (true)
                 {
                     // The count read here fixes the batch size, so records added during the drain
                     // wait for the next pass.
                     lock (m_Lock) { countQ = m_InQueue.Count; }

                     if (countQ == 0)
                     {
                         // After waking, countQ is still 0, so the loop below runs no times and
                         // the next pass reads the new count.
                         m_QueueEmpty.WaitOne();
                     }

                     // Drain input queue

                     if (isDBInit == -1)
                     {
                         // Records stay queued during this polling.
                         Thread.Sleep(1);
                         continue;
                     }

                     for (int sessionCount=0; sessionCount < countQ; sessionCount++)
                     {
                         stLogData o;
                         lock (m_Lock)
                         {
                             o = m_InQueue.Dequeue();
                         }

                         // A throwing subscriber loses only its own record, and the batch goes on.
                         try
                         {
                             if (Enqueued != null) Enqueued(this, o);
                         }
                         catch (Exception ex)
                         {
                         }
                     }
                     // Clearing a signal set during the drain loses nothing, because the next pass
                     // re-reads the count before waiting.
                     m_QueueEmpty.Reset();//큐가 비면 이벤트 없음확인 
                 }
             }
             catch (Exception ex)
             {
               
             }
         }

         #endregion ( 스레드 준비 )


         #endregion ( Enqueue() )
         #endregion ( 메소드 )
    }
}
