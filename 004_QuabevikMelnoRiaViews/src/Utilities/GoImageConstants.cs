namespace Quabevik.MelnoRia.Views.Utilities
{
    /// <summary>
    /// Names of the image files the views show.
    /// </summary>
    public static class GoImageConstants
    {
        public const string MelnoRiaLogo = "melnoria_logo.png";
    }
}
