/*
 * Windows Forms notification window holding its message text, a flow panel and a label, with
 * IsClosed readable by callers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class NotificationForm : Form
{
    private readonly string _message;

    private readonly FlowLayoutPanel _panel;

    private readonly Label _label;

    private int _offset;

    private bool _closing;

    /// <summary>
    /// Shows the message in a borderless window at the bottom right of the working area, raised by
    /// offset pixels so that several notifications stack; a click closes it.
    /// </summary>
    public NotificationForm(string message, int offset)
    {
        _message = message;
        _offset = offset;
        _label = new Label { Text = _message, AutoSize = true, Margin = new Padding(12) };
        _panel = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        _panel.Controls.Add(_label);
        Controls.Add(_panel);
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.Manual;
        ShowInTaskbar = false;
        TopMost = true;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Click += (sender, e) => Close();
        _panel.Click += (sender, e) => Close();
        _label.Click += (sender, e) => Close();
    }

    public bool IsClosed { get; private set; }

    /// <summary>
    /// Closes the notification once; a second call does nothing.
    /// </summary>
    public new void Close()
    {
        if (_closing)
        {
            return;
        }
        _closing = true;
        base.Close();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        Rectangle area = Screen.FromControl(this).WorkingArea;
        Location = new Point(area.Right - Width, area.Bottom - Height - _offset);
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        IsClosed = true;
        base.OnFormClosed(e);
    }
}
