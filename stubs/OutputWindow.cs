// Stand-in for the Output window of the IDE that hosts this library. The IDE is a host program
// and is not rebuilt here: this keeps each pane's text in memory, found by title.
using System.Collections.Generic;
using System.Text;

namespace HostIde
{
    public class OutputWindowPane
    {
        private StringBuilder _text = new StringBuilder();

        public string Text { get {return _text.ToString();} }

        public void WriteLine(string line)
        {
            _text.Append(line).Append('\n');
        }

        public void Clear()
        {
            _text.Clear();
        }
    }

    public static class OutputWindow
    {
        private static Dictionary<string, OutputWindowPane> _panes = new Dictionary<string, OutputWindowPane>();

        public static OutputWindowPane FindPane(string title)
        {
            OutputWindowPane pane;
            return _panes.TryGetValue(title, out pane) ? pane : null;
        }

        public static OutputWindowPane AddPane(string title)
        {
            return _panes[title] = new OutputWindowPane();
        }
    }
}
