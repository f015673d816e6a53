// Stand-in for Unity's Standard Assets cross-platform input: VehicalController only names the namespace.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager { }
}
