/*
 * Windows Forms notification window holding its message text, a flow panel and a label, with
 * IsClosed readable by callers.
 */
using System.Windows.Forms;

internal sealed class NotificationForm : Form
{
    private readonly string _message;

    private readonly FlowLayoutPanel _panel;

    private readonly Label _label;

    private int _offset;

    private bool _closing;

    public bool IsClosed { get; private set; }
}
