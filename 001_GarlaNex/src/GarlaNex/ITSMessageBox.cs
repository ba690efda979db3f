using System;
using System.Windows.Forms;
using System.Drawing;

namespace GarlaNex
{
    public static class ITSMessageBox
    {
        /// <summary>
        /// Choices reported to callers; separate from System.Windows.Forms.DialogResult, which must
        /// be written with its full name inside this class.
        /// </summary>
        public enum DialogResult
        {
            Yes,
            No,
            Cancel,
            Ok,
            Edit,
            Continue,
            YesAndPrint,
            YesAndPrintNo,
            Retry
        }

        public enum MessageButtons
        {
            /// <summary>
            /// The message box will show Yes and No messages.
            /// </summary>
            YesNo,
            /// <summary>
            /// The message box will show Yes, Edit and No message.
            /// </summary>
            YesEditNo,
            /// <summary>
            /// The message box will show Ok message
            /// </summary>
            Ok,
            /// <summary>
            /// The message box will show Yes, Confirm and No messages.
            /// </summary>
            YesConfirmNo,
            /// <summary>
            /// The message box will show Yes, Continue and Cancel messages.
            /// </summary>
            YesContinueCancel,
            /// <summary>
            /// The message box will show Yes, Print Once, Edit and No messages.
            /// </summary>
            YesYes_PrintEditNo,
            YesPrintNo,
            RetryCancel,
            // The dialog form's own layouts, each a value of its own; OK is the same layout as Ok.
            OKCancel,
            YesNoCancel,
            YesNoIgnore,
            AbortRetryIgnore,
            Default,
            None,
            OK = Ok
        }

        public enum MessageDefaultButton
        {
            /// <summary>
            /// Yes will be default button in dialog box
            /// </summary>
            Yes,
            /// <summary>
            /// No will be default button in dialog box
            /// </summary>
            No,
            /// <summary>
            /// Ok will be default button in dialog box
            /// </summary>
            Ok,
            /// <summary>
            /// None of buttons will be default.
            /// </summary>
            None,
            /// <summary>
            /// Yes And Print will be default button in Dialog Box
            /// </summary>
            YesPrint,
            // Button1 is the first button (Yes), Button2 the second (No); OK is Ok.
            Button1 = Yes,
            defaultButton1 = Yes,
            Button2 = No,
            OK = Ok,
            Cancel,
            Default,
            Retry,
            TextBox
        }

        public enum MessageIcon
        {
            Information,
            Exclamation,
            Error,
            Question,
            // Spelling variants of the icons above.
            Info = Information,
            INFORMATION = Information,
            SUCCESS = Information,
            Warning = Exclamation,
            Warnning = Exclamation,
            FAILURE = Error,
            FutureDate,
            fmtCustomerIcon
        }


        /// <summary>
        /// Shows the dialog modally and turns the form's Windows Forms result into this class's own
        /// DialogResult for the chosen button layout.
        /// </summary>
        public static DialogResult Show(string DisplayMessage, string MessageTitle, MessageButtons messageBoxButton,
            MessageDefaultButton messageDefaultButton, MessageIcon messageicon)
        {
            // Cancel is returned whenever the form's result has no mapping below, e.g. the Ok
            // layout closed with Abort.
            DialogResult messageResult = DialogResult.Cancel;
            ITSMessage alert = new ITSMessage(DisplayMessage, MessageTitle,
                messageBoxButton, messageDefaultButton, messageicon);
            System.Windows.Forms.DialogResult result = alert.ShowDialog();
            // The form reports each custom button through a standard Windows Forms result: Retry
            // stands for Edit or Continue, and Ignore for the print choice, depending on the
            // layout.
            if (messageBoxButton == MessageButtons.YesNo)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesEditNo)
            {

                // Retry stands for Edit, as in the overload with ShowBlackListCheck; any other
                // result becomes No.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Edit;
                else
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.Ok)
            {
                if (result == System.Windows.Forms.DialogResult.OK)
                    messageResult = DialogResult.Ok;
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                    messageResult = DialogResult.Cancel;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesConfirmNo)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Continue;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesContinueCancel)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Continue;
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                    messageResult = DialogResult.Cancel;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesYes_PrintEditNo)
            {
                // Any result not mapped here falls through to Cancel.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Edit;
                else if (result == System.Windows.Forms.DialogResult.Ignore)
                    messageResult = DialogResult.YesAndPrint;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesPrintNo)
            {
                // Ignore and Retry both mean print here; Retry yields YesAndPrintNo, so the caller
                // must handle three distinct outcomes.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Ignore)
                    messageResult = DialogResult.YesAndPrint;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.YesAndPrintNo;
            }
            else if (messageBoxButton == MessageButtons.RetryCancel)
            {
                // Retry and Yes (the default button) are returned as Retry; No (btnCancel) and
                // Escape leave Cancel.
                if (result == System.Windows.Forms.DialogResult.Retry || result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Retry;
            }
            else if (messageBoxButton == MessageButtons.OKCancel)
            {
                // The form's OK here is btnYes.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Ok;
            }
            // The form was shown modally, so ShowDialog does not dispose it; it is released here
            // before the forced collection.
            alert.Dispose();
            GC.Collect();
            // Pumps pending messages so the owner window can repaint where the dialog was before
            // the caller goes on.
            System.Windows.Forms.Application.DoEvents();
            return messageResult;
        }

        /// <summary>
        /// Same mapping as the overload above, except that YesEditNo returns Cancel for a result
        /// other than Yes, Retry (Edit) or No; ShowBlackListCheck is only passed to the form.
        /// </summary>
        public static DialogResult Show(string DisplayMessage, string MessageTitle, MessageButtons messageBoxButton,
                  MessageDefaultButton messageDefaultButton, MessageIcon messageicon,bool ShowBlackListCheck)
        {
            DialogResult messageResult = DialogResult.Cancel;
            ITSMessage alert = new ITSMessage(DisplayMessage, MessageTitle,
                messageBoxButton, messageDefaultButton, messageicon,ShowBlackListCheck);
            System.Windows.Forms.DialogResult result = alert.ShowDialog();
            if (messageBoxButton == MessageButtons.YesNo)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesEditNo)
            {

                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Edit;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.Ok)
            {
                if (result == System.Windows.Forms.DialogResult.OK)
                    messageResult = DialogResult.Ok;
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                    messageResult = DialogResult.Cancel;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesConfirmNo)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Continue;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesContinueCancel)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Continue;
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                    messageResult = DialogResult.Cancel;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesYes_PrintEditNo)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.Edit;
                else if (result == System.Windows.Forms.DialogResult.Ignore)
                    messageResult = DialogResult.YesAndPrint;
                else if (result == System.Windows.Forms.DialogResult.No)
                    messageResult = DialogResult.No;
            }
            else if (messageBoxButton == MessageButtons.YesPrintNo)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Yes;
                else if (result == System.Windows.Forms.DialogResult.Ignore)
                    messageResult = DialogResult.YesAndPrint;
                else if (result == System.Windows.Forms.DialogResult.Retry)
                    messageResult = DialogResult.YesAndPrintNo;
            }
            else if (messageBoxButton == MessageButtons.RetryCancel)
            {
                if (result == System.Windows.Forms.DialogResult.Retry || result == System.Windows.Forms.DialogResult.Yes)
                    messageResult = DialogResult.Retry;
            }
            alert.Dispose();
            GC.Collect();
            System.Windows.Forms.Application.DoEvents();
            return messageResult;
        }

        /// <summary>
        /// Message with no choice: the result is read but discarded, so the call only blocks until
        /// the user closes it.
        /// </summary>
        public static void Show(string DisplayMessage, string MessageTitle, MessageIcon messageIcon)
        {

            ITSMessage alert = new ITSMessage(DisplayMessage, MessageTitle, messageIcon);
            alert.ShowDialog();
            alert.Dispose();
            GC.Collect();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Unlike the other overloads, messages are pumped before the form is disposed.
        /// </summary>
        public static void Show(string DisplayMessage, string MessageTitle, MessageIcon messageIcon, Font paraFont, Color paraColor)
        {

            ITSMessage alert = new ITSMessage(DisplayMessage, MessageTitle, messageIcon, paraFont, paraColor);
            alert.ShowDialog();
            System.Windows.Forms.Application.DoEvents();
            alert.Dispose();
            GC.Collect();
        }
    }
}
