/*
 * Plain settings holder for a window's chrome. The icon, maximize, minimize, resize and
 * close-cross flags all start as true, and the title starts as an empty string, so a fresh
 * instance describes a fully enabled window. It has no behaviour of its own: each property only
 * reads or writes its backing field.
 */
using System;


namespace GALVETIX.Swift.CPS.CommonObjects
{
    public class WindowOptions
    {
        public bool ShowIcon
        {
            get{return m_showIcon;}
            set{m_showIcon=value;}
        }

        public bool AllowMaximize
        {
            get{return m_allowMaximize;}
            set{m_allowMaximize=value;}
        }

        public bool AllowMinimize
        {
            get{return m_allowMinimize;}
            set{m_allowMinimize=value;}
        }

        public bool AllowResize
        {
            get{return m_allowResize;}
            set{m_allowResize=value;}
        }

        public bool ShowCloseCrossBtn
        {
            get{return m_showCloseCrossBtn;}
            set{m_showCloseCrossBtn=value;}
        }

        public string Title
        {
          get{return m_title;}
          set{m_title=value;}
        }
        
        private bool m_showIcon = true;
        private bool m_allowMaximize = true;
        private bool m_allowMinimize = true;
        private bool m_allowResize = true;
        private bool m_showCloseCrossBtn = true;

       
        private string m_title = String.Empty;
    }
}
