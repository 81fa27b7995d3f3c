/*
 * Combines progress from several named sub-operations into one overall figure. Callers register
 * each sub-operation with Add, which adds its maximum to the combined ProgressMax. They then call
 * Start with a key and pass the returned object to the work, whose reports update that key's slot.
 * Each report sums the current values of every slot and forwards a SwiftMultiProgressEventArgs
 * with the combined total and a per-key breakdown to the base handler.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GALVETIX.Swift.DeviceConnectors
{
    public class SwiftIterationsProgress : SwiftProgress
    {
        /// <summary>
        /// Each array in m_iterations holds the maximum at index 0 and the latest reported value at
        /// index 1.
        /// </summary>
        public const byte ValueIdx = 1;
        public const byte MaxValueIdx = 0;

        public long ProgressMax { get; private set; }

        private string m_currentKey;

        private readonly Dictionary<string, int[]> m_iterations = new Dictionary<string, int[]>();

        public SwiftIterationsProgress(Action<SwiftProgressEventArgs> handler) 
            : base(handler)
        {
        }

        public SwiftIterationsProgress(Action<SwiftProgressEventArgs> handler, CancellationToken token)
            : base(handler, token)
        {
        }

        public SwiftIterationsProgress(Action<SwiftProgressEventArgs> handler, CancellationToken token, OperationAbortedCallback abortedCallback)
           : base(handler, token, abortedCallback)
        {
        }

        public void Add(string key, int maxValue)
        {
            // A duplicate key makes Dictionary.Add throw before ProgressMax changes.
            m_iterations.Add(key, new[] {maxValue, 0});
            ProgressMax += maxValue;
        }

        public SwiftProgress Start(string key)
        {
            m_currentKey = key;
            return this;
        }

        protected override void OnReport(SwiftProgressEventArgs e)
        {
            if (ProgressMax == 0)
            {
                throw new InvalidOperationException("ProgressMax not set");
            }

            if (string.IsNullOrEmpty(m_currentKey))
            {
                throw new InvalidOperationException("Operation not set, use method 'Start'");
            }

            // An unknown current key throws KeyNotFoundException here.
            m_iterations[m_currentKey][ValueIdx] = (int) e.Progress;

            // Example: after Add("a",10) and Add("b",30), ProgressMax is 40; with a at 10 and b
            // reported at 15, the sum is 25 of 40.
            int sum = 0;
            foreach (KeyValuePair<string, int[]> kvp in m_iterations)
            {
                sum += kvp.Value[ValueIdx];
            }


            // The dictionary is copied but its arrays are shared, so they still reflect later
            // reports.
            var args = new SwiftMultiProgressEventArgs(ProgressMax, sum, e.OperationDescription, new Dictionary<string, int[]>(m_iterations))
            {
                InProgress = e.InProgress
            };
            
            base.OnReport(args);
        }
    }
}
