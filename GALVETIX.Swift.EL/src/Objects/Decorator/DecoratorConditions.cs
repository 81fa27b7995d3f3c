/*
 * Supplies a set of SwiftElCondition objects that subclasses expose by overriding GetObject,
 * GetName and CheckName; the base methods here return nothing. The base class uses GetObject to
 * add those conditions to a handler or remove them from the handlers that own them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
namespace GALVETIX.Swift.EL.Objects.Decorator
{
   public class DecoratorConditions:BusinessEntityBaseEl,ICloneable
   {
       public virtual bool CheckName(string name)
       {
           return false;
       }
       public virtual string GetName()
       {
           return null;
       }
       public virtual SwiftElCondition[] GetObject()
       {
           return null;
       }
       /// <summary>
       /// Returns false if handler or GetObject is null; an empty array still returns true.
       /// GetObject is called twice, so an override should return the same array each time.
       /// </summary>
       public bool GetAction(SwiftElHandler handler)
       {
           if (handler != null)
               if (GetObject()!= null)
               {
                   foreach(SwiftElCondition itm in GetObject())
                   handler.SwiftConditions.Add(itm);
                   return true;
               }
           return false;
       }
       public bool DeleteAction()
       {
           bool removed = false;
           // The owning handler comes from each condition's GetParent rather than from an
           // argument, so conditions whose parent is not a SwiftElHandler are left in place.
           if (GetObject() != null)
               foreach (SwiftElCondition itm in GetObject())
               {
                   SwiftElHandler parent = itm.GetParent() as SwiftElHandler;
                   if (parent != null)
                   {
                       parent.SwiftConditions.Remove(itm);
                       // Every condition whose parent is a handler is removed.
                       removed = true;
                   }
               }
           return removed;
       }
       public virtual object Clone()
       {
           // The copy is shallow, so reference fields stay shared with the original.
           return this.MemberwiseClone();
       }
       
   }
}
