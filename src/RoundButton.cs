/*
 * Owner-drawn button built on RadioButton that also implements IButtonControl, so a form can use
 * it as its accept or cancel button. OnPaint replaces the standard look with a filled shape
 * coloured from a GameColor, which can be rounded and graded, plus an optional border and centred
 * text. Mouse handlers track hover and press and can grow or shrink the control by 5 pixels.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Puzzle.Buttons;

namespace Puzzle;

public partial class RoundButton : RadioButton, IButtonControl
{
    [Description("Цвет обводки (границы) кнопки")]
    public Color BorderColor
    {
        get 
        { 
            return borderColor; 
        }
        set 
        { 
            borderColor = value; 
            Invalidate(); 
        }
    }

    /// <summary>
    /// Hides the inherited Color property; OnPaint fills with this value through toColor.
    /// </summary>
    [Description("Цвет игровой кнопки")]
    public GameColor BackColor
    {
        get => gameColor;
        set
        {
            gameColor = value;
            Invalidate();
        }
    }

    [Description("Указывает, включено ли использование отдельного цвета обводки (границы) кнопки")]
    public bool BorderColorEnabled
    {
        get
        {
            return enableBorderColor;
        }
        set
        {
            enableBorderColor = value;
            Refresh();
        }
    }

    [Description("Цвет обводки (границы) кнопки при наведении курсора")]
    public Color BorderColorOnHover
    {
        get
        {
            return borderColorHover;
        }
        set
        {
            borderColorHover = value;
            Invalidate();
        }
    }

    [Description("Указывает, включено ли использование отдельного цвета обводки (границы) кнопки при наведении курсора")]
    public bool BorderColorOnHoverEnabled
    {
        get
        {
            return enableBorderColorHover;
        }
        set
        {
            enableBorderColorHover = value;
            Refresh();
        }
    }

    [Description("Дополнительный фоновый цвет кнопки используемый для создания градиента (При BackColorGradientEnabled = true)")]
    public Color BackColorAdditional
    {
        get
        {
            return backgroundColorAdditional;
        }
        set
        {
            backgroundColorAdditional = value;
            Invalidate();
        }
    }

    [Description("Указывает, включен ли градинт кнопки")]
    public bool BackColorGradientEnabled
    {
        get
        {
            return gradientEnabled;
        }
        set
        {
            gradientEnabled = value;
            Invalidate();
        }
    }

    [Description("Определяет направление линейного градиента шапки")]
    public LinearGradientMode BackColorGradientMode
    {
        get
        {
            return gradientMode;
        }
        set
        {
            gradientMode = value;
            Invalidate();
        }
    }

    /// <summary>
    /// Static, so one value is shared by every button.
    /// </summary>
    [Description("Вкл/Выкл закругление объекта")]
    public static bool Pressed
    {
        get
        {
            return pressed;
        }
        set
        {
            pressed = value;
        }
    }

    public bool RoundingEnable
    {
        get { return roundingEnable; }
        set { roundingEnable = value; Refresh(); }
    }

    /// <summary>
    /// DefaultValue only informs the designer; the starting value comes from the field's
    /// initializer.
    /// </summary>
    [DisplayName("Rounding [%]")]
    [DefaultValue(100)]
    [Description("Указывает радиус закругления объекта в процентном соотношении")]
    public int Rounding
    {
        get => rounding;
        set { rounding = value; Refresh(); }
    }

    [Description("Вкл/Выкл эффект нажатия кнопки.")]
    public bool UseDownPressEffectOnClick
    {
        get { return useDownPressEffectOnClick; }
        set { useDownPressEffectOnClick = value; }
    }

    public bool UseZoomEffectOnHover { get; set; }

    public override string? Text
    {
        get 
        { 
            return base.Text; 
        }
        set 
        {
            base.Text = value;
            Invalidate();
        }
    }

    DialogResult IButtonControl.DialogResult
    {
        get
        { 
            return this.dialogResult;
        }
        set
        { 
            this.dialogResult = value;
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // The base RadioButton draws first and is then painted over by Clear, so only the custom
        // shape shows; the parent's colour makes the corners blend in.
        base.OnPaint(e);
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.Clear(Parent?.BackColor ?? SystemColors.Control);

        // нажатая кнопка становится меньше
        var rect = new Rectangle(1, 1, Width - 3, Height - 3);
        // A 100 × 40 button draws in a 97 × 37 rectangle, or 93 × 33 while pressed with the effect
        // on.
        if (UseDownPressEffectOnClick && mouseDown)
            rect.Inflate(-2, -2);

        using var path = new GraphicsPath();
        // Rounding is a percentage of the rectangle height, used as the arc diameter and kept
        // between 1 and the height: at height 37, 100 gives 37, 50 gives 18.5 and 0 gives 1.
        if (RoundingEnable)
            path.AddPath(Drawer.RoundedRectangle(rect, Math.Max(1, Math.Min(rect.Height, rect.Height * Rounding / 100f))), false);
        else
            path.AddRectangle(rect);

        using Brush brush = BackColorGradientEnabled
            ? new LinearGradientBrush(rect, BackColor.toColor(), BackColorAdditional, BackColorGradientMode)
            : new SolidBrush(BackColor.toColor());
        // The fill comes before the border. && binds tighter than ||, so the border draws while
        // hovering with the hover border on, or whenever BorderColorEnabled is set, and the hover
        // colour wins while hovering.
        g.FillPath(brush, path);

        // обводка: при наведении - своим цветом
        if (mouseOver && BorderColorOnHoverEnabled || BorderColorEnabled)
            using (var pen = new Pen(mouseOver && BorderColorOnHoverEnabled ? BorderColorOnHover : BorderColor, 2))
                g.DrawPath(pen, path);

        using var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        using var text = new SolidBrush(ForeColor);
        // The text is centred in the same rectangle, so it moves with the press effect.
        g.DrawString(Text, Font, text, rect, format);
    }

    protected override void OnMouseEnter(EventArgs e)
    {
        mouseOver = true;
        // Growing by 5 and shifting by 2 keeps the button roughly centred; OnMouseLeave undoes
        // exactly this, so enter and leave must come in pairs.
        if (UseZoomEffectOnHover)
        {
            Size = new Size(
                Width + 5,
                Height + 5);

            Location = new Point(
                Location.X - 2,
                Location.Y - 2);
        }
        Invalidate();
        base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        mouseOver = false;
        if (UseZoomEffectOnHover)
        {
            Size = new Size(
                Width - 5,
                Height - 5);

            Location = new Point(
                Location.X + 2,
                Location.Y + 2);
        }
        Invalidate();
        base.OnMouseLeave(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        mouseDown = true;
        // A press undoes the hover growth and OnMouseUp restores it; Refresh repaints at once, so
        // the pressed look appears immediately.
        if (UseZoomEffectOnHover)
        {
            Width -= 5;
            Height -= 5;
            Location = new Point(Location.X + 2, Location.Y + 2);
        }
        Refresh();
        base.OnMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        mouseDown = false;
        if (UseZoomEffectOnHover)
        {
            Width += 5;
            Height += 5;
            Location = new Point(Location.X - 2, Location.Y - 2);
        }
        Refresh();
        base.OnMouseUp(e);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        Invalidate();
        base.OnTextChanged(e);
    }

    protected override void OnClick(EventArgs e)
    {
        Invalidate();
        // Button sounds play only while sound is enabled in settings.
        if (Program.enableSound)
            SoundSystem.button.Play();
        base.OnClick(e);
    }

    void IButtonControl.NotifyDefault(bool value)
    {
        // A form calls NotifyDefault when it makes this its default button; the flag is kept in
        // the base class's IsDefault.
        this.IsDefault = value;
    }

    public new void PerformClick()
    {
        // new hides RadioButton's PerformClick and forwards to it, which also satisfies
        // IButtonControl.PerformClick.
        base.PerformClick();
    }
}
