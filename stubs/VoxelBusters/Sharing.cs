// Stand-in for the phone's share sheet (VoxelBusters.NativePlugins), not the plugin's code: the
// last sheet shown is kept for the host to read and is closed at once.
namespace VoxelBusters.NativePlugins
{
    public enum eShareResult { CLOSED }

    public class ShareSheet
    {
        public string Text;

        public bool isScreenShotAttached { get; private set; }

        public void AttachScreenShot()
        {
            isScreenShotAttached = true;
        }
    }

    public class Sharing
    {
        public delegate void SharingCompletion(eShareResult result);

        public ShareSheet lastShown { get; internal set; }

        public void ShowView(ShareSheet sheet, SharingCompletion onCompletion)
        {
            lastShown = sheet;
            onCompletion(eShareResult.CLOSED);
        }
    }

    public static class NPBinding
    {
        public static readonly Sharing Sharing = new Sharing();
    }
}
