using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Util.Controls
{
    /// <summary>
    /// Picture button: an Image with a TextBlock over it. A UserControl, not a Button, so the
    /// MouseLeftButtonDown/Up events its users listen to are not marked handled. The picture
    /// follows the mouse (ImageUp, ImageHover, ImageDown) and IsEnable (ImageDisable, else dimmed);
    /// StartButton keeps the pressed picture, as a toggle does.
    /// </summary>
    public class imageButton : UserControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(imageButton),
                                        new PropertyMetadata("", (d, e) => ((imageButton)d).text.Text = e.NewValue as string));

        private readonly Image image = new Image { Stretch = Stretch.Fill };
        private readonly TextBlock text = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        private ImageSource imageUp, imageHover, imageDown, imageDisable;
        private bool isEnable = true, startButton, pressed;

        /// <summary>Raised by a left click (down then up over the control) while IsEnable.</summary>
        public event EventHandler click;

        public imageButton()
        {
            Grid grid = new Grid();
            grid.Children.Add(image);
            grid.Children.Add(text);
            Content = grid;
            Background = Brushes.Transparent;
            // The pictures are blank placeholders: a button without text keeps a clickable size.
            MinWidth = 24;
            MinHeight = 24;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public FontFamily TextFamily
        {
            get { return text.FontFamily; }
            set { text.FontFamily = value; }
        }

        public ImageSource ImageUp { get { return imageUp; } set { imageUp = value; Show(); } }
        public ImageSource ImageHover { get { return imageHover; } set { imageHover = value; Show(); } }
        public ImageSource ImageDown { get { return imageDown; } set { imageDown = value; Show(); } }
        public ImageSource ImageDisable { get { return imageDisable; } set { imageDisable = value; Show(); } }

        /// <summary>The look of an enabled or disabled button; the control itself stays enabled.</summary>
        public bool IsEnable { get { return isEnable; } set { isEnable = value; Show(); } }

        /// <summary>True shows the pressed picture until it is set false again.</summary>
        public bool StartButton { get { return startButton; } set { startButton = value; Show(); } }

        protected override void OnMouseEnter(MouseEventArgs e) { base.OnMouseEnter(e); Show(); }
        protected override void OnMouseLeave(MouseEventArgs e) { base.OnMouseLeave(e); pressed = false; Show(); }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            pressed = true;
            Show();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            bool wasPressed = pressed;
            pressed = false;
            Show();
            if (wasPressed && isEnable && click != null)
                click(this, EventArgs.Empty);
        }

        private void Show()
        {
            ImageSource source;
            if (!isEnable) source = imageDisable ?? imageUp;
            else if (startButton || pressed) source = imageDown ?? imageUp;
            else if (IsMouseOver) source = imageHover ?? imageUp;
            else source = imageUp;
            image.Source = source;
            // Without a picture for it, IsEnable = false (the chosen function) shows dimmed.
            Opacity = !isEnable && imageDisable == null ? 0.5 : 1;
        }
    }

    /// <summary>The same picture button under the name the command pages use.</summary>
    public class IconButton : imageButton
    {
    }

    /// <summary>A CheckBox for a lighting key that keeps its light index and colour number.</summary>
    public class LightCheckBoxEX : CheckBox
    {
        public int LgihtIndex { get; set; }
        public int ColorNumber { get; set; }
    }
}
