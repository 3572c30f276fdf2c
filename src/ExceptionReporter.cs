/*
 * Three lazily created singletons turn CCWException objects into output-pane messages.
 * ExceptionReporter checks its inputs, converts each exception into an OutputMessage carrying its
 * message and type, and passes the result to MessageReporter. MessageReporter checks the title and
 * messages again and hands any that remain to Micro800Utility.GenerateOutput. MSPExceptionReporter
 * forwards everything to ExceptionReporter under a fixed resource title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities;
using FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities.ExtensionMethods;
using TELVEVIO.CCW.CCWShellUtilities;
using TELVEVIO.CCW.MSP.Globalization;

namespace TELVEVIO.CCW.ExceptionReporter
{
    public class ExceptionReporter : IExceptionReporter
    {
        private static ExceptionReporter _instance;
        /// <summary>
        /// Set during construction, so the first access to ExceptionReporter.Instance also creates
        /// the MessageReporter singleton.
        /// </summary>
        private IMessageReporter msgReporter = MessageReporter.Instance;

        private ExceptionReporter()
        {
        }

        private IMessageReporter MsgReporter  { get {return msgReporter;}  }

        public static ExceptionReporter Instance
        {
            // The instance is built on the first access, and every later access returns that same
            // object.
            get { return _instance ?? (_instance = new ExceptionReporter()); }
        }

        public void Report(string paneTitle , CCWException exception)
        {
            // The title is checked before the exception, so a blank title throws even when the
            // exception is null.
            if (string.IsNullOrWhiteSpace(paneTitle))
            {
                throw new ArgumentException(message: "Title can't be null or white space.");
            }

            if (exception == null)
            {
                return;
            }

            if (MsgReporter == null)
            {
                return;
            }

            MsgReporter.Report(paneTitle , exception.Message , exception.Type);
        }

        public void Report(string paneTitle , IEnumerable<CCWException> exceptions)
        {
            if (string.IsNullOrWhiteSpace(paneTitle))
            {
                throw new ArgumentException(message: "Title can't be null or white space.");
            }

            if (exceptions == null)
            {
                return;
            }

            // Materialising the sequence once means that Any and the later Select do not enumerate
            // the caller's sequence twice.
            var exs = exceptions.ToList();

            if (exs.Any() == false)
            {
                return;
            }
            if (MsgReporter == null)
            {
                return;
            }

            // The Select is lazy; MessageReporter.Report materialises it with ToList before
            // checking whether it is empty.
            MsgReporter.Report(paneTitle , exs.Select(exception => new OutputMessage(exception.Message, exception.Type)));
        }

    }

    public class MessageReporter : IMessageReporter
    {
        private static MessageReporter _instance;

        private MessageReporter()
        {
        }

        public static MessageReporter Instance
        {
            get { return _instance ?? (_instance = new MessageReporter()); }
        }

        public void Report(string title , IEnumerable<OutputMessage> msgs)
        {
            if (string.IsNullOrWhiteSpace(title))
            {
                throw new ArgumentException(message: "Title can't be null or white space.");
            }

            if (msgs == null)
            {
                return;
            }

            // An empty list returns here, so GenerateOutput is never called with nothing to show.
            var outputMessages = msgs.ToList();

            if (outputMessages.Any() == false)
            {
                return;
            }

            SendMsg2OutputWindow(title, outputMessages);
        }

        public void Report(string title, string msg, MessageType type)
        {
            if (string.IsNullOrWhiteSpace(title))
            {
                throw new ArgumentException(message: "Title can't be null or white space.");
            }

            // A blank message is dropped silently, whereas a blank title throws, so Report("Pane",
            // " ", type) does nothing.
            if (string.IsNullOrWhiteSpace(msg))
            {
                return;
            }
            // Wrapping the single message in a one-item list lets both overloads share the same
            // send path.
            var messages = new List<OutputMessage> { new OutputMessage(msg, type) };

            SendMsg2OutputWindow(title, messages);
        }

        public void ClearWindow(string title)
        {
            OutputWindowUtility.ClearOutputPane(title);
        }

        private void SendMsg2OutputWindow(string title , IEnumerable<OutputMessage> outputMessages)
        {
            Micro800Utility.GenerateOutput(title, outputMessages, false, string.Empty, false);
        }
    }

    public class MSPExceptionReporter : IExceptionReporter
    {
        private static MSPExceptionReporter _instance;

        private ExceptionReporter _reporter = ExceptionReporter.Instance;

        private MSPExceptionReporter()
        {
        }

        public static MSPExceptionReporter Instance
        {
            get { return _instance ?? (_instance = new MSPExceptionReporter()); }
        }

        private ExceptionReporter Reporter { get {return _reporter;}  }

        /// <summary>
        /// The paneTitle argument is ignored. The resource title ModuleMSPRes.MSPOutputPaneTitle is
        /// passed on, so the caller's title is neither used nor validated here.
        /// </summary>
        public void Report(string paneTitle , CCWException exception)
        {
            if (Reporter == null)
            {
                return;
            }

            Reporter.Report(ModuleMSPRes.MSPOutputPaneTitle, exception);

        }

        public void Report(string paneTitle , IEnumerable<CCWException> exceptions)
        {
            if (Reporter == null)
            {
                return;
            }

            // A null or empty sequence returns quietly inside ExceptionReporter.Report without
            // producing any output.
            Reporter.Report(ModuleMSPRes.MSPOutputPaneTitle, exceptions);
        }
    }
}
