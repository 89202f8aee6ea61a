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

        public TintedPanel()
        {
            ResizeRedraw = true;
        }

        /// <summary>
        /// Fills the panel with TintColor and draws a border BorderWidth wide inside its edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(_tintColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ForeColor, _borderWidth, ButtonBorderStyle.Solid, ForeColor, _borderWidth, ButtonBorderStyle.Solid, ForeColor, _borderWidth, ButtonBorderStyle.Solid, ForeColor, _borderWidth, ButtonBorderStyle.Solid);
            base.OnPaint(e);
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

    /// <summary>
    /// Builds the card for model; a read-only card offers no edit and no delete button.
    /// </summary>
    public PromptCardControl(StatusModel model, bool isReadOnly)
    {
        _model = model;
        _isReadOnly = isReadOnly;
        _toolTip = new ToolTip();
        _thumbnailImage = ImageResources.Icon1;
        _thumbnail = new PictureBox { Size = new Size(ImageSize, ImageSize), SizeMode = PictureBoxSizeMode.Zoom, Image = _thumbnailImage, Margin = new Padding(IconPadding / 2) };
        _titleLabel = new Label { Text = _model.Name, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Anchor = AnchorStyles.Left | AnchorStyles.Bottom };
        _descriptionLabel = new Label { Text = (_model.Version + " " + _model.Author).Trim(), AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top };
        _editButton = CreateButton(ImageResources.Icon2, "Edit", (sender, e) => Edited?.Invoke(this, EventArgs.Empty));
        _openButton = CreateButton(ImageResources.Icon3, "Open", (sender, e) => Opened?.Invoke(this, EventArgs.Empty));
        _deleteButton = CreateButton(ImageResources.Icon4, "Delete", (sender, e) => Deleted?.Invoke(this, EventArgs.Empty));

        _buttonLayout = new TableLayoutPanel { AutoSize = true, RowCount = 1, BackColor = Color.Transparent, Anchor = AnchorStyles.Right };
        _buttonLayout.Controls.AddRange(_isReadOnly ? new Control[] { _openButton } : new Control[] { _editButton, _openButton, _deleteButton });
        _buttonLayout.ColumnCount = _buttonLayout.Controls.Count;

        _layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2, BackColor = Color.Transparent };
        _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, ImageSize + IconPadding));
        _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        _layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        _layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
        _layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
        _layout.Controls.Add(_thumbnail, 0, 0);
        _layout.SetRowSpan(_thumbnail, 2);
        _layout.Controls.Add(_titleLabel, 1, 0);
        _layout.Controls.Add(_descriptionLabel, 1, 1);
        _layout.Controls.Add(_buttonLayout, 2, 0);
        _layout.SetRowSpan(_buttonLayout, 2);

        _background = new TintedPanel { Dock = DockStyle.Fill, TintColor = SystemColors.ControlLight, BorderWidth = 1, ForeColor = SystemColors.ControlDark };
        _background.Controls.Add(_layout);
        Controls.Add(_background);

        MinimumSize = new Size(ImageSize + IconPadding + 3 * ButtonSize, MinimumCardHeight);
        Height = Math.Max(MinimumCardHeight, _descriptionLabel.Text.Length == 0 ? HeaderHeight : ExpandedHeight);
    }

    private Button CreateButton(Bitmap image, string toolTip, EventHandler click)
    {
        Button button = new Button { Size = new Size(ButtonSize, ButtonSize), Image = image };
        _toolTip.SetToolTip(button, toolTip);
        button.Click += click;
        return button;
    }

    /// <summary>
    /// Ctrl+C anywhere on the card puts the model's Name on the clipboard and raises Copied.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Control | Keys.C) && !string.IsNullOrEmpty(_model.Name))
        {
            Clipboard.SetText(_model.Name);
            Copied?.Invoke(this, EventArgs.Empty);
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !_disposed)
        {
            _disposed = true;
            _thumbnailImage?.Dispose();
            _thumbnailImage = null;
            _toolTip.Dispose();
        }
        base.Dispose(disposing);
    }
}
