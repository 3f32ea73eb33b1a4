namespace BraraTra
{
    /// <summary>What a frame of the main form hears of: categories or background images changed.</summary>
    public interface IComun
    {
        void CategoryChanged();
        void BackgroundChanged();
    }
}
