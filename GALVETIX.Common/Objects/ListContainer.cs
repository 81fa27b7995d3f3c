/*
 * Holds a ListChanged event that ListChangedThrowEvent raises with this object as sender and null
 * arguments, only when it has subscribers.
 */
using System;

namespace GALVETIX.Common.Objects
{
    public class ListContainer
    {
        public event EventHandler ListChanged;

        //methoden
        public void ListChangedThrowEvent()
        {
            if (ListChanged != null) ListChanged(this, null);
        }
    }
}
