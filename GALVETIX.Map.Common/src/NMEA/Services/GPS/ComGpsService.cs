/*
 * Reads NMEA lines from a serial port on a background thread and publishes them through the static
 * SentenceReceived event. Start opens the port and launches loop. Each iteration reads one line
 * while holding the named Locker, parses it in execute, and raises the event with the raw sentence
 * text, the parsed sentence and a new NmeaGpsItem. Stop clears the active flag, closes the port,
 * waits briefly for the thread and may abort it. The event is static, so handlers receive
 * sentences from every instance.
 */
using GALVETIX.Map.Common.Components;
using GALVETIX.Map.Common.NMEA.Sentences;
using System;
using System.IO.Ports;
using System.Threading;

namespace GALVETIX.Map.Common.NMEA.Services.GPS
{
    public class ComGpsService
    {
        /// <summary>
        /// Handlers run on the reader thread while m_locker is held, because execute is called
        /// inside the lock.
        /// </summary>
        public static event Action<string, NmeaSentence, NmeaGpsItem> SentenceReceived;

        SerialPort m_port = new SerialPort();

        private string m_name;
        private Locker m_locker;
        Thread m_thread;
        /// <summary>
        /// Volatile so the loop sees the false written by Stop on another thread.
        /// </summary>
        volatile bool m_active = true;

        DateTime m_time = DateTime.Now;
        Exception Error;

        public ComGpsService(string name)
        {
            m_name = name;
            m_locker = new Locker(m_name);
        }

        public int ThreadIdleTimeoutSec { get; set; }

        public bool IsStopped { get { return m_thread == null || !m_thread.IsAlive; } }

        public bool Start(string portName)
        {
            // A non-null m_thread means a started, unstopped service; Stop resets it to null,
            // which allows Start again. If Open throws, no thread is created.
            if (m_thread != null || string.IsNullOrWhiteSpace(portName))
                return false;

            m_port.PortName = portName;
            m_port.Open();

            m_thread = new Thread(loop);
            m_thread.IsBackground = true;
            // Copies the caller's cultures so culture-dependent work on the reader thread behaves
            // as on the starting thread.
            m_thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            m_thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            m_thread.Name = m_name;
            // Reset here because a previous Stop left it false.
            m_active = true;
            m_thread.Start();

            return true;
        }

        void loop()
        {
            while(m_active)
            {
                try
                {
                    // Also keeps the loop from spinning at full speed when ReadLine keeps
                    // throwing.
                    Thread.Sleep(10);

                    using (Locker.Latch safeLock = m_locker.Lock())
                    {
                        string msg = m_port.ReadLine();
                        execute(msg);
                    }

                    m_time = DateTime.Now;
                }
                catch (Exception ex)
                {
                    // Read and lock errors are stored and the loop carries on; only m_active ends
                    // it.
                    Error = ex;
                }                
            }
        }

        void execute(string line)
        {                
            // Any exception from parsing or from an event handler is swallowed, so one bad line or
            // handler does not end the read loop.
            try
            {
                string sentence = NmeaSentence.GetSentenceString(line);
                if (string.IsNullOrWhiteSpace(sentence))
                    return;

                NmeaSentence nmeaSentence = NmeaSentence.CreateSentenceItem(sentence);

                NmeaGpsItem gpsItem = null;
                // The event is still raised with null sentence and item when the text is not
                // turned into a sentence object.
                if (nmeaSentence!=null)
                    gpsItem = new NmeaGpsItem(nmeaSentence);
                
                onSentenceReceived(sentence, nmeaSentence, gpsItem);
            }
            catch (Exception)
            {
            }
        }
        
        public void Stop()
        {
            // The flag is cleared before the port is closed, so the loop exits at its next check
            // rather than going on to read again.
            m_active = false;
            Thread.Sleep(10);

            if (m_port.IsOpen)
                m_port.Close();

            stop();

            m_thread = null;
        }

        private void stop()
        {
            // Checks up to five times, one second apart. A thread that is sleeping or blocked
            // reports WaitSleepJoin rather than Running, which also ends the wait early.
            for (int i = 0; i < 5; i++)
            {
                if (m_thread == null || !m_thread.IsAlive || m_thread.ThreadState != ThreadState.Running)
                    return;

                Thread.Sleep(1000);
            }

            m_thread.Abort();
        }

        public void Dispose()
        {
            Stop();
        }
                 
        private void onSentenceReceived(string sourceString, NmeaSentence nmeaSentence, NmeaGpsItem gpsItem)
        {
           if (SentenceReceived!=null)
                SentenceReceived(sourceString, nmeaSentence, gpsItem);
        }
    }
}
