/*
 * Extends RadioButton with dependency properties that a control template can bind to: brushes for
 * the pressed and hover states, an icon glyph with its size and margin, a corner radius, text
 * decorations and an animation switch. It also adds two integer indexes and a name that callers
 * can use to tag each button. Most of these properties only store values. IsUsing is the one with
 * a change callback, and that callback writes Background directly. The static constructor
 * redirects the default style key to this type, so WPF looks up a style keyed to MyRadioButton
 * rather than RadioButton's.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Util.Controls
{
    public class MyRadioButton : RadioButton
    {
        /// <summary>
        /// Shared by every instance: alpha 120 of 255 with full red, so a button marked in use gets
        /// a partly see-through red fill.
        /// </summary>
        private static Color colorUsing = Color.FromArgb(120, 255, 0, 0);//设置 背景颜色
        private static Color colorNoUsing = Colors.Transparent;

        /// <summary>
        /// This class never reads the pressed or hover brushes itself, so they take effect only
        /// where a style or template binds to them.
        /// </summary>
        public static readonly DependencyProperty PressedBackgroundProperty =
            DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(MyRadioButton),
                                        new PropertyMetadata(Brushes.DarkBlue));

        public static readonly DependencyProperty PressedForegroundProperty =
            DependencyProperty.Register("PressedForeground", typeof(Brush), typeof(MyRadioButton),
                                        new PropertyMetadata(Brushes.White));//文本颜色

        /// <summary>
        /// Default 0; no code in this class reads the value, so it serves only as a per-button tag
        /// for callers.
        /// </summary>
        public static readonly DependencyProperty KeyboardindexProperty =
           DependencyProperty.Register("Keyboardindex", typeof(int), typeof(MyRadioButton),
                                       new PropertyMetadata(0));

        public static readonly DependencyProperty MacroindexProperty =
         DependencyProperty.Register("MacroIndex", typeof(int), typeof(MyRadioButton),
                                     new PropertyMetadata(0));

        /// <summary>
        /// Registered under the name KeyName, which is the name XAML and bindings use, while code
        /// reaches it through KeyboardKeyNameProperty.
        /// </summary>
        public static readonly DependencyProperty KeyboardKeyNameProperty =
           DependencyProperty.Register("KeyName", typeof(string), typeof(MyRadioButton),
                                       new PropertyMetadata(""));//文本内容


        /// <summary>
        /// WPF calls OnUsingStateChange only when the effective value changes, so setting false on
        /// a new button, whose default is already false, leaves Background untouched.
        /// </summary>
        public static readonly DependencyProperty IsUsingProperty =
            DependencyProperty.Register("IsUsing", typeof(bool), typeof(MyRadioButton),
                                        new PropertyMetadata(false, OnUsingStateChange));

        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }
        public Brush PressedForeground
        {
            get { return (Brush)GetValue(PressedForegroundProperty); }
            set { SetValue(PressedForegroundProperty, value); }
        }
        public int KeyboardIndex
        {
            get { return (int)GetValue(KeyboardindexProperty); }
            set { SetValue(KeyboardindexProperty, value); }
        }

        public int MacroIndex
        {
            get { return (int)GetValue(MacroindexProperty); }
            set { SetValue(MacroindexProperty, value); }
        }
        public string KeyName
        {
            get { return (string)GetValue(KeyboardKeyNameProperty); }
            set { SetValue(KeyboardKeyNameProperty, value); }
        }

        public bool IsUsing
        {
            get { return (bool)GetValue(IsUsingProperty); }
            set { SetValue(IsUsingProperty, value); }
        }
        private static void OnUsingStateChange(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var myRadioButton = (MyRadioButton)sender;
            // Only IsUsingProperty registers this callback, so this check passes for every call
            // that comes from this class.
            if (ReferenceEquals(e.Property, IsUsingProperty))
            {
                myRadioButton.IsUsing = (bool)e.NewValue;
                if (myRadioButton.IsUsing)
                {

                    // Background is set as a local value, which outranks style and trigger
                    // setters. Once IsUsing has changed, the style can no longer set the
                    // background until that local value is cleared.
                    myRadioButton.Background = new SolidColorBrush(colorUsing);
                }
                else
                {
                    // Writing Transparent instead of clearing the value keeps a local value in
                    // place, so the style's own Background stays hidden even after the button
                    // stops being in use.
                    myRadioButton.Background = new SolidColorBrush(colorNoUsing);
                }
            }
        }

        /// <summary>
        /// 设置鼠标悬停背景色
        /// </summary>
        public static readonly DependencyProperty MouseOverBackgroundProperty =
            DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(MyRadioButton),
                                        new PropertyMetadata(Brushes.RoyalBlue));

        /// <summary>
        /// 设置鼠标悬停前景色
        /// </summary>
        public static readonly DependencyProperty MouseOverForegroundProperty =
             DependencyProperty.Register("MouseOverForeground", typeof(Brush), typeof(MyRadioButton),
                                         new PropertyMetadata(Brushes.White));
        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }
        public Brush MouseOverForeground
        {
            get { return (Brush)GetValue(MouseOverForegroundProperty); }
            set { SetValue(MouseOverForegroundProperty, value); }
        }
        /// <summary>
        /// 设置字体图标
        /// </summary>
        public string FIcon
        {
            get { return (string)GetValue(FIconProperty); }
            set { SetValue(FIconProperty, value); }
        }

        public int FIconSize
        {
            get { return (int)GetValue(FIconSizeProperty); }
            set { SetValue(FIconSizeProperty, value); }
        }

        /// <summary>
        /// Default Thickness(0, 1, 3, 1), given in left, top, right, bottom order.
        /// </summary>
        public Thickness FIconMargin
        {
            get { return (Thickness)GetValue(FIconMarginProperty); }
            set { SetValue(FIconMarginProperty, value); }
        }


        // Using a DependencyProperty as the backing store for FIcon.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FIconProperty =
            DependencyProperty.Register("FIcon", typeof(string), typeof(MyRadioButton),
                new PropertyMetadata("\ue604"));

        // Using a DependencyProperty as the backing store for FIconSize.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FIconSizeProperty =
            DependencyProperty.Register("FIconSize", typeof(int), typeof(MyRadioButton),
                new PropertyMetadata(20));

        // Using a DependencyProperty as the backing store for FIconMargin.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty FIconMarginProperty =
            DependencyProperty.Register("FIconMargin", typeof(Thickness), typeof(MyRadioButton),
                new PropertyMetadata(new Thickness(0, 1, 3, 1)));
        public bool AllowsAnimation
        {
            get { return (bool)GetValue(AllowsAnimationProperty); }
            set { SetValue(AllowsAnimationProperty, value); }
        }

        /// <summary>
        /// True by default; nothing in this class reads it, so only a template that binds to it
        /// gives it an effect.
        /// </summary>
        public static readonly DependencyProperty AllowsAnimationProperty =
            DependencyProperty.Register("AllowsAnimation", typeof(bool), typeof(MyRadioButton), new PropertyMetadata(true));
        /// <summary>
        /// Defaults to a radius of 2 on all four corners; it has an effect only where the template
        /// binds to it.
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        // Using a DependencyProperty as the backing store for CornerRadius.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(MyRadioButton), new PropertyMetadata(new CornerRadius(2)));
        /// <summary>
        /// Defaults to null, so no decorations are drawn until a collection is assigned.
        /// </summary>
        public TextDecorationCollection ContentDecorations
        {
            get { return (TextDecorationCollection)GetValue(ContentDecorationsProperty); }
            set { SetValue(ContentDecorationsProperty, value); }
        }

        //指定的控件文字呈现效果
        public static readonly DependencyProperty ContentDecorationsProperty =
            DependencyProperty.Register("ContentDecorations", typeof(TextDecorationCollection), typeof(MyRadioButton), new PropertyMetadata(null));
        static MyRadioButton()
        {
            // Static field initializers run before this body, so every property above is already
            // registered when the style key is overridden. Without this line the control would
            // keep RadioButton's default style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyRadioButton), new FrameworkPropertyMetadata(typeof(MyRadioButton)));
        }
    }
}
