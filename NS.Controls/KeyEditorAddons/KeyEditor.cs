using System;
using System.Windows.Forms;

namespace NS.Controls.KeyEditorAddons
{
    /// <summary>
    /// Whole-number editor driven by keys: digits append to the value, Backspace removes its last
    /// digit, and a digit that would take the value past the limit of the assigned phase is refused.
    /// A coordinates phase also takes the hemisphere: N/S (or E/W) show before the degrees, and S or
    /// W make the value negative.
    /// </summary>
    public class KeyEditor : TextBox
    {
        /// <summary>Which values the editor takes.</summary>
        public enum PhasesType
        {
            /// <summary>Degrees with a hemisphere: 0 to 90 for N/S, 0 to 180 for E/W.</summary>
            Coordinates,
            /// <summary>Minutes or seconds, 0 to 59.</summary>
            _0_59,
            /// <summary>Any non-negative whole number.</summary>
            _All
        }

        /// <summary>Where the editor is placed.</summary>
        public enum EditorLocations
        {
            DMS
        }

        /// <summary>The hemisphere letters of a coordinates editor.</summary>
        public enum DMS
        {
            NS,
            WE
        }

        private PhasesType m_phase = PhasesType._All;
        private DMS m_hemispheres;
        private bool m_negative;
        private int m_value;

        public KeyEditor()
        {
            ShortcutsEnabled = false;
            TextAlign = HorizontalAlignment.Right;
            render();
        }

        public void phasesAssignment(PhasesType phase, EditorLocations location, DMS hemispheres = DMS.NS)
        {
            m_phase = phase;
            m_hemispheres = hemispheres;
            render();
        }

        /// <summary>
        /// The signed value, 0 until a digit is typed.
        /// </summary>
        public int Value
        {
            get { return m_negative ? -m_value : m_value; }
            set
            {
                m_negative = value < 0 && m_phase == PhasesType.Coordinates;
                m_value = Math.Min(Math.Abs(value), limit());
                render();
            }
        }

        /// <summary>
        /// True for S or W. Kept apart from Value, so a hemisphere with 0 degrees is not lost.
        /// </summary>
        public bool Negative
        {
            get { return m_negative; }
            set
            {
                m_negative = value && m_phase == PhasesType.Coordinates;
                render();
            }
        }

        private int limit()
        {
            switch (m_phase)
            {
                case PhasesType.Coordinates:
                    return m_hemispheres == DMS.NS ? 90 : 180;
                case PhasesType._0_59:
                    return 59;
                default:
                    return int.MaxValue;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete would edit the text behind the value's back.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == '\t' || e.KeyChar == '\r' || e.KeyChar == (char)Keys.Escape)
                return;
            e.Handled = true;
            char key = char.ToUpperInvariant(e.KeyChar);
            if (key >= '0' && key <= '9')
            {
                long value = m_value * 10L + (key - '0');
                if (value > limit())
                    return;
                m_value = (int)value;
            }
            else if (key == '\b')
                m_value /= 10;
            else if (m_phase == PhasesType.Coordinates && key == (m_hemispheres == DMS.NS ? 'N' : 'E'))
                m_negative = false;
            else if (m_phase == PhasesType.Coordinates && key == (m_hemispheres == DMS.NS ? 'S' : 'W'))
                m_negative = true;
            else
                return;
            render();
        }

        private void render()
        {
            string number = m_value.ToString();
            if (m_phase == PhasesType.Coordinates)
            {
                char hemisphere = m_hemispheres == DMS.NS ? (m_negative ? 'S' : 'N') : (m_negative ? 'W' : 'E');
                number = hemisphere + " " + number;
            }
            Text = number;
            SelectionStart = Text.Length;
        }
    }
}
