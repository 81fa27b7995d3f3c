/*
 * Base class for option objects; derived classes call OnIsChanged to raise IsChanged to
 * subscribers.
 */
using System;

namespace GALVETIX.Map.Common.Options
{
	public class ChangeableConfiguration
	{
		public event EventHandler IsChanged;

		protected void OnIsChanged()
		{
			if (this.IsChanged != null)
			{
				this.IsChanged(this, EventArgs.Empty);
			}
		}
	}
}
