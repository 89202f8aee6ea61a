/*
 * Example host: a window with two prompt cards, the second read-only, whose events each show a
 * NotificationForm naming the event and the card's model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// Forms shown by Notify. Closed ones are pruned before each new form is added, so Count is the
    /// number still open, and that count sets where the next form is stacked.
    /// </summary>
    private static readonly List<NotificationForm> _notifications = new List<NotificationForm>();

    [STAThread]
    private static void Main()
    {
        Form window = new Form { Text = "Prompt cards", Width = 480, Height = 240 };
        window.Controls.Add(CreateCard(new StatusModel { Name = "Read-only prompt", Version = "1.0", Author = "Grace" }, true));
        window.Controls.Add(CreateCard(new StatusModel { Name = "Wall schedule", Version = "2.1", Author = "Ada" }, false));
        Application.Run(window);
    }

    private static PromptCardControl CreateCard(StatusModel model, bool isReadOnly)
    {
        PromptCardControl card = new PromptCardControl(model, isReadOnly) { Dock = DockStyle.Top };
        // The handlers capture card rather than using sender, so Notify always reads the model of
        // the card the handler was attached to.
        card.Edited += (sender, e) => Notify("Edited", card);
        card.Opened += (sender, e) => Notify("Opened", card);
        card.Deleted += (sender, e) => Notify("Deleted", card);
        card.Copied += (sender, e) => Notify("Copied", card);
        return card;
    }

    private static void Notify(string eventName, PromptCardControl card)
    {
        // Pruning first lets the offset drop once earlier notifications close, so new forms reuse
        // the freed positions.
        _notifications.RemoveAll(notification => notification.IsClosed);
        // The second argument is the gap above the working area's bottom. With two forms still
        // open, the offset is 2 × 48 = 96.
        NotificationForm shown = new NotificationForm(eventName + ": " + card.Model.Name, _notifications.Count * 48);
        _notifications.Add(shown);
        shown.Show();
    }
}
