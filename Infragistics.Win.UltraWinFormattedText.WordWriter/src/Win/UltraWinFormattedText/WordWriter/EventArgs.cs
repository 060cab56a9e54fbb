// The event arguments of UltraFormattedTextWordWriter (007's own types, missing from the tree),
// written from the component's calls: what it is about to export, which a handler may change or cancel.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraWinFormattedText.WordWriter
{
    /// <summary>
    /// The formatted text arrives through the constructor, and the public setter lets a handler
    /// replace it.
    /// </summary>
    public class ExportStartedEventArgs : EventArgs
    {
        public ExportStartedEventArgs(string formattedText)
        {
            FormattedText = formattedText;
        }

        public string FormattedText { get; set; }
    }

    public class ExportEndingEventArgs : EventArgs
    {
    }

    public class ExportEndedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Deriving from CancelEventArgs gives a handler a Cancel flag, and Text has a public setter,
    /// so a handler can either skip this text or swap in different text.
    /// </summary>
    public class TextExportingEventArgs : CancelEventArgs
    {
        public TextExportingEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    /// <summary>
    /// The Exported arguments use private setters, so a handler can read the value that was passed
    /// in but can't change it.
    /// </summary>
    public class TextExportedEventArgs : EventArgs
    {
        public TextExportedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// Images follow the same pattern: the handler can cancel, or replace the Image through its
    /// setter.
    /// </summary>
    public class ImageExportingEventArgs : CancelEventArgs
    {
        public ImageExportingEventArgs(Image image)
        {
            Image = image;
        }

        public Image Image { get; set; }
    }

    public class ImageExportedEventArgs : EventArgs
    {
        public ImageExportedEventArgs(Image image)
        {
            Image = image;
        }

        public Image Image { get; private set; }
    }

    /// <summary>
    /// The URL, display text and tooltip are stored as given, with no null check, and each can be
    /// changed on its own.
    /// </summary>
    public class HyperlinkExportingEventArgs : CancelEventArgs
    {
        public HyperlinkExportingEventArgs(string url, string hyperlinkDisplayText, string tooltip)
        {
            Url = url;
            HyperlinkDisplayText = hyperlinkDisplayText;
            Tooltip = tooltip;
        }

        public string Url { get; set; }

        public string HyperlinkDisplayText { get; set; }

        public string Tooltip { get; set; }
    }

    public class HyperlinkExportedEventArgs : EventArgs
    {
        public HyperlinkExportedEventArgs(string hyperlinkDisplayText)
        {
            HyperlinkDisplayText = hyperlinkDisplayText;
        }

        public string HyperlinkDisplayText { get; private set; }
    }
}
