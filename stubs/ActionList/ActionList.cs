// Stand-in for the third-party ActionList component library (not in this repository, served by
// no registry): the list that binds menu items and controls to actions and keeps their state.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActionList.Actions
{
	/// <summary>
	/// Binds targets (menu items and controls) to actions: a click on a target raises its action's
	/// Execute, and on Application.Idle, or at once on ForceUpdate, each action raises Update and
	/// its targets take Enabled and Visible from it. A hidden action's targets are also disabled.
	/// </summary>
	public class ActionList : Component
	{
		private readonly Hashtable mTargets = new Hashtable();
		private readonly ArrayList mActions = new ArrayList();

		public ActionList()
		{
			Application.Idle += new EventHandler(Application_Idle);
		}

		public ActionList(IContainer container) : this()
		{
			container.Add(this);
		}

		public void SetAction(object target, Action action)
		{
			if (!mTargets.Contains(target))
			{
				if (target is MenuItem)
					((MenuItem)target).Click += new EventHandler(Target_Click);
				else
					((Control)target).Click += new EventHandler(Target_Click);
			}
			mTargets[target] = action;
			if (!mActions.Contains(action))
				mActions.Add(action);
		}

		/// <summary>Refreshes every action and its targets now.</summary>
		public void ForceUpdate()
		{
			foreach (Action action in mActions)
				action.DoUpdate();

			foreach (DictionaryEntry entry in mTargets)
			{
				Action action = (Action)entry.Value;
				bool enabled = action.Enabled && action.Visible;
				MenuItem menuItem = entry.Key as MenuItem;
				if (menuItem != null)
				{
					if (menuItem.Enabled != enabled)
						menuItem.Enabled = enabled;
					if (menuItem.Visible != action.Visible)
						menuItem.Visible = action.Visible;
				}
				else
				{
					Control control = (Control)entry.Key;
					if (control.Enabled != enabled)
						control.Enabled = enabled;
					if (control.Visible != action.Visible)
						control.Visible = action.Visible;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			Application.Idle -= new EventHandler(Application_Idle);
			base.Dispose(disposing);
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			ForceUpdate();
		}

		private void Target_Click(object sender, EventArgs e)
		{
			((Action)mTargets[sender]).DoExecute(sender);
		}
	}
}
