using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Test helpers for the program's forms: answering a modal dialog from inside its own loop,
	/// clicking a control, and reading a form's private fields as the designer declared them.
	/// </summary>
	internal static class Ui
	{
		/// <summary>
		/// Once a visible form whose type is named typeName opens (e.g. a modal dialog shown after
		/// this call) and is not yet answered, runs answer on it from the UI thread's message loop.
		/// </summary>
		public static void WhenShown(string typeName, Action<Form> answer)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name == typeName && form.Visible && form.DialogResult == DialogResult.None)
					{
						timer.Stop();
						timer.Dispose();
						answer(form);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>Raises the control's Click as a mouse click would.</summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>A private or internal field of the object, by name.</summary>
		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls a private method of the object, by name.</summary>
		public static object Call(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.Invoke(owner, args);
		}
	}
}
