namespace BraraTra.Services.StatusBar
{
    /// <summary>The phone's status bar; each platform registers its own with DependencyService.</summary>
    public interface IStatusBar
    {
        double GetHeight();

        void SetColor(string hex);
    }
}
