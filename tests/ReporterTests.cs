/*
 * Checks through the reporter singletons that reports land in the named pane in call order as
 * "Severity: text" lines and that clearing empties a pane. It also checks that module reports
 * ignore the given title, and that blank titles or empty input leave no pane behind. Each test
 * uses its own pane title because panes persist across tests.
 */
using System;
using System.Collections.Generic;
using FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities;
using HostIde;
using TELVEVIO.CCW.CCWShellUtilities;
using TELVEVIO.CCW.ExceptionReporter;
using TELVEVIO.CCW.MSP.Globalization;
using Xunit;

namespace ReporterTests
{
    // One class: the reporters are singletons and the stand-in's panes are static.
    public class ReporterTests
    {
        private static CCWException Error(string message)
        {
            return new CCWException(message, MessageType.Error);
        }

        /// <summary>
        /// Throws if the pane was never created, so it is used only where a report must have made
        /// one.
        /// </summary>
        private static string Text(string title)
        {
            return OutputWindow.FindPane(title).Text;
        }

        [Fact]
        public void ExceptionsReachTheNamedPane()
        {
            ExceptionReporter.Instance.Report("Job1", Error("a"));
            ExceptionReporter.Instance.Report("Job1", new[] { Error("b"), new CCWException("c", MessageType.Warning) });

            // Both calls append to the same pane: one line for the single exception, then one line
            // per sequence item in order.
            Assert.Equal("Error: a\nError: b\nWarning: c\n", Text("Job1"));
        }

        [Fact]
        public void MessagesReachTheNamedPaneInOrder()
        {
            MessageReporter.Instance.Report("Job2", "a", MessageType.Information);
            MessageReporter.Instance.Report("Job2", new[] { new OutputMessage("b", MessageType.Warning), new OutputMessage("c", MessageType.Error) });

            Assert.Equal("Information: a\nWarning: b\nError: c\n", Text("Job2"));
        }

        [Fact]
        public void ClearWindowEmptiesThePane()
        {
            MessageReporter.Instance.Report("Job3", "a", MessageType.Information);
            MessageReporter.Instance.ClearWindow("Job3");

            // Text returns an empty string here, so the pane still exists after clearing and only
            // its text is gone.
            Assert.Equal("", Text("Job3"));
        }

        [Fact]
        public void ModuleReportsGoToTheModulePaneWhateverTheTitle()
        {
            MSPExceptionReporter.Instance.Report("Job4", Error("a"));
            MSPExceptionReporter.Instance.Report(" ", new[] { Error("b") });

            // Lines from both calls share the module pane, one sent with a named title and one
            // with a blank title.
            Assert.Equal("Error: a\nError: b\n", Text(ModuleMSPRes.MSPOutputPaneTitle));
            // The title passed to the module reporter gets no pane of its own.
            Assert.Null(OutputWindow.FindPane("Job4"));
        }

        [Fact]
        public void BlankTitleThrowsAndWritesNothing()
        {
            var title = " ";
            // A title of only whitespace is rejected by every reporting overload.
            Assert.Throws<ArgumentException>(() => ExceptionReporter.Instance.Report(title, Error("a")));
            Assert.Throws<ArgumentException>(() => ExceptionReporter.Instance.Report(title, new[] { Error("a") }));
            Assert.Throws<ArgumentException>(() => MessageReporter.Instance.Report(title, "a", MessageType.Error));
            Assert.Throws<ArgumentException>(() => MessageReporter.Instance.Report(title, new[] { new OutputMessage("a", MessageType.Error) }));

            // Each call throws before any pane is made under that title.
            Assert.Null(OutputWindow.FindPane(title));
        }

        [Fact]
        public void NothingToReportWritesNothing()
        {
            // The casts pick an overload, since a bare null fits both.
            ExceptionReporter.Instance.Report("Empty", (CCWException)null);
            ExceptionReporter.Instance.Report("Empty", (IEnumerable<CCWException>)null);
            ExceptionReporter.Instance.Report("Empty", new CCWException[0]);
            MessageReporter.Instance.Report("Empty", (IEnumerable<OutputMessage>)null);
            MessageReporter.Instance.Report("Empty", new OutputMessage[0]);
            // A message of only whitespace is treated like no message at all.
            MessageReporter.Instance.Report("Empty", " ", MessageType.Error);

            Assert.Null(OutputWindow.FindPane("Empty"));
        }
    }
}
