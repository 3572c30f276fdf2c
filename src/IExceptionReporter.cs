/*
 * Declares the two reporting contracts. Each takes a target pane title and either one item or a
 * sequence, and exceptions and plain messages share the same severity type.
 */
using System.Collections.Generic;
using FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities;
using TELVEVIO.CCW.CCWShellUtilities;

namespace TELVEVIO.CCW.ExceptionReporter
{
    public interface IExceptionReporter
    {
        void Report(string paneTitle , CCWException exception);

        void Report(string paneTitle , IEnumerable<CCWException> exceptions);
    }

    public interface IMessageReporter
    {
        void Report(string title , IEnumerable<OutputMessage> msgs);

        void Report(string title, string msg, MessageType type);
    }
}
