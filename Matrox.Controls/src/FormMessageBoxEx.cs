/*
 * Shows a modal message dialog whose answer is a DialogResultEx rather than a plain DialogResult.
 * The size fields hold precomputed layout for the message row, the button row and the detail box.
 * ResizeControlsAndDialog reads those sizes to set the client area and place each control. The
 * detail button flips mShowDetails, recomputes the metrics and lays the dialog out again while it
 * stays open. A result button stores its Tag as the answer, and closing without one falls back to
 * OK or Cancel; each time the form becomes visible it is centred in mBounds.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Matrox.Controls
{
   /// <summary>
   /// Summary description for MessageBoxEx.
   /// </summary>
   internal partial class FormMessageBoxEx : Form
   {
      /// <summary>
      /// Mirrors the native ICONINFO that GetIconInfo fills, so the field order and types must
      /// match it; the bool marshals as a four-byte BOOL by default.
      /// </summary>
      public struct ICONINFO
      {
         public bool IsIcon;
         public int xHotSpot;
         public int yHotspot;
         public IntPtr hbmMask;
         public IntPtr hbmColor;
      }

      [DllImport("User32.dll", CharSet = CharSet.Auto)]
      extern static private bool GetIconInfo( IntPtr hIcon, ref ICONINFO piconinfo );

      [DllImport("User32.dll", CharSet = CharSet.Auto)]
      extern static private bool MessageBeep( int uType );

      /// <summary>
      /// Copies up to cbBuffer bytes of a bitmap's pixels into lpvBits; LoadIcon points it at a
      /// locked GDI+ buffer.
      /// </summary>
      [DllImport("Gdi32.dll", CharSet = CharSet.Auto)]
      extern static private int GetBitmapBits( IntPtr hbmp, int cbBuffer, IntPtr lpvBits );

      [DllImport("Gdi32.dll", CharSet = CharSet.Auto)]
      extern static private bool DeleteObject( IntPtr hObject );

      [DllImport("User32.dll", CharSet = CharSet.Auto)]
      extern static private IntPtr GetActiveWindow();

      #region Private Const

      /// <summary>
      /// Pixel gap around the edges and between the icon, message, button row and detail box.
      /// </summary>
      const int mMargin = 8;

      #endregion

      #region Resources

      static private ResourceManager StringManager = new ResourceManager( "Matrox.Controls.Strings", System.Reflection.Assembly.GetExecutingAssembly() );

      #endregion

      #region Private Fields

      private IWin32Window mOwner;

      private string mText, mDetails, mCaption;
      /// <summary>
      /// Area the dialog is centred in whenever it becomes visible.
      /// </summary>
      private Rectangle mBounds;
      /// <summary>
      /// The Closed handler reads this to pick the fallback result.
      /// </summary>
      private MessageBoxExButtons mButtons;
      /// <summary>
      /// Any value other than None makes the layout reserve room for the picture box and show it.
      /// </summary>
      private MessageBoxIcon mIcon;
      private MessageBoxExDefaultButton mDefaultButton;
      private MessageBoxOptions mOptions;

      /// <summary>
      /// Stays None until a result button is clicked; the Closed handler replaces None with a
      /// fallback.
      /// </summary>
      private DialogResultEx mDialogResultEx;

      private bool mShowDoNotAskAgain;

      /// <summary>
      /// Applied as the message label size on every layout.
      /// </summary>
      private Size mMessageSize;
      /// <summary>
      /// Its height fixes the top of the button row, which is this height plus two margins.
      /// </summary>
      private Size mFirstRowSize;
      /// <summary>
      /// Its width centres the button row, so it must include the detail button, the 32-pixel gap
      /// and the 8-pixel gaps.
      /// </summary>
      private Size mSecondRowSize;
      /// <summary>
      /// Size given to TextBoxDetail on every layout.
      /// </summary>
      private Size mThirdRowSize;
      /// <summary>
      /// Requested client size. ResizeControlsAndDialog may widen it and then overwrites it with
      /// the size the form actually took.
      /// </summary>
      private Size mDialogSize;

      /// <summary>
      /// Count of leading mButtonArray entries that are shown and placed; it must not exceed the
      /// array length.
      /// </summary>
      private int mNumberOfButtons;
      private bool mUseDetails;
      private bool mShowDetails;

      /// <summary>
      /// Result buttons laid out left to right; the click handler reads each one's Tag as the
      /// result.
      /// </summary>
      private Button[] mButtonArray;
      private object[][] mButtonUsage;

      #endregion

      #region Public Properties

      /// <summary>
      /// The Closed handler ensures this is never None once the form has closed.
      /// </summary>
      public DialogResultEx DialogResultEx
      {
         get
         {
            return mDialogResultEx;
         }
      }

      /// <summary>
      /// Passes straight through to the check box state, with no copy of its own.
      /// </summary>
      public bool DoNotAskAgain
      {
         get
         {
            return CheckBoxDoNotAskAgain.Checked;
         }
         set
         {
            CheckBoxDoNotAskAgain.Checked = value;
         }
      }


      #endregion

      #region Controls

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Only managed teardown disposes the component container, which owns the image list
         // created in InitializeComponent.
         if( disposing )
         {
            if( components != null ) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button ButtonDetail;
      private System.Windows.Forms.Button Button1;
      private System.Windows.Forms.Button Button2;
      private System.Windows.Forms.Button Button3;
      private System.Windows.Forms.Button Button4;
      private System.Windows.Forms.Button Button5;
      private System.Windows.Forms.Label LabelMessage;
      private System.Windows.Forms.TextBox TextBoxDetail;
      private System.Windows.Forms.ImageList ImageList;
      private System.Windows.Forms.SaveFileDialog saveFileDialog1;
      private System.Windows.Forms.CheckBox CheckBoxDoNotAskAgain;
      private System.Windows.Forms.PictureBox PictureBoxIcon;
      #endregion

      /// <summary>
      /// Builds every control from the form's localized resources, so the starting positions, sizes
      /// and visibility come from there; ResizeControlsAndDialog later overrides the layout.
      /// Buttons 1 to 5 share Button_Click.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMessageBoxEx));
         this.Button1 = new System.Windows.Forms.Button();
         this.Button2 = new System.Windows.Forms.Button();
         this.Button3 = new System.Windows.Forms.Button();
         this.ButtonDetail = new System.Windows.Forms.Button();
         this.ImageList = new System.Windows.Forms.ImageList(this.components);
         this.LabelMessage = new System.Windows.Forms.Label();
         this.PictureBoxIcon = new System.Windows.Forms.PictureBox();
         this.TextBoxDetail = new System.Windows.Forms.TextBox();
         this.Button4 = new System.Windows.Forms.Button();
         this.Button5 = new System.Windows.Forms.Button();
         this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
         this.CheckBoxDoNotAskAgain = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // Button1
         // 
         this.Button1.AccessibleDescription = ((string)(resources.GetObject("Button1.AccessibleDescription")));
         this.Button1.AccessibleName = ((string)(resources.GetObject("Button1.AccessibleName")));
         this.Button1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Button1.Anchor")));
         this.Button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button1.BackgroundImage")));
         this.Button1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Button1.Dock")));
         this.Button1.Enabled = ((bool)(resources.GetObject("Button1.Enabled")));
         this.Button1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Button1.FlatStyle")));
         this.Button1.Font = ((System.Drawing.Font)(resources.GetObject("Button1.Font")));
         this.Button1.Image = ((System.Drawing.Image)(resources.GetObject("Button1.Image")));
         this.Button1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button1.ImageAlign")));
         this.Button1.ImageIndex = ((int)(resources.GetObject("Button1.ImageIndex")));
         this.Button1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Button1.ImeMode")));
         this.Button1.Location = ((System.Drawing.Point)(resources.GetObject("Button1.Location")));
         this.Button1.Name = "Button1";
         this.Button1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Button1.RightToLeft")));
         this.Button1.Size = ((System.Drawing.Size)(resources.GetObject("Button1.Size")));
         this.Button1.TabIndex = ((int)(resources.GetObject("Button1.TabIndex")));
         this.Button1.Text = resources.GetString("Button1.Text");
         this.Button1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button1.TextAlign")));
         this.Button1.Visible = ((bool)(resources.GetObject("Button1.Visible")));
         this.Button1.Click += new System.EventHandler(this.Button_Click);
         // 
         // Button2
         // 
         this.Button2.AccessibleDescription = ((string)(resources.GetObject("Button2.AccessibleDescription")));
         this.Button2.AccessibleName = ((string)(resources.GetObject("Button2.AccessibleName")));
         this.Button2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Button2.Anchor")));
         this.Button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button2.BackgroundImage")));
         this.Button2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Button2.Dock")));
         this.Button2.Enabled = ((bool)(resources.GetObject("Button2.Enabled")));
         this.Button2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Button2.FlatStyle")));
         this.Button2.Font = ((System.Drawing.Font)(resources.GetObject("Button2.Font")));
         this.Button2.Image = ((System.Drawing.Image)(resources.GetObject("Button2.Image")));
         this.Button2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button2.ImageAlign")));
         this.Button2.ImageIndex = ((int)(resources.GetObject("Button2.ImageIndex")));
         this.Button2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Button2.ImeMode")));
         this.Button2.Location = ((System.Drawing.Point)(resources.GetObject("Button2.Location")));
         this.Button2.Name = "Button2";
         this.Button2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Button2.RightToLeft")));
         this.Button2.Size = ((System.Drawing.Size)(resources.GetObject("Button2.Size")));
         this.Button2.TabIndex = ((int)(resources.GetObject("Button2.TabIndex")));
         this.Button2.Text = resources.GetString("Button2.Text");
         this.Button2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button2.TextAlign")));
         this.Button2.Visible = ((bool)(resources.GetObject("Button2.Visible")));
         this.Button2.Click += new System.EventHandler(this.Button_Click);
         // 
         // Button3
         // 
         this.Button3.AccessibleDescription = ((string)(resources.GetObject("Button3.AccessibleDescription")));
         this.Button3.AccessibleName = ((string)(resources.GetObject("Button3.AccessibleName")));
         this.Button3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Button3.Anchor")));
         this.Button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button3.BackgroundImage")));
         this.Button3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Button3.Dock")));
         this.Button3.Enabled = ((bool)(resources.GetObject("Button3.Enabled")));
         this.Button3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Button3.FlatStyle")));
         this.Button3.Font = ((System.Drawing.Font)(resources.GetObject("Button3.Font")));
         this.Button3.Image = ((System.Drawing.Image)(resources.GetObject("Button3.Image")));
         this.Button3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button3.ImageAlign")));
         this.Button3.ImageIndex = ((int)(resources.GetObject("Button3.ImageIndex")));
         this.Button3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Button3.ImeMode")));
         this.Button3.Location = ((System.Drawing.Point)(resources.GetObject("Button3.Location")));
         this.Button3.Name = "Button3";
         this.Button3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Button3.RightToLeft")));
         this.Button3.Size = ((System.Drawing.Size)(resources.GetObject("Button3.Size")));
         this.Button3.TabIndex = ((int)(resources.GetObject("Button3.TabIndex")));
         this.Button3.Text = resources.GetString("Button3.Text");
         this.Button3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button3.TextAlign")));
         this.Button3.Visible = ((bool)(resources.GetObject("Button3.Visible")));
         this.Button3.Click += new System.EventHandler(this.Button_Click);
         // 
         // ButtonDetail
         // 
         this.ButtonDetail.AccessibleDescription = ((string)(resources.GetObject("ButtonDetail.AccessibleDescription")));
         this.ButtonDetail.AccessibleName = ((string)(resources.GetObject("ButtonDetail.AccessibleName")));
         this.ButtonDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ButtonDetail.Anchor")));
         this.ButtonDetail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonDetail.BackgroundImage")));
         this.ButtonDetail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ButtonDetail.Dock")));
         this.ButtonDetail.Enabled = ((bool)(resources.GetObject("ButtonDetail.Enabled")));
         this.ButtonDetail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ButtonDetail.FlatStyle")));
         this.ButtonDetail.Font = ((System.Drawing.Font)(resources.GetObject("ButtonDetail.Font")));
         this.ButtonDetail.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDetail.Image")));
         this.ButtonDetail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ButtonDetail.ImageAlign")));
         this.ButtonDetail.ImageIndex = ((int)(resources.GetObject("ButtonDetail.ImageIndex")));
         this.ButtonDetail.ImageList = this.ImageList;
         this.ButtonDetail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ButtonDetail.ImeMode")));
         this.ButtonDetail.Location = ((System.Drawing.Point)(resources.GetObject("ButtonDetail.Location")));
         this.ButtonDetail.Name = "ButtonDetail";
         this.ButtonDetail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ButtonDetail.RightToLeft")));
         this.ButtonDetail.Size = ((System.Drawing.Size)(resources.GetObject("ButtonDetail.Size")));
         this.ButtonDetail.TabIndex = ((int)(resources.GetObject("ButtonDetail.TabIndex")));
         this.ButtonDetail.Text = resources.GetString("ButtonDetail.Text");
         this.ButtonDetail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ButtonDetail.TextAlign")));
         this.ButtonDetail.Visible = ((bool)(resources.GetObject("ButtonDetail.Visible")));
         this.ButtonDetail.Click += new System.EventHandler(this.ButtonDetail_Click);
         // 
         // ImageList
         // 
         this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
         this.ImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("ImageList.ImageSize")));
         this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
         this.ImageList.TransparentColor = System.Drawing.Color.Teal;
         // 
         // LabelMessage
         // 
         this.LabelMessage.AccessibleDescription = ((string)(resources.GetObject("LabelMessage.AccessibleDescription")));
         this.LabelMessage.AccessibleName = ((string)(resources.GetObject("LabelMessage.AccessibleName")));
         this.LabelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelMessage.Anchor")));
         this.LabelMessage.AutoSize = ((bool)(resources.GetObject("LabelMessage.AutoSize")));
         this.LabelMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelMessage.Dock")));
         this.LabelMessage.Enabled = ((bool)(resources.GetObject("LabelMessage.Enabled")));
         this.LabelMessage.Font = ((System.Drawing.Font)(resources.GetObject("LabelMessage.Font")));
         this.LabelMessage.Image = ((System.Drawing.Image)(resources.GetObject("LabelMessage.Image")));
         this.LabelMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMessage.ImageAlign")));
         this.LabelMessage.ImageIndex = ((int)(resources.GetObject("LabelMessage.ImageIndex")));
         this.LabelMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelMessage.ImeMode")));
         this.LabelMessage.Location = ((System.Drawing.Point)(resources.GetObject("LabelMessage.Location")));
         this.LabelMessage.Name = "LabelMessage";
         this.LabelMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelMessage.RightToLeft")));
         this.LabelMessage.Size = ((System.Drawing.Size)(resources.GetObject("LabelMessage.Size")));
         this.LabelMessage.TabIndex = ((int)(resources.GetObject("LabelMessage.TabIndex")));
         this.LabelMessage.Text = resources.GetString("LabelMessage.Text");
         this.LabelMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelMessage.TextAlign")));
         this.LabelMessage.Visible = ((bool)(resources.GetObject("LabelMessage.Visible")));
         // 
         // PictureBoxIcon
         // 
         this.PictureBoxIcon.AccessibleDescription = ((string)(resources.GetObject("PictureBoxIcon.AccessibleDescription")));
         this.PictureBoxIcon.AccessibleName = ((string)(resources.GetObject("PictureBoxIcon.AccessibleName")));
         this.PictureBoxIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PictureBoxIcon.Anchor")));
         this.PictureBoxIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBoxIcon.BackgroundImage")));
         this.PictureBoxIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PictureBoxIcon.Dock")));
         this.PictureBoxIcon.Enabled = ((bool)(resources.GetObject("PictureBoxIcon.Enabled")));
         this.PictureBoxIcon.Font = ((System.Drawing.Font)(resources.GetObject("PictureBoxIcon.Font")));
         this.PictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxIcon.Image")));
         this.PictureBoxIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PictureBoxIcon.ImeMode")));
         this.PictureBoxIcon.Location = ((System.Drawing.Point)(resources.GetObject("PictureBoxIcon.Location")));
         this.PictureBoxIcon.Name = "PictureBoxIcon";
         this.PictureBoxIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PictureBoxIcon.RightToLeft")));
         this.PictureBoxIcon.Size = ((System.Drawing.Size)(resources.GetObject("PictureBoxIcon.Size")));
         this.PictureBoxIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("PictureBoxIcon.SizeMode")));
         this.PictureBoxIcon.TabIndex = ((int)(resources.GetObject("PictureBoxIcon.TabIndex")));
         this.PictureBoxIcon.TabStop = false;
         this.PictureBoxIcon.Text = resources.GetString("PictureBoxIcon.Text");
         this.PictureBoxIcon.Visible = ((bool)(resources.GetObject("PictureBoxIcon.Visible")));
         // 
         // TextBoxDetail
         // 
         this.TextBoxDetail.AccessibleDescription = ((string)(resources.GetObject("TextBoxDetail.AccessibleDescription")));
         this.TextBoxDetail.AccessibleName = ((string)(resources.GetObject("TextBoxDetail.AccessibleName")));
         this.TextBoxDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TextBoxDetail.Anchor")));
         this.TextBoxDetail.AutoSize = ((bool)(resources.GetObject("TextBoxDetail.AutoSize")));
         this.TextBoxDetail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextBoxDetail.BackgroundImage")));
         this.TextBoxDetail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TextBoxDetail.Dock")));
         this.TextBoxDetail.Enabled = ((bool)(resources.GetObject("TextBoxDetail.Enabled")));
         this.TextBoxDetail.Font = ((System.Drawing.Font)(resources.GetObject("TextBoxDetail.Font")));
         this.TextBoxDetail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TextBoxDetail.ImeMode")));
         this.TextBoxDetail.Location = ((System.Drawing.Point)(resources.GetObject("TextBoxDetail.Location")));
         this.TextBoxDetail.MaxLength = ((int)(resources.GetObject("TextBoxDetail.MaxLength")));
         this.TextBoxDetail.Multiline = ((bool)(resources.GetObject("TextBoxDetail.Multiline")));
         this.TextBoxDetail.Name = "TextBoxDetail";
         this.TextBoxDetail.PasswordChar = ((char)(resources.GetObject("TextBoxDetail.PasswordChar")));
         this.TextBoxDetail.ReadOnly = true;
         this.TextBoxDetail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TextBoxDetail.RightToLeft")));
         this.TextBoxDetail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("TextBoxDetail.ScrollBars")));
         this.TextBoxDetail.Size = ((System.Drawing.Size)(resources.GetObject("TextBoxDetail.Size")));
         this.TextBoxDetail.TabIndex = ((int)(resources.GetObject("TextBoxDetail.TabIndex")));
         this.TextBoxDetail.Text = resources.GetString("TextBoxDetail.Text");
         this.TextBoxDetail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("TextBoxDetail.TextAlign")));
         this.TextBoxDetail.Visible = ((bool)(resources.GetObject("TextBoxDetail.Visible")));
         this.TextBoxDetail.WordWrap = ((bool)(resources.GetObject("TextBoxDetail.WordWrap")));
         // 
         // Button4
         // 
         this.Button4.AccessibleDescription = ((string)(resources.GetObject("Button4.AccessibleDescription")));
         this.Button4.AccessibleName = ((string)(resources.GetObject("Button4.AccessibleName")));
         this.Button4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Button4.Anchor")));
         this.Button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button4.BackgroundImage")));
         this.Button4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Button4.Dock")));
         this.Button4.Enabled = ((bool)(resources.GetObject("Button4.Enabled")));
         this.Button4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Button4.FlatStyle")));
         this.Button4.Font = ((System.Drawing.Font)(resources.GetObject("Button4.Font")));
         this.Button4.Image = ((System.Drawing.Image)(resources.GetObject("Button4.Image")));
         this.Button4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button4.ImageAlign")));
         this.Button4.ImageIndex = ((int)(resources.GetObject("Button4.ImageIndex")));
         this.Button4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Button4.ImeMode")));
         this.Button4.Location = ((System.Drawing.Point)(resources.GetObject("Button4.Location")));
         this.Button4.Name = "Button4";
         this.Button4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Button4.RightToLeft")));
         this.Button4.Size = ((System.Drawing.Size)(resources.GetObject("Button4.Size")));
         this.Button4.TabIndex = ((int)(resources.GetObject("Button4.TabIndex")));
         this.Button4.Text = resources.GetString("Button4.Text");
         this.Button4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button4.TextAlign")));
         this.Button4.Visible = ((bool)(resources.GetObject("Button4.Visible")));
         this.Button4.Click += new System.EventHandler(this.Button_Click);
         // 
         // Button5
         // 
         this.Button5.AccessibleDescription = ((string)(resources.GetObject("Button5.AccessibleDescription")));
         this.Button5.AccessibleName = ((string)(resources.GetObject("Button5.AccessibleName")));
         this.Button5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Button5.Anchor")));
         this.Button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Button5.BackgroundImage")));
         this.Button5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Button5.Dock")));
         this.Button5.Enabled = ((bool)(resources.GetObject("Button5.Enabled")));
         this.Button5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Button5.FlatStyle")));
         this.Button5.Font = ((System.Drawing.Font)(resources.GetObject("Button5.Font")));
         this.Button5.Image = ((System.Drawing.Image)(resources.GetObject("Button5.Image")));
         this.Button5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button5.ImageAlign")));
         this.Button5.ImageIndex = ((int)(resources.GetObject("Button5.ImageIndex")));
         this.Button5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Button5.ImeMode")));
         this.Button5.Location = ((System.Drawing.Point)(resources.GetObject("Button5.Location")));
         this.Button5.Name = "Button5";
         this.Button5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Button5.RightToLeft")));
         this.Button5.Size = ((System.Drawing.Size)(resources.GetObject("Button5.Size")));
         this.Button5.TabIndex = ((int)(resources.GetObject("Button5.TabIndex")));
         this.Button5.Text = resources.GetString("Button5.Text");
         this.Button5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Button5.TextAlign")));
         this.Button5.Visible = ((bool)(resources.GetObject("Button5.Visible")));
         this.Button5.Click += new System.EventHandler(this.Button_Click);
         // 
         // saveFileDialog1
         // 
         this.saveFileDialog1.FileName = "doc1";
         this.saveFileDialog1.Filter = resources.GetString("saveFileDialog1.Filter");
         this.saveFileDialog1.Title = resources.GetString("saveFileDialog1.Title");
         // 
         // CheckBoxDoNotAskAgain
         // 
         this.CheckBoxDoNotAskAgain.AccessibleDescription = ((string)(resources.GetObject("CheckBoxDoNotAskAgain.AccessibleDescription")));
         this.CheckBoxDoNotAskAgain.AccessibleName = ((string)(resources.GetObject("CheckBoxDoNotAskAgain.AccessibleName")));
         this.CheckBoxDoNotAskAgain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CheckBoxDoNotAskAgain.Anchor")));
         this.CheckBoxDoNotAskAgain.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CheckBoxDoNotAskAgain.Appearance")));
         this.CheckBoxDoNotAskAgain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxDoNotAskAgain.BackgroundImage")));
         this.CheckBoxDoNotAskAgain.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxDoNotAskAgain.CheckAlign")));
         this.CheckBoxDoNotAskAgain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CheckBoxDoNotAskAgain.Dock")));
         this.CheckBoxDoNotAskAgain.Enabled = ((bool)(resources.GetObject("CheckBoxDoNotAskAgain.Enabled")));
         this.CheckBoxDoNotAskAgain.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CheckBoxDoNotAskAgain.FlatStyle")));
         this.CheckBoxDoNotAskAgain.Font = ((System.Drawing.Font)(resources.GetObject("CheckBoxDoNotAskAgain.Font")));
         this.CheckBoxDoNotAskAgain.Image = ((System.Drawing.Image)(resources.GetObject("CheckBoxDoNotAskAgain.Image")));
         this.CheckBoxDoNotAskAgain.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxDoNotAskAgain.ImageAlign")));
         this.CheckBoxDoNotAskAgain.ImageIndex = ((int)(resources.GetObject("CheckBoxDoNotAskAgain.ImageIndex")));
         this.CheckBoxDoNotAskAgain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CheckBoxDoNotAskAgain.ImeMode")));
         this.CheckBoxDoNotAskAgain.Location = ((System.Drawing.Point)(resources.GetObject("CheckBoxDoNotAskAgain.Location")));
         this.CheckBoxDoNotAskAgain.Name = "CheckBoxDoNotAskAgain";
         this.CheckBoxDoNotAskAgain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CheckBoxDoNotAskAgain.RightToLeft")));
         this.CheckBoxDoNotAskAgain.Size = ((System.Drawing.Size)(resources.GetObject("CheckBoxDoNotAskAgain.Size")));
         this.CheckBoxDoNotAskAgain.TabIndex = ((int)(resources.GetObject("CheckBoxDoNotAskAgain.TabIndex")));
         this.CheckBoxDoNotAskAgain.Text = resources.GetString("CheckBoxDoNotAskAgain.Text");
         this.CheckBoxDoNotAskAgain.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CheckBoxDoNotAskAgain.TextAlign")));
         this.CheckBoxDoNotAskAgain.Visible = ((bool)(resources.GetObject("CheckBoxDoNotAskAgain.Visible")));
         // 
         // FormMessageBoxEx
         // 
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
         this.AutoScale = false;
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                      this.CheckBoxDoNotAskAgain,
                                                                      this.Button5,
                                                                      this.Button4,
                                                                      this.TextBoxDetail,
                                                                      this.PictureBoxIcon,
                                                                      this.LabelMessage,
                                                                      this.ButtonDetail,
                                                                      this.Button3,
                                                                      this.Button2,
                                                                      this.Button1});
         this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximizeBox = false;
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimizeBox = false;
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormMessageBoxEx";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Visible = ((bool)(resources.GetObject("$this.Visible")));
         this.Closed += new System.EventHandler(this.FormMessageBoxEx_Closed);
         this.VisibleChanged += new System.EventHandler(this.FormMessageBoxEx_VisibleChanged);
         this.ResumeLayout(false);

      }

      #region Private Methods
      /// <summary>
      /// Runs on both show and hide; the move happens only on show.
      /// </summary>
      private void FormMessageBoxEx_VisibleChanged(object sender, EventArgs e)
      {
         SuspendLayout();
         if( Visible )
         {
            // Centres the dialog inside mBounds each time it becomes visible. For bounds (0, 0,
            // 1024, 768) and a 400×200 window the location is (312, 284).
            DesktopLocation = new Point( mBounds.Left + (mBounds.Width - Width) / 2, mBounds.Top + (mBounds.Height - Height) / 2 );
         }
         // Resuming with true forces a layout pass after the move.
         ResumeLayout( true );
      }

      /// <summary>
      /// Measures message in the control's font, wrapping at maxWidth pixels, on a surface made
      /// from that control's window.
      /// </summary>
      private Size ComputeMessageSize( String message, Control control, int maxWidth )
      {
         // Reading control.Handle creates the window handle if it does not exist yet.
         Graphics graphics = Graphics.FromHwnd( control.Handle );
         StringFormat format = StringFormat.GenericDefault;
         format.Trimming = StringTrimming.Word;
         SizeF sizeF = graphics.MeasureString( message , control.Font , maxWidth , format );
         format.Dispose();
         graphics.Dispose();
         // Rounds up so wrapped text is never clipped. A width of 123.2 becomes 124.
         return new Size( (int)Math.Ceiling(sizeF.Width) , (int)Math.Ceiling(sizeF.Height) );
      }

      /// <summary>
      /// Applies the precomputed metrics in a fixed order: client size, message and icon, button
      /// row, detail box, check box. It only reads the metrics, so they must be computed first.
      /// </summary>
      private void ResizeControlsAndDialog()
      {
         // Update the dialog's client area with the new size.
         int hOverhead = this.Size.Width - this.ClientSize.Width;
         // The form can refuse to shrink below its minimum size. If its outer width minus the
         // frame is still larger than requested, that larger width is adopted and applied again.
         this.ClientSize = mDialogSize;
         if( this.Size.Width - hOverhead > mDialogSize.Width )
         {
            // For a frame overhead of 16, a requested width of 200 and a form held at 300 wide,
            // the width becomes 300 - 16 = 284.
            mDialogSize.Width = this.Size.Width - hOverhead;
            this.ClientSize = mDialogSize;
         }
         // This reads back the size the form actually took, so the centring and the check box
         // placement below use real dimensions.
         mDialogSize = this.ClientSize;

         LabelMessage.Size = mMessageSize;

         // With an icon the label shifts right by the icon width plus one margin, to 8 + 32 + 8 =
         // 48 for a 32-pixel icon.
         if(mIcon == MessageBoxIcon.None)
            LabelMessage.Location = new Point(mMargin, mMargin);
         else
         {
            PictureBoxIcon.Location = new Point(mMargin, mMargin);
            LabelMessage.Location = new Point(mMargin + PictureBoxIcon.Width + mMargin, mMargin);
            PictureBoxIcon.Visible = true;
         }
         
         // For a first row 40 high the buttons sit at 40 + 8 + 8 = 56, one margin below a row that
         // starts at 8.
         int verticalPosition = mFirstRowSize.Height + mMargin + mMargin;
         // This centres the button row. For a client width of 400 and a row width of 250 the row
         // starts at x = 75. The row width must count the same 32 and 8 pixel gaps used below, or
         // the row drifts off centre.
         int horizontalPosition = (mDialogSize.Width - mSecondRowSize.Width) / 2; 

         if(mUseDetails)
         {
            ButtonDetail.Location = new Point(horizontalPosition, verticalPosition);
            // Leaves a 32-pixel gap between the detail button and the first result button.
            horizontalPosition += ButtonDetail.Width + 32;
         }
         
        // Buttons sit 8 pixels apart. Two 75-pixel buttons at x = 100 land at 100 and 183.
        for(int i = 0; i < mNumberOfButtons; ++i)
         {
            mButtonArray[i].Visible = true;
            mButtonArray[i].Location = new Point(horizontalPosition , verticalPosition);
            horizontalPosition += mButtonArray[i].Width + 8;
         }
         
         if(mUseDetails)
         {
            // Places the detail box one margin below the button row. Button1's height stands for
            // the height of the whole row.
            TextBoxDetail.Location = new Point(mMargin, verticalPosition + Button1.Height + mMargin);
            // The box spans mThirdRowSize even when it is hidden, so the next toggle shows it
            // ready-sized.
            TextBoxDetail.Size = mThirdRowSize;

            if(mShowDetails)
            {
               // The ImageList must hold at least two images. Index 1 marks the expanded state and
               // index 0 the collapsed state.
               ButtonDetail.ImageIndex = 1;
               TextBoxDetail.Visible = true;
            }
            else
            {
               ButtonDetail.ImageIndex = 0;
               TextBoxDetail.Visible = false;
            }
            ButtonDetail.Visible = true;
         }
         // Runs last because it depends on the final mDialogSize height.
         if( mShowDoNotAskAgain )
         {
            CheckBoxDoNotAskAgain.Visible = true;
            // Pins the check box to the bottom-left of the final client area, so it has to run
            // after the size is settled.
            CheckBoxDoNotAskAgain.Location = new Point( mMargin , mDialogSize.Height - mMargin - CheckBoxDoNotAskAgain.Size.Height );
         }
      }

      private void Button_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
         // Each result button's Tag must hold a boxed DialogResultEx, or this cast throws. Setting
         // DialogResult ends the modal loop.
         mDialogResultEx = (DialogResultEx)((Button)sender).Tag;
      }

      /// <summary>
      /// Lays out the whole dialog again while it stays open, so the size follows the new detail
      /// state.
      /// </summary>
      private void ButtonDetail_Click(object sender, EventArgs e)
      {
         mShowDetails = !mShowDetails;
         // Metrics depend on mShowDetails, so they are recomputed after the toggle and before
         // resizing.
         ComputeDialogMetrics();
         ResizeControlsAndDialog();
      }

      private void FormMessageBoxEx_Closed(object sender, EventArgs e)
      {
         // If the dialog was closed without a result button, the result is still None. An OK-only
         // box then reports OK and any other button set reports Cancel.
         if(mDialogResultEx == DialogResultEx.None)
         {
            if(mButtons == MessageBoxExButtons.OK)
               mDialogResultEx = DialogResultEx.OK;
            else
               mDialogResultEx = DialogResultEx.Cancel;
         }
      }

      /// <summary>
      /// Load the Icon referenced in ICONINFO.
      /// </summary>
      /// <param name="icon"><see cref="Icon" /> from which to load the ICONINFO.</param>
      /// <returns>Loaded bitmap.</returns>
      private System.Drawing.Bitmap LoadIcon( System.Drawing.Icon icon )
      {
         // Create an icon info structure.
         ICONINFO iconInfo = new ICONINFO( );
         // Get the information on the icon handle.
         GetIconInfo( icon.Handle, ref iconInfo );

         // Create a new bitmap to contain the icon.
         Bitmap bitmap = new Bitmap( icon.Size.Width, icon.Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb );

         // Lock the bits.
         System.Drawing.Rectangle rectangle = new Rectangle( 0, 0, icon.Size.Width, icon.Size.Height);
         // The byte count passed below assumes a 32bpp layout with 4 bytes per pixel and rows
         // stored back to back.
         System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits( rectangle, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb );

         // Retrieve the colors.
         GetBitmapBits( iconInfo.hbmColor, icon.Size.Width * icon.Size.Height * 4, bitmapData.Scan0 );
         // GetIconInfo made both bitmaps for the caller, who deletes them.
         DeleteObject( iconInfo.hbmColor );
         // The pixels are already in the locked buffer, so both handles can be freed before
         // UnlockBits commits them.
         DeleteObject( iconInfo.hbmMask );

         // Unlock the bits.
         bitmap.UnlockBits( bitmapData );

         // Return.
         return bitmap;
      }

      /// <summary>
      /// Intercepts only the end-session query and passes every other message to the base form.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
         switch ( m.Msg )
         {
            case 0x11: // WM_QUERYENDSESSION
               // Answering nonzero without calling the base lets the session end while this dialog
               // is open.
               m.Result = new System.IntPtr(1); // allow to close when windows is shutting down.
                return;
         }

         base.WndProc(ref m);
      }

      #endregion
   }
}
