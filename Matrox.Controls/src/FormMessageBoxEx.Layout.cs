using System;
using System.Drawing;
using System.Windows.Forms;

namespace Matrox.Controls
{
   internal partial class FormMessageBoxEx
   {
      #region Constructor

      public FormMessageBoxEx( IWin32Window owner, string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options, bool showDoNotAskAgain )
      {
         InitializeComponent();

         // The resources carry no image stream, so ButtonDetail gets two blank images: index 0
         // for the collapsed state and index 1 for the expanded state. A new 32-bit bitmap starts
         // fully transparent.
         ImageList.Images.Add( new Bitmap( ImageList.ImageSize.Width, ImageList.ImageSize.Height ) );
         ImageList.Images.Add( new Bitmap( ImageList.ImageSize.Width, ImageList.ImageSize.Height ) );

         mOwner = owner;
         mText = text;
         mDetails = details;
         mCaption = caption;
         mIcon = icon;
         mDefaultButton = defaultButton;
         mOptions = options;
         mShowDoNotAskAgain = showDoNotAskAgain;

         // None means no result button was pressed. It has to be set, as the enum's default value
         // is Abort.
         mDialogResultEx = DialogResultEx.None;

         // A Details set is its plain set plus 8. mButtons keeps the plain set, so an OK-only box
         // with details also reports OK when it is closed without a button.
         mUseDetails = buttons >= MessageBoxExButtons.DetailsOK;
         mButtons = mUseDetails ? buttons - 8 : buttons;
         mShowDetails = false;

         // The all-zero rectangle means no bounds were given. The dialog is then centred on the
         // owner, else on the working area of the screen. DesktopLocation, which the
         // VisibleChanged handler sets, counts from the working area's corner, so screen
         // coordinates are moved by that corner.
         mBounds = bounds;
         if( bounds.IsEmpty )
         {
            Control ownerControl = owner == null ? null : Control.FromHandle( owner.Handle );
            Form ownerForm = ownerControl as Form;
            if( ownerControl != null && ownerControl.Visible && (ownerForm == null || ownerForm.WindowState != FormWindowState.Minimized) )
               mBounds = ownerForm != null ? ownerForm.Bounds : ownerControl.RectangleToScreen( ownerControl.ClientRectangle );
            else
               mBounds = ( owner == null ? Screen.PrimaryScreen : Screen.FromHandle( owner.Handle ) ).WorkingArea;
            mBounds.Offset( -SystemInformation.WorkingArea.X, -SystemInformation.WorkingArea.Y );
         }

         Text = caption;
         LabelMessage.Text = text;
         TextBoxDetail.Text = details;

         // The icon comes from the managed system icons: the Win32 icon calls have no library
         // under every runtime. An unknown value shows no icon.
         Icon systemIcon = null;
         switch( icon )
         {
            case MessageBoxIcon.Hand:
               systemIcon = SystemIcons.Hand;
               break;
            case MessageBoxIcon.Question:
               systemIcon = SystemIcons.Question;
               break;
            case MessageBoxIcon.Exclamation:
               systemIcon = SystemIcons.Exclamation;
               break;
            case MessageBoxIcon.Asterisk:
               systemIcon = SystemIcons.Asterisk;
               break;
         }
         if( systemIcon != null )
            PictureBoxIcon.Image = systemIcon.ToBitmap();
         else
            mIcon = MessageBoxIcon.None;

         if( ( options & MessageBoxOptions.RightAlign ) != 0 )
            LabelMessage.TextAlign = ContentAlignment.MiddleRight;
         if( ( options & MessageBoxOptions.RtlReading ) != 0 )
            RightToLeft = RightToLeft.Yes;
         if( ( options & ( MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.ServiceNotification ) ) != 0 )
            TopMost = true;

         // mButtonUsage holds, for each plain button set, the results of its buttons from left to
         // right, already boxed for the buttons' Tag. Each result's name is its Strings resource
         // name.
         mButtonUsage = new object[][]
         {
            new object[] { DialogResultEx.OK },
            new object[] { DialogResultEx.OK, DialogResultEx.Cancel },
            new object[] { DialogResultEx.Abort, DialogResultEx.Retry, DialogResultEx.Ignore },
            new object[] { DialogResultEx.Yes, DialogResultEx.No, DialogResultEx.Cancel },
            new object[] { DialogResultEx.Yes, DialogResultEx.No },
            new object[] { DialogResultEx.Retry, DialogResultEx.Cancel },
            new object[] { DialogResultEx.Yes, DialogResultEx.YesAll, DialogResultEx.No, DialogResultEx.NoAll },
            new object[] { DialogResultEx.Yes, DialogResultEx.YesAll, DialogResultEx.No, DialogResultEx.NoAll, DialogResultEx.Cancel }
         };
         mButtonArray = new Button[] { Button1, Button2, Button3, Button4, Button5 };

         object[] usage = mButtonUsage[(int)mButtons];
         mNumberOfButtons = usage.Length;
         for( int i = 0; i < mNumberOfButtons; ++i )
         {
            mButtonArray[i].Tag = usage[i];
            mButtonArray[i].Text = StringManager.GetString( usage[i].ToString() );
         }
         ButtonDetail.Text = StringManager.GetString( "Details" );

         ComputeDialogMetrics();
         ResizeControlsAndDialog();

         // The default button is chosen by position. A position past the set's last button falls
         // back to the first one.
         int defaultIndex = (int)defaultButton;
         if( defaultIndex < 0 || defaultIndex >= mNumberOfButtons )
            defaultIndex = 0;
         AcceptButton = mButtonArray[defaultIndex];
         ActiveControl = mButtonArray[defaultIndex];
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// Computes the sizes of the message, the three rows and the client area from the current
      /// texts and from mShowDetails. Row widths leave out the outer margins.
      /// </summary>
      private void ComputeDialogMetrics()
      {
         // The message wraps at three eighths of the working area's width.
         mMessageSize = ComputeMessageSize( mText, LabelMessage, SystemInformation.WorkingArea.Width * 3 / 8 );

         // First row: the icon, a margin and the message. A message lower than the icon takes the
         // icon's height, so that it is centred beside it.
         mFirstRowSize = mMessageSize;
         if( mIcon != MessageBoxIcon.None )
         {
            mMessageSize.Height = Math.Max( mMessageSize.Height, PictureBoxIcon.Height );
            mFirstRowSize.Width += PictureBoxIcon.Width + mMargin;
            mFirstRowSize.Height = mMessageSize.Height;
         }

         // Second row: the detail button and its 32-pixel gap, then the result buttons with an
         // 8-pixel gap between each two.
         mSecondRowSize = new Size( 0, Button1.Height );
         if( mUseDetails )
            mSecondRowSize.Width += ButtonDetail.Width + 32;
         for( int i = 0; i < mNumberOfButtons; ++i )
            mSecondRowSize.Width += mButtonArray[i].Width + ( i > 0 ? 8 : 0 );

         int contentWidth = Math.Max( mFirstRowSize.Width, mSecondRowSize.Width );
         if( mShowDoNotAskAgain )
            contentWidth = Math.Max( contentWidth, CheckBoxDoNotAskAgain.Width );
         // The title bar needs room for the caption beside the window's buttons.
         contentWidth = Math.Max( contentWidth, TextRenderer.MeasureText( mCaption, SystemFonts.CaptionFont ).Width + 3 * SystemInformation.CaptionButtonSize.Width );

         // Third row: the detail box, as wide as the widest row.
         mThirdRowSize = new Size( contentWidth, TextBoxDetail.Height );

         mDialogSize.Width = mMargin + contentWidth + mMargin;
         mDialogSize.Height = mMargin + mFirstRowSize.Height + mMargin + mSecondRowSize.Height + mMargin;
         if( mUseDetails && mShowDetails )
            mDialogSize.Height += mThirdRowSize.Height + mMargin;
         if( mShowDoNotAskAgain )
            mDialogSize.Height += CheckBoxDoNotAskAgain.Height + mMargin;
      }

      #endregion
   }
}
