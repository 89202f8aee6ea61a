/*
 * Tests of the Windows Forms parts: a prompt card and its events, a read-only card, and a
 * notification that closes once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class FormTests
{
    [Fact]
    public void CardShowsModelAndRaisesEachButtonEvent()
    {
        StatusModel model = new StatusModel { Name = "Walls", Version = "2.1", Author = "Ada" };
        // Disposing the host form also disposes the card it contains.
        using (Form host = new Form())
        {
            PromptCardControl card = new PromptCardControl(model, false);
            List<string> raised = new List<string>();
            card.Edited += (sender, e) => raised.Add("Edited" + (sender == card));
            card.Opened += (sender, e) => raised.Add("Opened" + (sender == card));
            card.Deleted += (sender, e) => raised.Add("Deleted" + (sender == card));
            card.Copied += (sender, e) => raised.Add("Copied" + (sender == card));
            host.Controls.Add(card);
            // Showing the host makes the card visible. PerformClick raises Click only on a control
            // that can be selected.
            host.Show();
            // The labels are siblings of HeaderControl. The first shows Name, and the second shows
            // Version and Author joined by a space.
            Label[] labels = card.HeaderControl.Parent.Controls.OfType<Label>().ToArray();
            Assert.Equal(new[] { "Walls", "2.1 Ada" }, labels.Select(label => label.Text));
            Assert.Same(card.Model, model);
            Assert.True(card.Height >= 60);
            // The foreach casts every control in the footer's parent to Button, so any other
            // control type there would throw InvalidCastException.
            foreach (Button button in card.FooterControl.Parent.Controls)
            {
                button.PerformClick();
            }
            // ProcessCmdKey takes the message by ref. A default Message is enough here because
            // only the key data is checked, and a true result means the key was handled.
            Message message = new Message();
            Assert.True((bool)Raise(card, "ProcessCmdKey", message, Keys.Control | Keys.C));
            Assert.Equal("Walls", Clipboard.GetText());
            // Each entry ends in True only if the event's sender was the card itself.
            Assert.Equal(new[] { "EditedTrue", "OpenedTrue", "DeletedTrue", "CopiedTrue" }, raised);
        }
    }

    [Fact]
    public void ReadOnlyCardOffersOnlyOpen()
    {
        PromptCardControl card = new PromptCardControl(new StatusModel { Name = "Doors" }, true);
        // The footer's parent holds FooterControl alone, so a read-only card has no other footer
        // controls.
        Assert.Equal(new[] { card.FooterControl }, card.FooterControl.Parent.Controls.Cast<Control>());
        card.Dispose();
        // A second Dispose must not throw.
        card.Dispose();
    }

    [Fact]
    public void NotificationHoldsMessageAndClosesOnce()
    {
        int closedEvents = 0;
        // 40 is the gap between the form's bottom edge and the working area's bottom, which is
        // checked below.
        NotificationForm notification = new NotificationForm("Saved", 40);
        notification.FormClosed += (sender, e) => closedEvents++;
        notification.Show();
        Control label = notification.Controls[0].Controls[0];
        Assert.Equal("Saved", label.Text);
        Assert.Equal(Screen.FromControl(notification).WorkingArea.Bottom - 40, notification.Bottom);
        Assert.False(notification.IsClosed);
        Raise(label, "OnClick", EventArgs.Empty);
        Assert.True(notification.IsClosed);
        // Closing an already closed form must not raise FormClosed again, so closedEvents stays at
        // 1.
        notification.Close();
        Assert.Equal(1, closedEvents);
    }

    /// <summary>
    /// Calls a protected member that Windows Forms calls on a click or a key press.
    /// </summary>
    private static object Raise(Control control, string method, params object[] arguments)
    {
        // GetMethod also finds protected members inherited from base classes. The name must match
        // exactly one overload, and a missing name makes Invoke fail on null.
        return control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, arguments);
    }
}
