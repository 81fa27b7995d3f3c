/*
 * Pairs an arbitrary object with a start date; Extensions keeps one in Window.Tag for GetStartDate
 * and SetStartDate.
 */
using System;


namespace GALVETIX.Swift.CPS.CommonObjects
{
    public class TagInformation
    {

        private object m_tag = null;
        private DateTime m_startDate = DateTime.MinValue;

        public object Tag { get { return this.m_tag; } set { this.m_tag = value; } }
        public DateTime StartDate { get { return this.m_startDate; } set { this.m_startDate = value; } }

    }
}
