// Stand-in for DevExpress WinForms (not available here): only the members this program uses, on plain WinForms controls.
// This file: the editors and forms (DevExpress.XtraEditors and its Repository, Controls and Mask namespaces).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopCenter,
        MiddleCenter
    }

    public enum FormBorderEffect
    {
        Default,
        Shadow
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Shadow becomes the window class drop shadow (shown by Windows; other platforms ignore it).
        public FormBorderEffect FormBorderEffect { get; set; }

        // Focus inside the form also counts, for platforms where ActiveForm is not kept up to date.
        protected bool IsActive => ActiveForm == this || ContainsFocus;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (FormBorderEffect == FormBorderEffect.Shadow)
                {
                    cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
                }
                return cp;
            }
        }
    }

    // NoBorder and Simple make a flat button (without or with a border); hovered, pressed and disabled colours
    // go to the flat appearance. A borderless button without its own back colour lets the parent show through.
    public class SimpleButton : Button
    {
        BorderStyles buttonStyle;
        string toolTip;
        ToolTip tip;

        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                ApplyColors();
            };
            AppearanceHovered.Changed += (s, e) => ApplyColors();
            AppearancePressed.Changed += (s, e) => ApplyColors();
            AppearanceDisabled.Changed += (s, e) => ApplyColors();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;

        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; ApplyColors(); }
        }

        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); TabStop = value; }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null)
                {
                    tip = new ToolTip();
                }
                tip.SetToolTip(this, value);
            }
        }

        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyColors();
            base.OnEnabledChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tip != null)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }

        void ApplyColors()
        {
            bool flat = buttonStyle == BorderStyles.NoBorder || buttonStyle == BorderStyles.Simple;
            FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
            FlatAppearance.BorderSize = buttonStyle == BorderStyles.NoBorder ? 0 : 1;
            BackColor = !Enabled && AppearanceDisabled.Options.UseBackColor ? AppearanceDisabled.BackColor
                : Appearance.Options.UseBackColor ? Appearance.BackColor
                : flat ? Color.Transparent : Color.Empty;
            FlatAppearance.BorderColor = Opaque(!Enabled && AppearanceDisabled.Options.UseBorderColor ? AppearanceDisabled.BorderColor
                : Appearance.Options.UseBorderColor ? Appearance.BorderColor : Color.Empty);
            FlatAppearance.MouseOverBackColor = AppearanceHovered.Options.UseBackColor ? AppearanceHovered.BackColor : Color.Empty;
            FlatAppearance.MouseDownBackColor = AppearancePressed.Options.UseBackColor ? AppearancePressed.BackColor : Color.Empty;
        }

        static Color Opaque(Color c)
        {
            return c.A == 255 ? c : Color.Empty; // a flat border cannot be transparent
        }
    }

    public class SimpleButtonImageOptions
    {
        readonly Button button;
        ImageLocation location;

        internal SimpleButtonImageOptions(Button button)
        {
            this.button = button;
        }

        public Image Image
        {
            get { return button.Image; }
            set { button.Image = value; Place(); }
        }

        public ImageLocation Location
        {
            get { return location; }
            set { location = value; Place(); }
        }

        void Place()
        {
            if (location == ImageLocation.TopCenter)
            {
                button.ImageAlign = ContentAlignment.TopCenter;
                button.TextAlign = ContentAlignment.BottomCenter;
                button.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                button.ImageAlign = ContentAlignment.MiddleCenter;
                button.TextAlign = ContentAlignment.MiddleCenter;
                button.TextImageRelation = location == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }
    }

    // When docked to a side, the panel draws a one-pixel line on its inner edge (Appearance.BorderColor if set).
    public class SidePanel : Panel
    {
        public SidePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                Invalidate();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        // Kept only: the panel cannot be resized by dragging its edge.
        public bool AllowResize { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color c = Appearance.Options.UseBorderColor ? Appearance.BorderColor : SystemColors.ControlDark;
            if (c.A == 0 || Dock == DockStyle.None || Dock == DockStyle.Fill)
            {
                return;
            }
            int r = Width - 1, b = Height - 1;
            using (var pen = new Pen(c))
            {
                switch (Dock)
                {
                    case DockStyle.Top: e.Graphics.DrawLine(pen, 0, b, r, b); break;
                    case DockStyle.Bottom: e.Graphics.DrawLine(pen, 0, 0, r, 0); break;
                    case DockStyle.Left: e.Graphics.DrawLine(pen, r, 0, r, b); break;
                    default: e.Graphics.DrawLine(pen, 0, 0, 0, b); break;
                }
            }
        }
    }

    // Properties map onto the TextBox: password char, border, auto height, tab stop, font and fore colour.
    // While the box has the focus, the RegEx mask rejects any edit (typed or pasted) after which the whole text
    // no longer matches. The null value prompt and a coloured Simple border are painted over the box.
    // (Mono keeps a single-line TextBox at font height, so AutoHeight = false only takes effect on Windows.)
    public class TextEdit : TextBox
    {
        string lastValid = "";
        bool reverting;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Owner = this;
        }

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;

        internal virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        bool DrawsBorder => Properties.BorderStyle == BorderStyles.Simple && Properties.Appearance.Options.UseBorderColor;

        internal virtual void ApplyProperties()
        {
            RepositoryItemTextEdit p = Properties;
            p.Appearance.ApplyTo(this);
            UseSystemPasswordChar = p.UseSystemPasswordChar;
            BorderStyle = p.BorderStyle == BorderStyles.NoBorder || DrawsBorder ? BorderStyle.None
                : p.BorderStyle == BorderStyles.Simple ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            AutoSize = p.AutoHeight;
            TabStop = p.AllowFocused;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (reverting)
            {
                return;
            }
            MaskProperties mask = Properties.Mask;
            // The whole text must match the expression after every edit. A prefix that can only
            // become a match with more typing is therefore rejected here, whereas the DevExpress
            // RegEx mask accepts such incomplete input.
            if (mask.MaskType == MaskType.RegEx && !string.IsNullOrEmpty(mask.EditMask) && Focused
                && !Regex.IsMatch(Text, "^(?:" + mask.EditMask + ")$"))
            {
                int caret = Math.Max(0, SelectionStart - (TextLength - lastValid.Length));
                reverting = true;
                Text = lastValid;
                reverting = false;
                SelectionStart = Math.Min(caret, TextLength);
                return;
            }
            lastValid = Text;
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F) // WM_PAINT
            {
                PaintOver();
            }
        }

        void PaintOver()
        {
            RepositoryItemTextEdit p = Properties;
            // The prompt appears for any empty text here, so NullValuePromptShowForEmptyValue is
            // ignored. In DevExpress, an empty string shows the prompt only when that flag is
            // true; otherwise only a null value shows it.
            bool prompt = TextLength == 0 && !string.IsNullOrEmpty(p.NullValuePrompt) && (p.ShowNullValuePromptWhenFocused || !Focused);
            if (!prompt && !DrawsBorder)
            {
                return;
            }
            using (Graphics g = CreateGraphics())
            {
                if (prompt)
                {
                    TextRenderer.DrawText(g, p.NullValuePrompt, Font, new Point(DrawsBorder ? 3 : 1, DrawsBorder ? 2 : 0), SystemColors.GrayText, TextFormatFlags.NoPadding);
                }
                if (DrawsBorder)
                {
                    using (var pen = new Pen(p.Appearance.BorderColor))
                    {
                        g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                    }
                }
            }
        }
    }

    // A TextEdit with a drop-down button and a list popup. SelectedIndex is the position of the text in Items,
    // as in DevExpress; SelectedIndexChanged fires whenever that position changes. DisableTextEditor makes the
    // text read-only and opens the list on click. Up/Down step through the items, F4 or Alt+Down opens the list.
    public class ComboBoxEdit : TextEdit
    {
        readonly DropButton button;
        ToolStripDropDown drop;
        ToolStripControlHost host;
        ListBox list;
        int lastIndex = -1;
        int closedAt;

        public ComboBoxEdit()
        {
            button = new DropButton { Cursor = Cursors.Default };
            button.MouseDown += (s, e) => TogglePopup();
            Controls.Add(button);
            PlaceButton();
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// This gives the text as a string and cannot be set, unlike DevExpress, where EditValue is
        /// settable and holds the selected item object itself.
        /// </summary>
        public object EditValue => Text;

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(Text); }
            set
            {
                if (value >= -1 && value < Properties.Items.Count && value != SelectedIndex)
                {
                    Text = value < 0 ? "" : Convert.ToString(Properties.Items[value]);
                }
            }
        }

        internal override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            ReadOnly = Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            if (ReadOnly)
            {
                BackColor = SystemColors.Window;
            }
            PlaceButton();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            PlaceButton();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int index = SelectedIndex;
            if (index != lastIndex)
            {
                lastIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ReadOnly && e.Button == MouseButtons.Left)
            {
                TogglePopup();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                TogglePopup();
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int index = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (index >= 0 && index < Properties.Items.Count)
                {
                    SelectedIndex = index;
                    SelectAll();
                }
            }
            else
            {
                return;
            }
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && drop != null)
            {
                drop.Dispose();
            }
            base.Dispose(disposing);
        }

        void TogglePopup()
        {
            if (drop != null && drop.Visible)
            {
                drop.Close();
                return;
            }
            // The click that closed the list (outside it) must not open it again.
            if (Environment.TickCount - closedAt < 200 || Properties.Items.Count == 0)
            {
                return;
            }
            if (drop == null)
            {
                list = new ListBox { BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Window, DrawMode = DrawMode.OwnerDrawFixed, IntegralHeight = false };
                list.DrawItem += DrawListItem;
                list.MouseClick += (s, e) => Pick();
                list.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        Pick();
                    }
                };
                host = new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
                drop = new ToolStripDropDown { Padding = Padding.Empty };
                drop.Items.Add(host);
                drop.Closed += (s, e) => closedAt = Environment.TickCount;
            }
            ComboBoxItemCollection items = Properties.Items;
            list.Font = Font;
            list.ItemHeight = Properties.DropDownItemHeight > 0 ? Properties.DropDownItemHeight : Font.Height + 4;
            list.Items.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                list.Items.Add(Convert.ToString(items[i]));
            }
            list.SelectedIndex = SelectedIndex;
            host.Size = new Size(Width, Math.Min(items.Count, 8) * list.ItemHeight + 2);
            drop.Show(this, new Point(0, Height));
            list.Location = Point.Empty; // Mono places the hosted control below the top edge
            list.Focus();
        }

        // Inside the right edge, clear of a border drawn in the client area.
        void PlaceButton()
        {
            if (button == null)
            {
                return; // layout during the base constructor
            }
            int inset = BorderStyle == BorderStyle.None ? 0 : 1;
            button.SetBounds(ClientSize.Width - 18 - inset, inset, 18, Math.Max(0, ClientSize.Height - 2 * inset));
        }

        void Pick()
        {
            int index = list.SelectedIndex;
            drop.Close();
            if (index >= 0)
            {
                SelectedIndex = index;
            }
            Focus();
        }

        void DrawListItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, (string)list.Items[e.Index], e.Font, e.Bounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        sealed class DropButton : Control
        {
            public DropButton()
            {
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.ResizeRedraw, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                int x = Width / 2, y = Height / 2;
                using (var brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
                }
            }
        }
    }

    // Auto-sized like DevExpress unless AutoSizeMode is None; TextOptions.HAlignment sets the text alignment.
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue
        {
            get { return Image; }
            // In this stub, a value that is not an Image, such as a byte array, clears the
            // picture, whereas DevExpress PictureEdit also loads an image from a byte array.
            set { Image = value as Image; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        bool autoHeight = true, allowFocused = true, useSystemPasswordChar;
        BorderStyles borderStyle;

        public RepositoryItemTextEdit()
        {
            Appearance.Changed += (s, e) => OnChanged();
        }

        internal TextEdit Owner { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; OnChanged(); } }
        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnChanged(); } }

        internal void OnChanged()
        {
            Owner?.ApplyProperties();
        }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public int DropDownItemHeight { get; set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
    }

    // Camera menu and zoom do not exist here: kept only.
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomAccelerationFactor { get; set; } = 1;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Office2003
    }

    public enum ButtonPredefines
    {
        Combo
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum CameraMenuItemVisibility
    {
        Auto
    }

    // The combo box always shows its drop-down button; the buttons are only kept.
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        internal ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection
    {
        readonly List<EditorButton> buttons = new List<EditorButton>();

        public void AddRange(EditorButton[] buttons)
        {
            this.buttons.AddRange(buttons);
        }
    }

    public class ComboBoxItemCollection
    {
        readonly List<object> items = new List<object>();

        internal int Count => items.Count;

        internal object this[int index] => items[index];

        public int Add(object item)
        {
            items.Add(item);
            return items.Count - 1;
        }

        public void AddRange(object[] items)
        {
            this.items.AddRange(items);
        }

        public void AddRange(ICollection items)
        {
            foreach (object item in items)
            {
                this.items.Add(item);
            }
        }

        public void Clear()
        {
            items.Clear();
        }

        internal int IndexOf(string text)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (Convert.ToString(items[i]) == text)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        RegEx
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}
