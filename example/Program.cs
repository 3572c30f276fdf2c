/*
 * Sends errors, warnings and information to named output panes through the reporter singletons,
 * empties one pane, then prints each pane's collected text to the console under a heading with its
 * title.
 */
using System;
using FenlevioAutomation.ConnectedComponentsWorkbench.CCWUtilities;
using HostIde;
using TELVEVIO.CCW.CCWShellUtilities;
using TELVEVIO.CCW.ExceptionReporter;
using TELVEVIO.CCW.MSP.Globalization;

ExceptionReporter.Instance.Report("Build", new CCWException("Value out of range", MessageType.Error));
ExceptionReporter.Instance.Report("Build", new[] { new CCWException("Tag not used", MessageType.Warning), new CCWException("Build done", MessageType.Information) });

MessageReporter.Instance.Report("Download", "Controller connected", MessageType.Information);
MessageReporter.Instance.Report("Download", new[] { new OutputMessage("Firmware is older", MessageType.Warning) });

MessageReporter.Instance.Report("Scratch", "Shown, then cleared", MessageType.Information);
// Clearing drops the pane's text, so the Scratch section should print only its heading.
MessageReporter.Instance.ClearWindow("Scratch");

// The title passed here is ignored: the module's reports go to its own pane.
MSPExceptionReporter.Instance.Report("Build", new CCWException("Module not found", MessageType.Error));
MSPExceptionReporter.Instance.Report("", new[] { new CCWException("Module slot empty", MessageType.Warning) });

// Each title needs a pane by now, because FindPane returns null for an unknown title and reading
// Text would then throw.
foreach (var title in new[] { "Build", "Download", "Scratch", ModuleMSPRes.MSPOutputPaneTitle })
{
    Console.WriteLine("--- " + title + " ---");
    // Pane text already ends each line with a newline, so Write is used rather than WriteLine.
    Console.Write(OutputWindow.FindPane(title).Text);
}
