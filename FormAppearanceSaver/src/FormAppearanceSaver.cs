using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FormAppearanceSaver
{
	/// <summary>
	/// FormAppearanceSaver is a not-so visible component that provides access
	/// to FormAppearanceSaver features through a RegistryPath property shown 
	/// in the Properties panel.	
	/// </summary>
	[ProvideProperty("RegistryPath", typeof(Component))]
	public class FormAppearanceSaver : System.ComponentModel.Component, IExtenderProvider 
	{
        private const string StateRegName = "FormState";
        private const string BoundsRegName = "Bounds";
        /// <summary>
        /// Four Int32 values (X, Y, Width, Height) at 4 bytes each, so 16 bytes; a stored Bounds
        /// value of any other length is ignored on load.
        /// </summary>
        private const int BoundsBufferLength = 4 * sizeof(int);
        
        #region Private Members
		
		/// <summary>
		/// The form to which the registry path will be set.
		/// </summary>
		private Form mForm = null;

		/// <summary>
		/// The registry key where the form info will be stored.
		/// </summary>
		private string mRegistryPath = string.Empty;

		/// <summary>
		/// The form's current bounds.
		/// </summary>
		private Rectangle mFormBounds;

		/// <summary>
		/// The form's state at the time of the Closing event.
		/// </summary>
		private FormWindowState mState;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormAppearanceSaver(IContainer container) 
		{
			// Adding the component to the container ties its disposal to the owning form's
			// components.
			container.Add(this);
			InitializeComponent();
		}

		public FormAppearanceSaver() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Indicates whether this component will provide its features to the 
		/// specified extendee.
		/// </summary>
		bool IExtenderProvider.CanExtend(object extendee) 
		{
			// Provide access to features only if the extendee is a Form.
			return (extendee is Form);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
		}

        private void RegisterEventsOnForm()
        {
            mForm.Load += new EventHandler(LoadHandler);
            mForm.Closing += new CancelEventHandler(ClosingHandler);
            mForm.LocationChanged += new EventHandler(LocationChangedHandler);
            mForm.SizeChanged += new EventHandler(SizeChangedHandler);
        }
        
        private void LoadHandler(object sender, EventArgs args) 
        {
            bool isKeyExists = false;

			FormWindowState state = FormWindowState.Normal;
			Rectangle bounds = new Rectangle(0, 0, 0, 0);

            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(mRegistryPath);

            if (rKey != null)
            {
                try
                {
                    string[] valueNames = rKey.GetValueNames();
                    // Saved data is used only when both values are present; if either is missing
                    // the form keeps its designer bounds and state.
                    if ((Array.IndexOf(valueNames, StateRegName) != -1) 
                        && (Array.IndexOf(valueNames, BoundsRegName) != -1))
                    {
                        byte[] boundsBuffer = (byte[])rKey.GetValue(BoundsRegName);
                        if (boundsBuffer != null && boundsBuffer.Length == BoundsBufferLength)
                        {
                            isKeyExists = true;

                            // The state is written as an int, so the stored value unboxes to int
                            // and converts to the enum.
                            state = (FormWindowState)rKey.GetValue(StateRegName);

                            MemoryStream ms = new MemoryStream(boundsBuffer);
                            BinaryReader reader = new BinaryReader(ms);
                            // Reads in the same order ClosingHandler writes: X, Y, Width, Height.
                            bounds = new Rectangle(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
                        }
                    }
                }
                finally
                {
                    // The key is closed even when a read or a cast throws.
                    rKey.Close();
                }
            }

			if (isKeyExists)
			{
				// Bounds are applied before the window state, so a form saved as maximized still
				// gets its saved normal bounds to return to when restored.
				mForm.DesktopBounds = mFormBounds = bounds;
				mForm.WindowState = mState = state; 
			}
			else
			{
				// With nothing saved, the form's current appearance is recorded so that closing
				// without moving or resizing still writes valid values.
				mState = mForm.WindowState;
				mFormBounds = mForm.DesktopBounds;
			}            
        }

        private void LocationChangedHandler(object sender, EventArgs args)
        {
            // Bounds are tracked only in the Normal state, so the size of a maximized or minimized
            // window never replaces the normal bounds that get saved.
            mState = mForm.WindowState;
            if(mState == FormWindowState.Normal)
                mFormBounds = mForm.DesktopBounds;
        }

        private void SizeChangedHandler(object sender, EventArgs args)
        {
            mState = mForm.WindowState;
            if (mState == FormWindowState.Normal)
                mFormBounds = mForm.DesktopBounds;
        }

        private void ClosingHandler(object sender, CancelEventArgs args)
        {
			// Same rule as the move and resize handlers: a form closed while maximized saves its
			// last normal bounds together with the Maximized state.
			mState = mForm.WindowState;
            if(mForm.WindowState == FormWindowState.Normal)
                mFormBounds = mForm.DesktopBounds;

			// CreateSubKey opens the key if it exists and creates it otherwise, so the first close
			// of a form creates its storage.
			RegistryKey rKey = Registry.CurrentUser.CreateSubKey(mRegistryPath);
            if (rKey != null)
            {
                try
                {
                    rKey.SetValue(StateRegName, (int)mState);

                    // Values are written in the order LoadHandler reads them; changing the order
                    // or the count breaks the 16-byte length check on load.
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(ms);
                    writer.Write(mFormBounds.X);
                    writer.Write(mFormBounds.Y);
                    writer.Write(mFormBounds.Width);
                    writer.Write(mFormBounds.Height);
                    writer.Flush();
                    rKey.SetValue(BoundsRegName, ms.ToArray());
                }
                finally
                {
                    rKey.Close();
                }
            }
        }
        
        #region Properties

        /// <summary>
		/// Provides the value for the RegistryPath extender property.
		/// </summary>
		/// <param name="form">
		/// The form owning the RegistryPath extender property.
		/// </param>
		[Category("Appearance"), Description("The location in the Windows registry under HKEY_CURRENT_USER where the form appearance information will be stored.")]
		public string GetRegistryPath(Component form) 
		{
			return mRegistryPath;
		}

		/// <summary>
		/// Provides the assignment when a value is specified for the RegistryPath extender
		/// property.
		/// </summary>
		/// <param name="form">
		/// The form owning the RegistryPath extender property.
		/// </param>
		/// <param name="value">
		/// The new value for the RegistryPath extender property.
		/// </param>
		public void SetRegistryPath(Component form, string value) 
		{
			if (value == null) 
			{
				value = string.Empty;
			}

			mRegistryPath = value;
			// Only the first form that receives a path is hooked; later calls change the path but
			// never move the event handlers to another form.
			if (mForm == null && form != null) 
			{
				// CanExtend admits only Form extendees, so the designer only calls this with a
				// Form or null.
				mForm = (Form)form;
				RegisterEventsOnForm();
			}
		}
		#endregion

		#region Implementation of the ShouldSerialize/Reset extender properties

		/// <summary>
		/// Resets the RegistryPath extender property to an empty string ("").
		/// </summary>
		public void ResetRegistryPath() 
		{
			mRegistryPath = string.Empty;
		}

		/// <summary>
		/// Indicates whether the current value for RegistryPath is the default.
		/// In this case, the RegistryPath property always needs to be serialized
		/// so it can be initialized on the form passed to the
		/// designer. For example, see how the Text property is
		/// initialized on the form.
		/// </summary>
		/// <returns>
		/// false if the RegistryPath property needs to be serialized; otherwise, true.
		/// </returns>
		public bool ShouldSerializeRegistryPath() 
		{
			return mRegistryPath == string.Empty;
		}
		#endregion
	}
}
