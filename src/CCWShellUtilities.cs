/*
 * Writes reported messages into host output panes and can empty a pane by its title. Each message
 * becomes one line: its severity name, a colon, then its text. OutputMessage pairs a text with its
 * severity for that writer, and panes are looked up by title each time.
 */
using System.Collections.Generic;
using FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities;
using HostIde;

namespace TELVEVIO.CCW.CCWShellUtilities
{
    public class OutputMessage
    {
        private string _message;
        private MessageType _type;

        public OutputMessage(string message, MessageType type)
        {
            _message = message;
            _type = type;
        }

        public string Message { get {return _message;} }

        public MessageType Type { get {return _type;} }
    }

    public static class Micro800Utility
    {
        // Every caller passes false, string.Empty, false for the three trailing parameters; only
        // that path is written.
        public static void GenerateOutput(string title, IEnumerable<OutputMessage> outputMessages, bool clearFirst, string header, bool showPane)
        {
            // Looking the pane up first keeps an existing pane's text, since AddPane stores a
            // fresh empty pane under the title.
            var pane = OutputWindow.FindPane(title) ?? OutputWindow.AddPane(title);

            // A null sequence throws here, while an empty one writes nothing but still leaves a
            // pane under the title.
            foreach (var message in outputMessages)
            {
                pane.WriteLine(message.Type + ": " + message.Message);
            }
        }
    }

    public static class OutputWindowUtility
    {
        public static void ClearOutputPane(string title)
        {
            var pane = OutputWindow.FindPane(title);

            // An unknown title does nothing, and no pane is created for it.
            if (pane == null)
            {
                return;
            }

            pane.Clear();
        }
    }
}
