// Stand-in for DevExpress WinForms (not available here): only the members this program uses, on plain WinForms controls.
// This file: appearance objects, look-and-feel, the tool-tip controller, the wait form and the splash screen manager.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    // Same members in the same order as DevExpress: ShowTips casts its own enum to this one by number.
    public enum ToolTipLocation
    {
        BottomLeft,
        BottomCenter,
        BottomRight,
        TopLeft,
        TopCenter,
        TopRight,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        Default,
        Fixed
    }

    // Setting a value also switches on its Use... option; every change raises Changed so the owner control can apply it.
    public class AppearanceObject
    {
        Font font;
        Color foreColor, backColor, borderColor;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        internal event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = true; } }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        // Puts font, fore and back colour (those switched on) onto the control; label-like controls also get the alignment.
        internal void ApplyTo(Control c)
        {
            if (Options.UseFont && font != null)
            {
                c.Font = font;
            }
            if (Options.UseForeColor)
            {
                c.ForeColor = foreColor;
            }
            if (Options.UseBackColor)
            {
                try
                {
                    c.BackColor = backColor;
                }
                catch (ArgumentException)
                {
                    // The control does not take transparent colours.
                }
            }
            if (Options.UseTextOptions && c is Label l && TextOptions.HAlignment != HorzAlignment.Default)
            {
                l.TextAlign = TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.TopRight
                    : TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
            }
        }
    }

    public class AppearanceOptions
    {
        readonly AppearanceObject owner;
        bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.OnChanged(); } }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.OnChanged(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; owner.OnChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; owner.OnChanged(); } }
    }

    public class TextOptions
    {
        readonly AppearanceObject owner;
        HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
    }

    // Shows the hint with a WinForms ToolTip placed around the control as the location asks.
    // Beak, shadow and rounded corners are kept but not drawn.
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        Control shownOn;

        public int AutoPopDelay { get; set; } = 5000;
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public bool Rounded { get; set; }

        public void ShowHint(string text, string title, Control ctl, ToolTipLocation location)
        {
            if (ctl == null || ctl.IsDisposed || string.IsNullOrEmpty(text))
            {
                return;
            }
            if (ctl.InvokeRequired)
            {
                ctl.BeginInvoke((Action)(() => ShowHint(text, title, ctl, location)));
                return;
            }
            HideHint();
            tip.ToolTipTitle = title ?? "";
            Size t = TextRenderer.MeasureText(text, SystemFonts.DefaultFont);
            Size h = string.IsNullOrEmpty(title) ? Size.Empty : TextRenderer.MeasureText(title, new Font(SystemFonts.DefaultFont, FontStyle.Bold));
            int w = Math.Max(t.Width, h.Width) + 16, ht = t.Height + h.Height + (h.IsEmpty ? 8 : 16);
            int cw = ctl.Width, ch = ctl.Height;
            Point p;
            switch (location)
            {
                case ToolTipLocation.BottomLeft: p = new Point(0, ch); break;
                case ToolTipLocation.BottomCenter: p = new Point((cw - w) / 2, ch); break;
                case ToolTipLocation.BottomRight: p = new Point(cw - w, ch); break;
                case ToolTipLocation.TopLeft: p = new Point(0, -ht); break;
                case ToolTipLocation.TopCenter: p = new Point((cw - w) / 2, -ht); break;
                case ToolTipLocation.TopRight: p = new Point(cw - w, -ht); break;
                case ToolTipLocation.LeftTop: p = new Point(-w, 0); break;
                case ToolTipLocation.LeftCenter: p = new Point(-w, (ch - ht) / 2); break;
                case ToolTipLocation.LeftBottom: p = new Point(-w, ch - ht); break;
                case ToolTipLocation.RightTop: p = new Point(cw, 0); break;
                case ToolTipLocation.RightCenter: p = new Point(cw, (ch - ht) / 2); break;
                case ToolTipLocation.RightBottom: p = new Point(cw, ch - ht); break;
                default: p = ctl.PointToClient(Cursor.Position); p.Offset(0, 20); break;
            }
            tip.Show(text, ctl, p, AutoPopDelay);
            shownOn = ctl;
        }

        public void HideHint()
        {
            Control c = shownOn;
            shownOn = null;
            if (c == null || c.IsDisposed)
            {
                return;
            }
            if (c.InvokeRequired)
            {
                c.BeginInvoke((Action)(() => tip.Hide(c)));
            }
            else
            {
                tip.Hide(c);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    // Skins do not exist here: the flags are only kept.
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.XtraWaitForm
{
    // A borderless form kept out of the task bar that does not take the focus when shown.
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
        }

        protected override bool ShowWithoutActivation => true;
    }
}

namespace DevExpress.XtraSplashScreen
{
    // One splash form at a time. It runs on its own thread with its own message loop, so it keeps painting
    // while the calling thread is busy; CloseForm marshals the close to that thread, whoever calls it.
    public static class SplashScreenManager
    {
        static readonly object sync = new object();
        static Form form;

        /// <summary>
        /// Any splash already on screen is closed first in this stub, whereas DevExpress throws
        /// InvalidOperationException when a splash form is already displayed.
        /// </summary>
        public static void ShowForm(Type formType)
        {
            CloseForm();
            Form active = Form.ActiveForm;
            Rectangle area = active != null ? active.Bounds : Screen.PrimaryScreen.WorkingArea;
            var shown = new ManualResetEvent(false);
            Exception error = null;
            var thread = new Thread(() =>
            {
                Form f;
                try
                {
                    f = (Form)Activator.CreateInstance(formType);
                }
                catch (Exception ex)
                {
                    error = ex;
                    shown.Set();
                    return;
                }
                f.StartPosition = FormStartPosition.Manual;
                f.Location = new Point(area.X + (area.Width - f.Width) / 2, area.Y + (area.Height - f.Height) / 2);
                f.TopMost = true;
                f.ShowInTaskbar = false;
                f.Shown += (s, e) => shown.Set();
                f.FormClosed += (s, e) => shown.Set();
                lock (sync)
                {
                    form = f;
                }
                Application.Run(f);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne(5000);
            if (error != null)
            {
                throw error is System.Reflection.TargetInvocationException && error.InnerException != null ? error.InnerException : error;
            }
        }

        /// <summary>
        /// When no splash form is shown, this stub just returns, whereas the parameterless
        /// DevExpress CloseForm throws in that case.
        /// </summary>
        public static void CloseForm()
        {
            Form f;
            lock (sync)
            {
                f = form;
                form = null;
            }
            if (f == null || f.IsDisposed)
            {
                return;
            }
            try
            {
                if (f.InvokeRequired)
                {
                    f.Invoke((Action)f.Close);
                }
                else
                {
                    f.Close();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // The form's handle went away in the meantime.
            }
        }
    }
}
