/*
 * Gives decorator actions change notification and default hooks that subclasses override to supply
 * their Swift functions. GetAction and GetActionStop append those functions to a handler's
 * function list. DeleteAction later detaches them from whichever handler each function reports as
 * its parent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
	public class BusinessEntityBaseEl : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate first means a subscriber removed between the null check and the
			// call cannot cause a null invocation.
			var handler = PropertyChanged;

			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual ValidationObjectInfo Validate()
		{
			return null;
		}
	}

	public class DecoratorActions : BusinessEntityBaseEl
	{
		public virtual bool CheckName(string name)
		{
			return false;
		}

		public virtual string GetName()
		{
			return null;
		}

		public virtual SwiftElFunction[] GetObject()
		{
			return null;
		}

		public virtual SwiftElFunction[] GetObjectStop()
		{
			return null;
		}

		public virtual SwiftElHandler GetAction(SwiftElHandler handler)
		{
			if (handler != null)
			{
				var functions = GetObject();

				if (functions != null)
				{
					for (int i = 0; i < functions.Length; i++)
					{
						handler.SwiftFuns.Add(functions[i]);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns true when the handler is non-null and GetObjectStop gives an array, even an
		/// empty one; otherwise nothing is added and it returns false.
		/// </summary>
		public bool GetActionStop(SwiftElHandler handler)
		{
			if (handler != null)
			{
				var functions = GetObjectStop();

				if (functions != null)
				{
					for (int i = 0; i < functions.Length; i++)
					{
						handler.SwiftFuns.Add(functions[i]);
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns false when GetObject gives null or an empty array, or when no function has a
		/// handler as parent.
		/// </summary>
		public bool DeleteAction()
		{
			var removed = false;

			if (GetObject() != null)
			{
				var functions = GetObject();

				for (int i = 0; i < functions.Length; i++)
				{
					var handler = functions[i].GetParent() as SwiftElHandler;

					if (handler != null)
					{
						handler.SwiftFuns.Remove(functions[i]);

						// Every function whose parent is a handler gets removed.
						removed = true;
					}
				}
			}

			return removed;
		}

	}
}
