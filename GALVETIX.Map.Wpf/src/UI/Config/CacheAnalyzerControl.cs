/*
 * Hosts a cache analyzer and shows its text report in a text box. AnalyzeCache puts the analyzer's
 * "calculating" text in the box and starts the analysis of a directory. When the analyzer raises
 * Done, the handler moves to the UI thread if needed and replaces that text with the analyzer's
 * report. The owner calls Destroy to dispose the analyzer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
namespace GALVETIX.Map.Wpf.UI.Config
{
    public partial class CacheAnalyzerControl : UserControl
    {
        internal TilesCacheAnalyzer Analyzer { get; private set; }
        public CacheAnalyzerControl()
        {
            InitializeComponent();
            Analyzer = new TilesCacheAnalyzer();
            Analyzer.Done += m_analyzer_Done;
        }
        /// <summary>
        /// Done may be raised off the UI thread, so the handler re-posts itself through the
        /// dispatcher with the same arguments and writes the report on that second pass.
        /// </summary>
        private void m_analyzer_Done(object sender, EventArgs e)
        {
            try
            {
                if (Dispatcher.Thread == System.Threading.Thread.CurrentThread)
                {
                    m_boxReport.Text = Analyzer.ToString();
                }
                else
                    Dispatcher.BeginInvoke(new EventHandler(m_analyzer_Done), sender, e);
            }
            catch (Exception ex)
            {
                Analyzer.OnException(this, ex);
            }
        }
        public void AnalyzeCache(string directoryName)
        {
            try
            {
                // Does nothing until the control is loaded, so an early call starts no analysis.
                if (!IsLoaded)
                    return;
                m_boxReport.Text = Analyzer.TextCalculating;
                Analyzer.Analyze(directoryName, true);
            }
            catch (Exception ex)
            {
                Analyzer.OnException(this, ex);
            }
        }
        public void Destroy()
        {
            Analyzer.Dispose();
        }
    }
}
