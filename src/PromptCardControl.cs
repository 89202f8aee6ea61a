/*
 * A card control for one prompt, laid out in a table over a tinted background panel with a
 * thumbnail, title and description labels, edit, open and delete buttons and a tooltip. Callers
 * react through the Edited, Deleted, Copied and Opened events and read the bound StatusModel
 * through Model. HeaderControl and FooterControl hand out the thumbnail and the open button so
 * outside code can reach those two parts.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;

internal sealed class PromptCardControl : UserControl
{
    /// <summary>
    /// Each TintColor or BorderWidth setter stores the value and calls Refresh, so the panel
    /// invalidates and repaints at once after every change.
    /// </summary>
    private sealed class TintedPanel : Panel
    {
        private Color _tintColor;

        private int _borderWidth;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color TintColor
        {
            get { return _tintColor; }
            set
            {
                _tintColor = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                _borderWidth = value;
                Refresh();
            }
        }
    }

    private static readonly HttpClient _httpClient = new HttpClient();

    private bool _disposed;

    private const int ImageSize = 48;

    private const int HeaderHeight = 52;

    private const int ExpandedHeight = 76;

    private const int MinimumCardHeight = 60;

    private const int ButtonSize = 44;

    private const int IconPadding = 18;

    /// <summary>
    /// One semaphore per key, shared by all cards; keys compare case-insensitively, so "Logo.png"
    /// and "logo.png" map to the same lock.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> _imageLocks = new ConcurrentDictionary<string, SemaphoreSlim>(StringComparer.OrdinalIgnoreCase);

    private readonly TableLayoutPanel _layout;

    private readonly TintedPanel _background;

    private readonly PictureBox _thumbnail;

    private readonly TableLayoutPanel _buttonLayout;

    private readonly Label _titleLabel;

    private readonly Label _descriptionLabel;

    private readonly Button _editButton;

    private readonly Button _openButton;

    private readonly Button _deleteButton;

    private readonly ToolTip _toolTip;

    private Bitmap _thumbnailImage;

    private readonly bool _isReadOnly;

    private readonly StatusModel _model;

    public event EventHandler Edited;

    public event EventHandler Deleted;

    public event EventHandler Copied;

    public event EventHandler Opened;

    public StatusModel Model => _model;

    public Control HeaderControl => _thumbnail;

    public Control FooterControl => _openButton;

    private static int _instanceCount = 0;

    private static int _nextId;

}
