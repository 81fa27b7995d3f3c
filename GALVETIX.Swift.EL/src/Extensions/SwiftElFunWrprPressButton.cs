/*
 * A CPS wrapper action that simulates one click of a chosen button by writing the parameters of
 * two PUI send functions, first a press and then a release. The button is stored as an XML
 * attribute and raises a change notification whenever it is set.
 */
using System.IO;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Extensions
{
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    [ElItemLocalization(ElCulture.En, "", Name = "[CPS] Press_Button")]
    public class SwiftElFunWrprPressButton : SwiftElFunction
    {
        //////////////////////////////////////////////////////////////////////////
        //  Members
        private ButtonControlOpcode m_button;

        //////////////////////////////////////////////////////////////////////////
        //  Parameters
        [System.Xml.Serialization.XmlAttribute]
        public ButtonControlOpcode Button
        {
            get { return m_button; }
            set
            {
                m_button = value;
                // Listeners are notified even when the new value equals the old one, since no
                // comparison is made.
                OnPropertyChanged("Button");
            }
        }

        //////////////////////////////////////////////////////////////////////////
        //  Rendering

        public override void RenderParameters(Stream stream)
        {
            // Both functions write into the same stream in this order, so the press always comes
            // before its matching release.
            new SwiftElFuncSendPui { Button = m_button, State = PuiState.Press }.RenderParameters(stream);
            new SwiftElFuncSendPui { Button = m_button, State = PuiState.Release }.RenderParameters(stream);
        }
    }
}
