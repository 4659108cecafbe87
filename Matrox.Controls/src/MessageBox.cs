/*
 * Shows a modal message dialog through many static Show overloads that all funnel into one full
 * overload. That overload builds a FormMessageBoxEx, runs it with ShowDialog, disposes it and
 * returns its DialogResultEx. A separate overload also carries a do-not-ask-again flag in and out
 * by reference. Three enums describe the button sets, which button starts as the default, and the
 * results a caller can get back. Nothing is kept between calls, so each Show call stands alone.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Matrox.Controls
{
    /// <summary>
    /// Holds no fields of its own: every Show call creates, shows and disposes a fresh form, so two
    /// calls never share a window or a result.
    /// </summary>
    public class MessageBoxEx
    {
        #region Show Overloads

        /// <summary>
        /// Simplest entry point, giving an OK-only dialog with text and nothing else; the form
        /// still decides what DialogResultEx it reports when it closes.
        /// </summary>
        public static DialogResultEx Show(string text)
        {
            // The convenience overloads fill in the same defaults: no owner, "" for details and
            // caption where absent, the OK button set, no icon, Button1 as default, and
            // (MessageBoxOptions)0. Overloads without bounds route through the options overload
            // without bounds so that they pick up the empty rectangle. Overloads with bounds go
            // straight to the full overload.
            return Show(null, text, "", "", MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, Rectangle bounds)
        {
            // Empty strings rather than null are sent for details and caption, so the form never
            // gets null for those two from this overload.
            return Show(null, text, "", "", bounds, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// The owner is handed on unchanged; overloads without an owner pass null in its place.
        /// </summary>
        public static DialogResultEx Show(IWin32Window owner, string text)
        {
            return Show(owner, text, "", "", MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, Rectangle bounds)
        {
            return Show(owner, text, "", "", bounds, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// With two strings the second is the caption, e.g. Show("Saved", "Title") makes "Title"
        /// the caption and leaves details as "".
        /// </summary>
        public static DialogResultEx Show(string text, string caption)
        {
            return Show(null, text, "", caption, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string caption, Rectangle bounds)
        {
            return Show(null, text, "", caption, bounds, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// With three strings the order is text, details, caption, so Show("Saved", "Path: C:\\x",
        /// "Title") puts the path in details; adding a third string moves the second one out of the
        /// caption.
        /// </summary>
        public static DialogResultEx Show(string text, string details, string caption)
        {
            return Show(null, text, details, caption, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// Same three strings as above with a bounds rectangle added; the rectangle is passed
        /// unchanged, and what it does is up to FormMessageBoxEx.
        /// </summary>
        public static DialogResultEx Show(string text, string details, string caption, Rectangle bounds)
        {
            return Show(null, text, details, caption, bounds, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, "", caption, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, Rectangle bounds)
        {
            return Show(owner, text, "", caption, bounds, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption)
        {
            return Show(owner, text, details, caption, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, Rectangle bounds)
        {
            return Show(owner, text, details, caption, bounds, MessageBoxExButtons.OK, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// The button set is passed on as given, including the Details variants; only the icon,
        /// default button and options fall back to their defaults here.
        /// </summary>
        public static DialogResultEx Show(string text, string caption, MessageBoxExButtons buttons)
        {
            return Show(null, text, "", caption, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string caption, Rectangle bounds, MessageBoxExButtons buttons)
        {
            return Show(null, text, "", caption, bounds, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string details, string caption, MessageBoxExButtons buttons)
        {
            return Show(null, text, details, caption, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons)
        {
            return Show(null, text, details, caption, bounds, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, MessageBoxExButtons buttons)
        {
            return Show(owner, text, "", caption, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, Rectangle bounds, MessageBoxExButtons buttons)
        {
            return Show(owner, text, "", caption, bounds, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, MessageBoxExButtons buttons)
        {
            return Show(owner, text, details, caption, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons)
        {
            return Show(owner, text, details, caption, bounds, buttons, MessageBoxIcon.None, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// From here on the icon is supplied by the caller instead of MessageBoxIcon.None.
        /// </summary>
        public static DialogResultEx Show(string text, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, "", caption, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, "", caption, bounds, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string details, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, details, caption, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, details, caption, bounds, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, "", caption, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, "", caption, bounds, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, details, caption, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, details, caption, bounds, buttons, icon, MessageBoxExDefaultButton.Button1, (MessageBoxOptions)0);
        }

        /// <summary>
        /// The default button is given as a position, Button1 to Button5. These overloads do not
        /// check that position against how many buttons the chosen set has; the form receives it
        /// unchanged.
        /// </summary>
        public static DialogResultEx Show(string text, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(null, text, "", caption, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(null, text, "", caption, bounds, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string details, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(null, text, details, caption, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(null, text, details, caption, bounds, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(owner, text, "", caption, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(owner, text, "", caption, bounds, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(owner, text, details, caption, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton)
        {
            return Show(owner, text, details, caption, bounds, buttons, icon, defaultButton, (MessageBoxOptions)0);
        }

        /// <summary>
        /// Options are passed through as given instead of (MessageBoxOptions)0; the form decides
        /// how to use them.
        /// </summary>
        public static DialogResultEx Show(string text, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(null, text, "", caption, buttons, icon, defaultButton, options);
        }

        public static DialogResultEx Show(string text, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(null, text, "", caption, bounds, buttons, icon, defaultButton, options);
        }

        public static DialogResultEx Show(string text, string details, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(null, text, details, caption, buttons, icon, defaultButton, options);
        }

        public static DialogResultEx Show(string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(null, text, details, caption, bounds, buttons, icon, defaultButton, options);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(owner, text, "", caption, buttons, icon, defaultButton, options);
        }

        public static DialogResultEx Show(IWin32Window owner, string text, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(owner, text, "", caption, bounds, buttons, icon, defaultButton, options);
        }

        /// <summary>
        /// The only place where a missing bounds value becomes Rectangle.Empty. Every overload
        /// without a rectangle reaches the full overload through this one.
        /// </summary>
        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            return Show(owner, text, details, caption, Rectangle.Empty, buttons, icon, defaultButton, options);
        }

        /// <summary>
        /// The full overload that every other overload except the doNotAskAgain one ends in. It
        /// passes false as the form's last constructor argument, where the doNotAskAgain overload
        /// passes true.
        /// </summary>
        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options)
        {
            FormMessageBoxEx form = new FormMessageBoxEx(owner, text, details, caption, bounds, buttons, icon, defaultButton, options, false);
            // Blocks until the form closes. The owner reaches the form only through its
            // constructor, since ShowDialog is called without one. The DialogResult that
            // ShowDialog returns is ignored; the answer comes from the form's DialogResultEx
            // instead.
            form.ShowDialog();
            // The result is a plain field, still read once the closed form is disposed.
            form.Dispose();
            return form.DialogResultEx;
        }

        // with doNotAskAgain
        public static DialogResultEx Show(IWin32Window owner, string text, string details, string caption, Rectangle bounds, MessageBoxExButtons buttons, MessageBoxIcon icon, MessageBoxExDefaultButton defaultButton, MessageBoxOptions options, ref bool doNotAskAgain)
        {
            // Same construction as the full overload, but with true as the last argument, in step
            // with the flag being exchanged below.
            FormMessageBoxEx form = new FormMessageBoxEx(owner, text, details, caption, bounds, buttons, icon, defaultButton, options, true);
            // Set before showing so the form opens with the caller's current value, e.g. true if
            // the user ticked it on an earlier call.
            form.DoNotAskAgain = doNotAskAgain;
            form.ShowDialog();
            // Copied back only after the dialog closes, and before Dispose, so the caller's
            // variable holds whatever the form ended with. If ShowDialog throws, this line is
            // skipped and the caller's variable keeps its old value.
            doNotAskAgain = form.DoNotAskAgain;
            form.Dispose();
            // As in the full overload, the result is read from the form after it has been
            // disposed.
            return form.DialogResultEx;
        }

        #endregion
    }

    #region enums: MessageBoxExButtons, MessageBoxExDefaultButton, DialogResultEx

    /// <summary>
    /// Values count from 0 in declaration order, so OK is 0. The eight Details entries repeat the
    /// first eight in the same order, so each one is its plain twin plus 8, e.g. DetailsYesNo is 12
    /// and YesNo is 4. Reordering entries would change these numbers for anything that stores or
    /// casts them.
    /// </summary>
    public enum MessageBoxExButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel,
        /// <summary>
        /// Offers a choice that applies to every remaining item as well as the current one; the
        /// matching results are YesAll and NoAll in DialogResultEx.
        /// </summary>
        YesYesAllNoNoAll,
        YesYesAllNoNoAllCancel,
        DetailsOK,
        DetailsOKCancel,
        DetailsAbortRetryIgnore,
        DetailsYesNoCancel,
        DetailsYesNo,
        DetailsRetryCancel,
        DetailsYesYesAllNoNoAll,
        DetailsYesYesAllNoNoAllCancel,
    }

    /// <summary>
    /// Button1 is 0 through Button5 at 4. Every overload without a defaultButton parameter passes
    /// Button1.
    /// </summary>
    public enum MessageBoxExDefaultButton
    {
        Button1,
        Button2,
        Button3,
        Button4,
        Button5
    };

    /// <summary>
    /// Numbered from 0 in this order, so the values differ from System.Windows.Forms.DialogResult:
    /// OK is 5 here but 1 there. Casting between the two enums therefore gives the wrong answer.
    /// Because Abort is first, default(DialogResultEx) is Abort, not None.
    /// </summary>
    public enum DialogResultEx
    {
        Abort,
        Cancel,
        Ignore,
        No,
        /// <summary>
        /// None sits in the middle at 4 and not at 0, so code that treats an unset value as None
        /// has to compare against None by name.
        /// </summary>
        None,
        OK,
        Retry,
        Yes,
        YesAll,
        /// <summary>
        /// YesAll and NoAll have no counterpart in System.Windows.Forms.DialogResult; they belong
        /// to the two YesYesAllNoNoAll button sets and their Details variants.
        /// </summary>
        NoAll
    }
    #endregion
}
