/*
 * Defines the three severities and an exception that carries one of them alongside its message,
 * which is the form in which problems are handed to the reporters.
 */
using System;

namespace FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities
{
    public enum MessageType
    {
        Error,
        Warning,
        Information
    }

    public class CCWException : Exception
    {
        private MessageType _type;

        public CCWException(string message, MessageType type) : base(message)
        {
            _type = type;
        }

        public MessageType Type { get {return _type;} }
    }
}

namespace FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities.ExtensionMethods
{
}
