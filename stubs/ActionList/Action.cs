// Stand-in for the third-party ActionList component library (not in this repository, served by
// no registry): an action that menu items and controls are bound to.
using System;
using System.ComponentModel;

namespace ActionList.Actions
{
	/// <summary>
	/// A command whose state its Update handlers set and whose Execute its bound targets raise.
	/// An action that is not Visible is not available at all.
	/// </summary>
	public class Action : Component
	{
		private bool mEnabled = true;
		private bool mVisible = true;

		public Action()
		{
		}

		public Action(IContainer container)
		{
			container.Add(this);
		}

		public bool Enabled
		{
			get
			{
				return mEnabled;
			}
			set
			{
				mEnabled = value;
			}
		}

		public bool Visible
		{
			get
			{
				return mVisible;
			}
			set
			{
				mVisible = value;
			}
		}

		/// <summary>Raised when a bound target is clicked while the action is available.</summary>
		public event EventHandler Execute;

		/// <summary>Raised when the action list refreshes the state of its actions.</summary>
		public event EventHandler Update;

		internal void DoUpdate()
		{
			if (Update != null)
				Update(this, EventArgs.Empty);
		}

		internal void DoExecute(object target)
		{
			if (mEnabled && mVisible && Execute != null)
				Execute(target, EventArgs.Empty);
		}
	}
}
