namespace G90Pro.Control
{
    /// <summary>The picture button in its small form, as the settings dialogs use it.</summary>
    public class SmallIconButton : Util.Controls.imageButton
    {
    }
}
