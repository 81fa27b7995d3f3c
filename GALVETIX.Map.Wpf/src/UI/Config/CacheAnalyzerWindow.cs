/*
 * Window wrapping the cache analyzer control: its title comes from the control's analyzer, and
 * AnalyzeCache forwards the directory to the control.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Map.Common.Tiles.Loading;
using GALVETIX.Map.Wpf.Engine;
namespace GALVETIX.Map.Wpf.UI.Config
{
    public partial class CacheAnalyzerWindow : Window
    {
        public CacheAnalyzerWindow()
        {
            InitializeComponent();
            Title = m_cacheAnalyzerControl.Analyzer.TextTitle;
        }
        public void AnalyzeCache(string directoryName)
        {
            m_cacheAnalyzerControl.AnalyzeCache(directoryName);
        }
    }
}
